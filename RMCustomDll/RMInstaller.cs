namespace RMCustomDll
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Configuration.Install;
    using System.Diagnostics;
    using System.Threading;
    using System.IO;
    using System.Windows.Forms;
    using Microsoft.Win32;
    using System.ServiceProcess;

    [
        RunInstaller(true)
    ]

    public class RMInstaller : System.Configuration.Install.Installer
    {
        private System.ComponentModel.IContainer components = null;
        private bool bUserPressCancel;

        public RMInstaller()
        {
            //
            // This call is required by the Designer.
            //
            InitializeComponent();
        }

        public override void Install(IDictionary savedState)
        {
            base.Install(savedState);

            //
            // For upgrade, we already have the credential information
            //
            // On a fresh install the service isn't there yet, and a stopped one needs no stop
            //
            using ( ServiceController service = Array.Find(ServiceController.GetServices(), s => String.Compare(s.ServiceName, "3PARVSSProvider", true) == 0) )
            {
                if ( service != null && service.Status != ServiceControllerStatus.Stopped )
                {
                    //
                    // Stop 3PARVSSProvider service for upgrade
                    // System will block upgrade if other services or tasks uses VSS Provider
                    // cause service to be paused instead of stopped. Need to try again later
                    //
                    TimeSpan timeout = new TimeSpan(0, 0, 120);

                    service.Stop();

                    try
                    {
                        service.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
                    }
                    catch ( Exception exp )
                    {
                        throw new InstallException("Unable to stop existing ZENTETRA VSS Provider service for upgrade. Please manually stop ZENTETRA VSS Provider service before running the upgrade again.");
                    }
                }
            }

            //
            // Setup is base on upgrade code to determine upgrade or not
            //
            string sUpgradeCode = this.Context.Parameters["UpgradeCode"];

            if ( !String.IsNullOrEmpty(sUpgradeCode) )
            {
                string sInServConfigRegPath = this.Context.Parameters["InServConfig"];

                if ( HasExistingData(sInServConfigRegPath) == true )
                {
                    return;
                }
            }

            Thread t = new Thread(new ThreadStart(DoWork));
            
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            t.Join();

            //
            // To abort installation if user pressed "cancel" from UI
            //
            if ( bUserPressCancel == true )
            {
                //
                // Throw install exception for installer service to stop
                // This is because Rollback() doesn't work in RBS 1.0
                //
                throw new InstallException("Installation has been canceled by user.");
            }
        }

        //
        // If previous install data found, setup won't ask user for credential information
        //
        public bool HasExistingData(string sInservConfigRegPath)
        {
            if ( String.IsNullOrEmpty(sInservConfigRegPath) )
            {
                throw new System.Configuration.Install.InstallException("Missing registry entry.");
            }

            //
            // Get ID section
            //
            try
            {
                RegistryKey rk = Registry.LocalMachine.OpenSubKey(sInservConfigRegPath);
                string[] InServIDs = rk.GetSubKeyNames();
                rk.Close();

                //
                // If user didn't provide valid credential to save
                // Installer has to ask user again for credential information
                //
                if ( InServIDs.Length == 0 )
                    return false;
            }
            catch ( Exception exp )
            {
                return false;
            }

            return true;
        }

        //
        // RBS 1.0 checks whether a given parameter has been provided. To do, a value
        // has to follow parameter. Therefore, don't put a safeguard for input, but delcare
        // parameter to use. Actually, null string won't have parameter declaration.
        // As long as declaration has been made, the input isn't null, just empty value.
        //
        [STAThread]
        private void DoWork()
        {
            InServInfoFormEncrypted form = new InServInfoFormEncrypted();
            string sInServConfigRegPath = this.Context.Parameters["InServConfig"];

            if ( String.IsNullOrEmpty(sInServConfigRegPath) )
            {
                throw new System.Configuration.Install.InstallException("Missing registry entry.");
            }

            //
            // Need safeguard for null string so that setup can continue in non VSS provider installation
            //
            Process[] processlist = Process.GetProcesses();
            int iProcessIndex = -1;

            for (int i=0; i < processlist.Length ; i++)
            {
                //
                // A process that exits or denies access while its title is read is skipped
                //
                try
                {
                    if ( !String.IsNullOrEmpty(processlist[i].MainWindowTitle) && processlist[i].MainWindowTitle.Contains("ZENTETRA VSS Provider for Microsoft") )
                    {
                        iProcessIndex = i;
                        break;
                    }
                }
                catch ( Exception exp )
                {
                }
            }
            //
            // In silient or user mode, main window is not created by setup.
            // Therefore, setup will create its own as required
            //
            if ( iProcessIndex == -1 )
            {
                if ( form.ShowDialog() == DialogResult.Cancel )
                {
                    bUserPressCancel = true;
                    return;
                }
            }
            else
            {
                if ( form.ShowDialog(new WindowWrapper(processlist[iProcessIndex].MainWindowHandle)) == DialogResult.Cancel )
                {
                    bUserPressCancel = true;
                    return;
                }
            }

            ConfigInServInformation(sInServConfigRegPath, form.sInServName, form.sInServPassword, form.bUseSSL, form.sInServSystemIDString);
        }

        private void WriteFile(string smsg)
        {
            TextWriter tw = null;
            if ( System.IO.File.Exists("c:\\installrecord.txt") == false )
            {
                tw = System.IO.File.CreateText("c:\\installrecord.txt");
                tw.Close();
            }

            tw = new StreamWriter("c:\\installRecord.txt", true);
            tw.WriteLine(smsg) ;
            tw.Close();
        }

        private void ConfigInServInformation(string sInServConfigRegPath, string sInServName, string sInServPasswd, bool bEnableSockSSL, string sInServSysID)
        {
            //
            // Registry path for base InServ system must be created with HKLM (LocalMachine) context
            // to which service process has access. Current user context may not have proper permission
            // in Vista, Windows 2008, Windows 7 and Windows 2008 R2. Think about normal user doing CBT
            // through ZENTETRADataVolumeProvider.exe
            //
            RegistryKey rk = Registry.LocalMachine.CreateSubKey(sInServConfigRegPath);

            //
            // Set one-time password value
            //
            string sValue = "{{" + DateTime.Now.ToBinary().ToString("X2") + "}}";

            //
            // Add base InServ information here ...
            //
            rk.SetValue("InServName", sInServName);
            rk.SetValue("InServPasswd", sValue);
            rk.SetValue("ProductID", sInServPasswd);

            if ( bEnableSockSSL == true )
                rk.SetValue("EnableSSL", 1, RegistryValueKind.DWord);
            else
                rk.SetValue("EnableSSL", 0, RegistryValueKind.DWord);

            //
            // add InServ ID 
            //
            rk.SetValue("InServID", sInServSysID);
            rk.Close();

            //
            // Save everything in 
            // HKLM\SYSTEM\CurrentControlSet\Services\3PARVSSProvider\Parameters\InServ{<InServSysID>} registry path
            //
            // Need this for multiple InServ Storage Systems (Bug 134677) 
            //
            rk = Registry.LocalMachine.CreateSubKey(sInServConfigRegPath + "\\" + sInServSysID);
            //
            // Add base InServ information here ...
            //
            rk.SetValue("InServName", sInServName);
            rk.SetValue("InServPasswd", sValue);
            rk.SetValue("ProductID", sInServPasswd);

            if ( bEnableSockSSL == true )
                rk.SetValue("EnableSSL", 1, RegistryValueKind.DWord);
            else
                rk.SetValue("EnableSSL", 0, RegistryValueKind.DWord);

            //
            // add InServ ID 
            //
            rk.SetValue("InServID", sInServSysID);
            rk.Close();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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

        #region Component Designer generated code
        private void InitializeComponent()
        {
        }
        #endregion
    }
}
