/*
 * Shows the licenses reported by the storage system in a list view, flagging required ones and
 * adding rows for licenses that were not reported. Callers set the form type and license names
 * before the form loads, because the Load handler reads both once. Each name is split into name
 * and status, then ValidateEssentialComponent picks its icon index, appends a message to
 * m_Description and records the license in a bHas flag. After the loop, any of the five known
 * licenses whose flag is still false is added as Missing, going through the same method so it gets
 * a message and icon too.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

namespace RMCustomDll
{
    /// <summary>
    /// Collect license information from InServ and display them on form either successful or
    /// failed for the management tool.
    /// </summary>
    public partial class SummaryForm : Form
    {
        // License keywords in String
        private const string LICENSE_NAME_RMSQL = "Recovery Manager for SQL";
        /// <summary>
        /// These names are matched as substrings in ValidateEssentialComponent, so a reported name
        /// that contains one of them counts as that license.
        /// </summary>
        private const string LICENSE_NAME_RMEXCH = "Recovery Manager for Exchange";
        private const string LICENSE_NAME_VSSPROV = "VSS Provider for Microsoft Windows";
        private const string LICENSE_NAME_VIRTUALCOPY = "Virtual Copy";
        private const string LICENSE_NAME_REMOTECOPY = "Remote Copy";

        // Enum status on license
        private const string STATUS_VALID = "Valid";
        /// <summary>
        /// The status strings fill the second column and are turned into the codes 0, 1 and 2 by
        /// ValidateEssentialComponent, so the two must stay in step.
        /// </summary>
        private const string STATUS_EXPIRE = "Expired";
        private const string STATUS_MISSING = "Missing";

        // Members
        ArrayList arrayLicenseList = new ArrayList();
        private int iFormType;
        /// <summary>
        /// The flags start false, become true on the first license that matches, and decide which
        /// Missing rows are added after the list is drawn.
        /// </summary>
        private bool bHasSQL = false;
        private bool bHasVSS = false;
        private bool bHasExch = false;
        private bool bHasVC = false;
        private bool bHasRC = false;

        public SummaryForm()
        {
            InitializeComponent();
            // TopMost keeps the dialog above the installer window.
            TopMost = true;
        }

        /// <summary>
        /// Read only in SummaryForm_Load, so it must be set before the form is shown. 0 gives the
        /// success title and icon.
        /// </summary>
        public void SetFormType(int iType)
        {
            iFormType = iType;
        }

        private void SummaryForm_Load(object sender, EventArgs e)
        {
            // Display the supplied license information on the form
            ParseLicenseInformation();

            this.ShowIcon = true;
            
            // Any form type other than 0 is shown as a failure.
            if (this.iFormType == 0)
            {
                this.Icon = System.Drawing.SystemIcons.Information;
                this.Text = "Operation Success";
            }
            else
            {
                this.Icon = System.Drawing.SystemIcons.Error;
                this.Text = "Operation Failed";
            }

        }

        /// <summary>
        /// AddRange appends, so calling this twice shows both lists. It must run before the form
        /// loads.
        /// </summary>
        public void SetLicenseInfoArray(ArrayList sInputArray)
        {
            this.arrayLicenseList.AddRange(sInputArray);
        }

        private void ParseLicenseInformation()
        {
            // Represent status of each license
            ImageList ilistSmall = new ImageList();

            // The order of these images must match the codes from ValidateEssentialComponent:
            // index 0 valid, 1 expired or optional, 2 error.
            ilistSmall.Images.Add(SystemIcons.Information);  // status: valid
            ilistSmall.Images.Add(SystemIcons.Warning);      // status: expired
            ilistSmall.Images.Add(SystemIcons.Error);        // status: missing

            listviewLicense.SmallImageList = ilistSmall;

            int iIndex, 
                iLevel;
            String sLicenseName, 
                sStatus;
            ListViewItem item;
            ListViewItem.ListViewSubItem item1;

            // Each entry is a license name, with "(Expired)" appended when its expiry time has
            // already passed.
            foreach (string s in arrayLicenseList)
            {
                iIndex = 0;
                iLevel = 0;
                sStatus = STATUS_VALID;
                sLicenseName = "";

                // The "(Expired)" suffix added by GetInServLicense is removed so the plain name is
                // shown and matched.
                if ((iIndex = s.IndexOf("(Expired)")) != -1)
                {
                    // Expired
                    sLicenseName = s.Substring(0, iIndex);
                    sStatus = STATUS_EXPIRE;
                }
                else
                {
                    // Valid
                    sLicenseName = s;
                    sStatus = STATUS_VALID;
                }

                // This call also sets the bHas flags, which the checks for missing licenses below
                // depend on.
                iLevel = ValidateEssentialComponent(sLicenseName, sStatus);

                item = new ListViewItem(sLicenseName);

                // The status goes in the second column, next to the plain name.
                item1 = new ListViewItem.ListViewSubItem(item, sStatus);
                item.SubItems.Add(item1);
                // Picks the icon from ilistSmall with the code worked out above.
                item.ImageIndex = iLevel;

                // finally attach to view
                listviewLicense.Items.Add(item);
            }

            // Check for any missing licenses
            if (!bHasSQL)
            {
                int iImageLevel = 0;

                // Missing gives code 2. For an optional license such as Exchange it is lowered to
                // 1, so the row shows the warning icon and a WARNING line is added.
                iImageLevel = ValidateEssentialComponent(LICENSE_NAME_RMSQL, STATUS_MISSING);

                item = new ListViewItem(LICENSE_NAME_RMSQL);
                item1 = new ListViewItem.ListViewSubItem(item, STATUS_MISSING);
                item.SubItems.Add(item1);
                item.ImageIndex = iImageLevel;

                this.listviewLicense.Items.Add(item);
            }
            if (!bHasExch)
            {
                int iImageLevel = 0;

                iImageLevel = ValidateEssentialComponent(LICENSE_NAME_RMEXCH, STATUS_MISSING);

                item = new ListViewItem(LICENSE_NAME_RMEXCH);
                item1 = new ListViewItem.ListViewSubItem(item, STATUS_MISSING);
                item.SubItems.Add(item1);
                item.ImageIndex = iImageLevel;

                this.listviewLicense.Items.Add(item);
            }
            if (!bHasVSS)
            {
                int iImageLevel = 0;

                // For a required license the code stays 2, so a missing VSS Provider shows the
                // error icon and an ERROR line.
                iImageLevel = ValidateEssentialComponent(LICENSE_NAME_VSSPROV, STATUS_MISSING);

                item = new ListViewItem(LICENSE_NAME_VSSPROV);
                item1 = new ListViewItem.ListViewSubItem(item, STATUS_MISSING);
                item.SubItems.Add(item1);
                item.ImageIndex = iImageLevel;

                this.listviewLicense.Items.Add(item);
            }
            if (!bHasVC)
            {
                int iImageLevel = 0;

                iImageLevel = ValidateEssentialComponent(LICENSE_NAME_VIRTUALCOPY, STATUS_MISSING);

                item = new ListViewItem(LICENSE_NAME_VIRTUALCOPY);
                item1 = new ListViewItem.ListViewSubItem(item, STATUS_MISSING);
                item.SubItems.Add(item1);
                item.ImageIndex = iImageLevel;

                this.listviewLicense.Items.Add(item);
            }
            if (!bHasRC)
            {
                int iImageLevel = 0;

                iImageLevel = ValidateEssentialComponent(LICENSE_NAME_REMOTECOPY, STATUS_MISSING);

                item = new ListViewItem(LICENSE_NAME_REMOTECOPY);
                item1 = new ListViewItem.ListViewSubItem(item, STATUS_MISSING);
                item.SubItems.Add(item1);
                item.ImageIndex = iImageLevel;

                this.listviewLicense.Items.Add(item);
            }
        }

        /// <summary>
        /// Returns the image index: 0 means valid, 1 is a warning, and 2 is an error. Matching is
        /// by substring, and only the first occurrence of each license is judged and reported.
        /// </summary>
        private int ValidateEssentialComponent(string sLicense, string sCurStatus)
        {
            // For example, "Virtual Copy" with status Expired starts at 1 here and is raised to 2
            // in the Virtual Copy branch below.
            int iStatus = 0;

            // Convert string status to integer code 
            if (sCurStatus.CompareTo(STATUS_VALID) == 0)
            {
                iStatus = 0;
            }
            else if (sCurStatus.CompareTo(STATUS_EXPIRE) == 0)
            {
                iStatus = 1;
            }
            else if (sCurStatus.CompareTo(STATUS_MISSING) == 0)
            {
                iStatus = 2;
            }
            else
            {
                // Any status text other than the three known ones is treated as an error.
                iStatus = 2; 
            }

            // Process each coming license
            if (!bHasVSS && (sLicense.IndexOf(LICENSE_NAME_VSSPROV) != -1))
            {
                bHasVSS = true;

                if (iStatus != 0)
                {
                    // The VSS Provider and Virtual Copy licenses are required. If either is
                    // expired or missing, it is raised to the error level.
                    iStatus = 2;
                    m_Description.Text = m_Description.Text + "\r\n ERROR. \"VSS Provider for Microsoft Windows\" license is required in InServ Storage System for this installation.";
                }
                else
                {
                    m_Description.Text = m_Description.Text + "\r\n SUCCESS. \"VSS Provider for Microsoft Windows\" license is valid in InServ Storage System.";
                }
                    
            }
            else if (!bHasVC && (sLicense.IndexOf(LICENSE_NAME_VIRTUALCOPY) != -1))
            {
                bHasVC = true;

                if (iStatus != 0)
                {
                    iStatus = 2;
                    m_Description.Text = m_Description.Text + "\r\n ERROR. \"Virtual Copy\" license is required in InServ Storage System for this installation.";
                }
                else
                {
                    m_Description.Text = m_Description.Text + "\r\n SUCCESS. \"Virtual Copy\" license is valid in InServ Storage System.";
                }
            }
            else if (!bHasExch && (sLicense.IndexOf(LICENSE_NAME_RMEXCH) != -1))
            {
                bHasExch = true;

                if (iStatus != 0)
                {
                    m_Description.Text = m_Description.Text + "\r\n WARNING. \"Recovery Manager for Exchange\" license is required for [Recovery Manager for Exchange] installation.";
                    // The other licenses are optional, so an expired or missing one is shown only
                    // as a warning.
                    iStatus = 1;
                }
            }
            else if (!bHasSQL && (sLicense.IndexOf(LICENSE_NAME_RMSQL) != -1))
            {
                bHasSQL = true;

                if (iStatus != 0)
                {
                    m_Description.Text = m_Description.Text + "\r\n WARNING. \"Recovery Manager for SQL\" license is required for [Recovery Manager for SQL] installation."; 
                    iStatus = 1;
                }
            }
            else if (!bHasRC && (sLicense.IndexOf(LICENSE_NAME_REMOTECOPY) != -1))
            {
                bHasRC = true;

                if (iStatus != 0)
                {
                    m_Description.Text = m_Description.Text + "\r\n WARNING. \"Remote Copy\" license is required for Recovery Manager Remote Copy feature.";
                    iStatus = 1;
                }
            }

            return iStatus;
        }

        /// <summary>
        /// Setting DialogResult closes the form when it was opened with ShowDialog, and the caller
        /// receives OK.
        /// </summary>
        private void m_Close_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }
        
    }
}
