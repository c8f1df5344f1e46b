/*
 * Collects the storage system name, user name, password and an SSL choice in a modal dialog, and
 * turns them into an AES-encrypted credential string for the installer. On OK the values go
 * through RMCustomDll into a password file with a temporary name; the file's first line is read
 * back as the credential and the file is deleted. GenerateEncryptedDecryptedString encrypts that
 * credential into a braced hex string, and the plain credential is used to fetch the system ID and
 * license status, which SummaryForm displays. Only when the status is 0 is the encrypted string
 * stored in sInServPassword and DialogResult set to OK, and the caller reads the public fields
 * afterwards.
 */
namespace RMCustomDll
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Resources;
    using System.Drawing.Drawing2D;
    using System.Text;
    using System.Windows.Forms;
    using System.Security.Cryptography;
    using System.IO;

    public class InServInfoFormEncrypted : System.Windows.Forms.Form
    {
        /// <summary>
        /// Used as the StringBuilder's initial capacity. A StringBuilder grows past its capacity,
        /// so this does not cap the length of the output.
        /// </summary>
        private const int _MAX_STRING_LENGTH = 500;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox m_InServNameCtrl;
        private System.Windows.Forms.Button bntOK;
        private System.Windows.Forms.Label label_InServName;
        private System.Windows.Forms.Label label_Description;
        private System.Windows.Forms.Button bntCancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox m_InServUserNameCtrl;
        private System.Windows.Forms.TextBox m_InServPasswordCtrl;
        private System.Windows.Forms.CheckBox m_UseSockSSL;
        public System.Windows.Forms.FolderBrowserDialog browseDlg = new FolderBrowserDialog();
        public string sInServName;
        /// <summary>
        /// After a successful OK this holds the braced hex encrypted credential, not the typed
        /// password. It is assigned only once every check has passed.
        /// </summary>
        public string sInServPassword;
        public string sInServUserName;
        public string sInServSystemIDString;
        public bool bUseSSL;
        public bool bHasSelectedFolder;

        public InServInfoFormEncrypted()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            m_InServNameCtrl.Focus();
        }

        //
        // For validation at least user name, password and system name have text entry
        // Retrieve system information to make sure credential authentication will work
        // And make sure selected InServ system has required license(s) for software provider
        // Verification failure will show up "summary form". User has to try again or cancel the
        // installation if failure occurs
        //
        private void bntOK_Click(object sender, System.EventArgs e)
        {
            RMCustomDll rm = new RMCustomDll();

            if ( !ValidateTextEntry() )
                return;

            sInServName = m_InServNameCtrl.Text;
            sInServUserName = m_InServUserNameCtrl.Text;
            // The typed password stays in a local and is never written to a field.
            string sTmpInServPassword = m_InServPasswordCtrl.Text;
            bUseSSL = m_UseSockSSL.Checked;

            //
            // GetTempFileName creates the file it names; only the name is used, with the process ID added
            //
            string sTempFile = System.IO.Path.GetTempFileName();
            // GetTempFileName creates an empty file, which is removed here.
            File.Delete(sTempFile);
            // Appending the process ID gives a name that differs from the deleted file; for
            // example, tmp1A2B.tmp with process 4120 becomes tmp1A2B.tmp4120.
            string sRandomFile = sTempFile + System.Diagnostics.Process.GetCurrentProcess().Id.ToString();
            // Writes the credential file under the temporary name. False means there is nothing to
            // read back.
            if ( rm.CreateInServPasswordFile(sInServName, sInServUserName, sTmpInServPassword, sRandomFile, bUseSSL) == false )
            {
                MessageBox.Show("Unable to generate InServ Storage System password information. Please make sure you have entered the right information.", "Installation Message");
                return;
            }

            string sCredential = "";
            //
            // Copy generated password information to installer managed string
            //
            try
            {
                // A missing file gets its own message here instead of surfacing as an exception
                // from the FileStream constructor.
                if ( System.IO.File.Exists(sRandomFile) == false )
                {
                    MessageBox.Show("Error. Unable to access generated password information.");
                    return;
                }

                FileStream fsInputPasswordFile = new FileStream(sRandomFile, FileMode.Open, FileAccess.Read);
                StreamReader srInputPasswordFileReader = new StreamReader(fsInputPasswordFile);
            
                // Only the first line of the file is used as the credential.
                sCredential = srInputPasswordFileReader.ReadLine();

                // Closing the reader also closes the FileStream beneath it, which releases the
                // file so the delete below can remove it.
                srInputPasswordFileReader.Close();
            
                File.Delete(sRandomFile);
            }
            catch ( Exception exp )
            {
                MessageBox.Show("Error. Process has failed to access the password information.");
                // The temporary credential file is removed on this path too; File.Delete does not
                // throw if the file is already gone.
                File.Delete(sRandomFile);
                return;
            }        

            // Receives the encrypted result. GenerateEncryptedDecryptedString appends to it, so it
            // must start empty.
            StringBuilder sbString = new StringBuilder(_MAX_STRING_LENGTH);

            //
            // Generate encrypted data string
            //
            if ( GenerateEncryptedDecryptedString(true, sCredential, sbString, _MAX_STRING_LENGTH) == false )
            {
                // GenerateEncryptedDecryptedString returns false only when writing through the
                // crypto stream throws.
                MessageBox.Show("Failed to create authentication information.", "Installation Message");
                return;
            }

            //
            // Grab InServ system ID for later reference
            //
            if ( rm.GetInServSystemID(sInServName, sCredential, bUseSSL, ref sInServSystemIDString, true) != 0 )
            {
                // The system ID lookup is given the credential line itself rather than a file
                // path.
                MessageBox.Show("Unable to get InServ Storage System information. Please make sure you have entered the right information and have proper access right.", "Installation Message");
                return;
            }

            //
            // We actually don't care about license type the user selected
            // Instead, we're using license type to display status. So, we
            //   assign user's selection in non-authentication mode.
            //
            ArrayList alLicenseInfo = new ArrayList();
            // Status codes are handled as in the file-path dialog: 2 and -1 stop here, and any
            // other value is shown in the summary.
            int iStatus = rm.GetInServLicense(sInServName, sCredential, bUseSSL, ref alLicenseInfo, true);
            if ( iStatus == 2 )
            {
                MessageBox.Show("Unable to find license information in the targeted InServ Storage System. Please make sure you have entered the right information.", "Installation Message");
                return;
            }
            else if ( iStatus == -1 )
            {
                MessageBox.Show("Unknown error has occurs during installation. Please check installation log for more information.", "Installation Message");
                return;
            }
            SummaryForm summaryDlg = new SummaryForm();

            summaryDlg.SetFormType(iStatus);
            summaryDlg.SetLicenseInfoArray(alLicenseInfo);
            summaryDlg.ShowDialog();
            summaryDlg.Dispose();

            //
            // To proceed installtion, the targeted InServ Storage System must have valid
            // licensed installed. Otherwise, installer will fail and abort installation
            //
            if ( iStatus != 0 )
            {
                // A nonzero status keeps the dialog open for another try or Cancel.
                MessageBox.Show("Unable to validate required license(s) information in the InServ Storage System.", "Installation Message");
                return;
            }

            // The encrypted string is published only here, so a failed attempt never changes
            // sInServPassword.
            sInServPassword = sbString.ToString();
            this.DialogResult = DialogResult.OK;
        }

        //
        // For some reason, since we enable akaCancelButton, we have to cancel the process if user presses "Esc" key
        //
        protected override void OnClosing(CancelEventArgs e)
        {
            // Cancel skips validation. Any other close with an empty box is blocked.
            if ( (this.DialogResult != DialogResult.Cancel) && (ValidateTextEntry() == false) )
                e.Cancel = true;
        }

        /// <summary>
        /// Only the three boxes this form has are checked, in order, stopping at the first empty
        /// one.
        /// </summary>
        private bool ValidateTextEntry()
        {
            if ( m_InServNameCtrl.TextLength == 0 )
            {
                MessageBox.Show("Missing InServ Storage System name.", "Installation Message");
                m_InServNameCtrl.Focus();
                return false;
            }
            if ( m_InServUserNameCtrl.TextLength == 0 )
            {
                MessageBox.Show("Missing InServ Storage System user name.", "Installation Message");
                m_InServUserNameCtrl.Focus();
                return false;
            }
            if ( m_InServPasswordCtrl.TextLength == 0 )
            {
                MessageBox.Show("Missing InServ Storage System password.", "Installation Message");
                m_InServPasswordCtrl.Focus();
                return false;
            }

            return true;
        }

        private void bntCancel_Click(object sender, System.EventArgs e)
        {
            DialogResult result = MessageBox.Show("Are you sure you want to abort installation now?", "Installation Message", MessageBoxButtons.YesNo);
            if ( result == DialogResult.Yes )
            {
                // Setting Cancel closes the modal dialog, and OnClosing skips validation for it.
                DialogResult = DialogResult.Cancel;
            }
        }

        //
        // This has to match native code
        //
        public bool GenerateEncryptedDecryptedString(bool bEncryptString, string sCredential, StringBuilder sbString, int iStringSize)
        {
            // When encrypting, the ASCII bytes of the credential pass through AES, and "{" plus
            // uppercase hex plus "}" is appended to sbString. When decrypting, that braced hex
            // form is parsed back into bytes, decrypted, and appended as ASCII text. With the
            // provider's default CBC mode and PKCS7 padding, a 10-byte credential pads to one
            // 16-byte block, which is 32 hex digits or 34 characters with braces. iStringSize is
            // not read.
            AesCryptoServiceProvider myAes = new AesCryptoServiceProvider();
            MemoryStream memStream = new MemoryStream();
            CryptoStream cStream = null;
            byte[] sourceBytes;
            // Both key and IV come from this one string: its first 32 ASCII characters form the
            // 256-bit key and its first 16 form the IV, so it must be at least 32 characters long.
            string sKey = "KEY_PLACEHOLDER_0123456789ABCDEF";
            int iCredentialCount, i;
            string sTmpStr;

            //
            // If we are writing encrypted data to the string, use password as plain text
            // Else we converted it to hex string before in password file
            //
            if ( bEncryptString == false )
            {
                //
                // To convert hex string into byte array
                //
                iCredentialCount = (sCredential.Length / 2) - 1;
                // The count drops the two brace characters: "{A1B2}" has length 6, so 6/2-1 gives
                // 2 bytes, read from offsets 1 and 3 as 0xA1 and 0xB2.
                sourceBytes = new byte[iCredentialCount];

                for ( i = 0; i < iCredentialCount; i++)
                {
                    sTmpStr = String.Format("0x{0}", sCredential.Substring(1 + (i * 2), 2));
                    // Convert.ToUInt32 with base 16 accepts the "0x" prefix, and a non-hex pair
                    // throws FormatException.
                    sourceBytes[i] = (byte)Convert.ToUInt32(sTmpStr, 16);
                }
            }
            else
            {
                // ASCII encoding turns each non-ASCII character into '?', so such characters do
                // not survive a round trip.
                sourceBytes = new ASCIIEncoding().GetBytes(sCredential);
            }
            
            //
            // Security sucks here, so, use ASCII instead :(
            //
            byte [] key = new ASCIIEncoding().GetBytes(sKey.ToCharArray(), 0, 32);
            // The IV is the same bytes as the first 16 bytes of the key.
            byte [] IV = new ASCIIEncoding().GetBytes(sKey.ToCharArray(), 0, 16);
            
            //
            // Encrypted/decrypted password in memory stream
            //
            if ( bEncryptString )
            {
                // In write mode, the CryptoStream pushes transformed bytes into memStream as
                // source bytes are written.
                cStream = new CryptoStream(memStream, myAes.CreateEncryptor(key, IV), CryptoStreamMode.Write);
            }
            else
            {
                cStream = new CryptoStream(memStream, myAes.CreateDecryptor(key, IV), CryptoStreamMode.Write);
            }

            try
            {
                //
                // Caculate the result bytes
                //
                cStream.Write(sourceBytes, 0, sourceBytes.Length);
                // FlushFinalBlock adds padding when encrypting and checks it when decrypting.
                // Corrupt hex or a wrong key makes it throw, and the method then returns false.
                cStream.FlushFinalBlock();
            }
            catch ( Exception exp )
            {
                cStream.Close();
                memStream.Close();
                return false;
            }

            //
            // Save the result in memory, generate decrypted string and free resources
            //
            byte[] _data = new byte[memStream.Length];
            // Rewinds to the start, since the crypto writes left the position at the end.
            memStream.Position=0;
            memStream.Read(_data, 0, memStream.ToArray().Length);
            
            // The crypto stream and memory stream are released only after the result has been
            // copied into _data.
            cStream.Close();
            memStream.Close();
            myAes.Clear();

            if ( bEncryptString == true )
            {
                sbString.Append("{");

                for ( i = 0; (i < _data.Length); ++ i)
                {
                    // Each byte becomes exactly two uppercase hex digits; for example, 0x0F gives
                    // "0F", which matches the two-character pairs the decrypt branch parses.
                    sbString.Append(_data[i].ToString("X2"));
                }

                sbString.Append("}");
            }
            else
            {
                // Decrypted bytes are read as ASCII, mirroring the encoding used when encrypting.
                sbString.Append(new ASCIIEncoding().GetString(_data));
            }
            
            return true;
        }

        //
        // Because installer won't display MessageBox without asserting UI permissions,
        // quick fix on that ...
        //
        private void InServInfoFormEncrypted_Load(object sender, System.EventArgs e)
        {
            // Runs on Load and gives the dialog focus, alongside the TopMost setting made in
            // InitializeComponent.
            this.Focus();
        }

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InServInfoFormEncrypted));
            this.m_InServNameCtrl = new System.Windows.Forms.TextBox();
            this.bntOK = new System.Windows.Forms.Button();
            this.label_InServName = new System.Windows.Forms.Label();
            this.label_Description = new System.Windows.Forms.Label();
            this.bntCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.m_InServUserNameCtrl = new System.Windows.Forms.TextBox();
            this.m_InServPasswordCtrl = new System.Windows.Forms.TextBox();
            this.m_UseSockSSL = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // m_InServNameCtrl
            // 
            this.m_InServNameCtrl.Location = new System.Drawing.Point(121, 65);
            this.m_InServNameCtrl.Name = "m_InServNameCtrl";
            this.m_InServNameCtrl.Size = new System.Drawing.Size(138, 20);
            this.m_InServNameCtrl.TabIndex = 0;
            // 
            // bntOK
            // 
            this.bntOK.Location = new System.Drawing.Point(121, 240);
            this.bntOK.Name = "bntOK";
            this.bntOK.Size = new System.Drawing.Size(75, 23);
            this.bntOK.TabIndex = 5;
            this.bntOK.Text = "OK";
            this.bntOK.UseVisualStyleBackColor = true;
            this.bntOK.Click += new System.EventHandler(this.bntOK_Click);
            // 
            // label_InServName
            // 
            this.label_InServName.AutoSize = true;
            this.label_InServName.Location = new System.Drawing.Point(24, 68);
            this.label_InServName.Name = "label_InServName";
            this.label_InServName.Size = new System.Drawing.Size(75, 13);
            this.label_InServName.TabIndex = 6;
            this.label_InServName.Text = "System Name:";
            // 
            // label_Description
            // 
            this.label_Description.Location = new System.Drawing.Point(24, 18);
            this.label_Description.Name = "label_Description";
            this.label_Description.Size = new System.Drawing.Size(392, 34);
            this.label_Description.TabIndex = 8;
            this.label_Description.Text = "Enter InServ Storage System configuration below to generate the authentication in" +
                "formation for InServ Storage System communication.";
            // 
            // bntCancel
            // 
            this.bntCancel.Location = new System.Drawing.Point(250, 240);
            this.bntCancel.Name = "bntCancel";
            this.bntCancel.Size = new System.Drawing.Size(75, 23);
            this.bntCancel.TabIndex = 6;
            this.bntCancel.Text = "Cancel";
            this.bntCancel.UseVisualStyleBackColor = true;
            this.bntCancel.Click += new System.EventHandler(this.bntCancel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 157);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Password:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 113);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "User Name:";
            // 
            // m_InServUserNameCtrl
            // 
            this.m_InServUserNameCtrl.Location = new System.Drawing.Point(121, 111);
            this.m_InServUserNameCtrl.Name = "m_InServUserNameCtrl";
            this.m_InServUserNameCtrl.Size = new System.Drawing.Size(138, 20);
            this.m_InServUserNameCtrl.TabIndex = 1;
            // 
            // m_InServPasswordCtrl
            // 
            this.m_InServPasswordCtrl.Location = new System.Drawing.Point(120, 154);
            this.m_InServPasswordCtrl.Name = "m_InServPasswordCtrl";
            this.m_InServPasswordCtrl.Size = new System.Drawing.Size(138, 20);
            this.m_InServPasswordCtrl.TabIndex = 2;
            this.m_InServPasswordCtrl.UseSystemPasswordChar = true;
            // 
            // m_UseSockSSL
            // 
            this.m_UseSockSSL.AutoSize = true;
            this.m_UseSockSSL.Location = new System.Drawing.Point(120, 201);
            this.m_UseSockSSL.Name = "m_UseSockSSL";
            this.m_UseSockSSL.Size = new System.Drawing.Size(269, 17);
            this.m_UseSockSSL.TabIndex = 11;
            this.m_UseSockSSL.Text = "Use SSL for InServ Storage System CLI connection";
            this.m_UseSockSSL.UseVisualStyleBackColor = true;
            // 
            // InServInfoFormEncrypted
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(447, 287);
            this.Controls.Add(this.m_UseSockSSL);
            this.Controls.Add(this.m_InServPasswordCtrl);
            this.Controls.Add(this.m_InServUserNameCtrl);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bntCancel);
            this.Controls.Add(this.label_Description);
            this.Controls.Add(this.label_InServName);
            this.Controls.Add(this.bntOK);
            this.Controls.Add(this.m_InServNameCtrl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InServInfoFormEncrypted";
            this.Text = "InServ Storage System Connection Configuration";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.InServInfoFormEncrypted_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
