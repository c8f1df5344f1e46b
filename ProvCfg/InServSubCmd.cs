/*
 * Manages the storage system connection entries kept under one HKLM registry key, driven from the
 * command line. CheckInputParameters validates the argument count, and ProcessRequest then turns
 * the options into a mode for MiscConfiguration. MiscConfiguration opens or creates the parent key
 * and lists, adds, removes or edits subkeys, one per system ID, while the parent key's own values
 * mirror whichever entry is the default. Adding first has VSSUtils write a password file and
 * encrypts its first line into a braced hex blob with GenerateEncryptedDecryptedString; it then
 * asks VSSUtils.GetInServSystemID for the ID that names the subkey. Detail listing decrypts that
 * blob again in QueryLicenseInformation to fetch license lines. PrintConfigHeaderToScreen must run
 * before PrintConfigToScreen, because the header sets the shared column format the rows use.
 */
using System;
using System.Text;
using System.Diagnostics;
using Microsoft.Win32;
using System.IO;
using System.Security.Cryptography;
using System.Collections;

namespace ProvCfg
{
    /// <summary>
    /// Besides the message lookup object, the only state kept between calls is the format string
    /// shared by the two print methods; registry handles are opened and closed within a single
    /// MiscConfiguration call.
    /// </summary>
    class InServSubCmd
    {
        /// <summary>
        /// Modes passed from ProcessRequest to MiscConfiguration, each selecting one case of its
        /// switch.
        /// </summary>
        const int _MODE_DISPLAY = 0;
        const int _MODE_DISPLAY_DETAIL = 1;
        const int _MODE_ADD_INSERV = 2;
        const int _MODE_MODIFY_INSERV_PWF = 3;
        const int _MODE_MODIFY_INSERV_SSL = 4;
        const int _MODE_REMOVE_INSERV = 5;
        const int _MODE_MODIFY_INSERV_DEFAULT = 6;
        /// <summary>
        /// Column widths for the listing; each becomes the left-aligned width of one placeholder in
        /// _DISPLAY_FORMAT, and the header underline is padded with '=' to the same width.
        /// </summary>
        const int _ID_COL_WIDTH = 10;
        const int _SYSNAME_COL_WIDTH = 30;
        const int _PWF_COL_WIDTH = 60;
        const int _SSL_COL_WIDTH = 5;
        const int _CONNSTATE_COL_WIDTH = 10;
        const int _LICENSE_COL_WIDTH = 40;
        /// <summary>
        /// Initial capacity for the StringBuilders that receive encrypted or decrypted credentials;
        /// a StringBuilder still grows past it if the text is longer.
        /// </summary>
        const int _MAX_STRING_LENGTH = 500;

        /// <summary>
        /// Composite format set by PrintConfigHeaderToScreen and read by PrintConfigToScreen; it is
        /// empty until a header is printed, so rows must follow a header call made in the same
        /// mode.
        /// </summary>
        string _DISPLAY_FORMAT = "";
        /// <summary>
        /// Message lookup; every user-facing text comes from GetMessage with a message ID and,
        /// where given, an argument array substituted into the message.
        /// </summary>
        RMMessage msgObj = new RMMessage("3parvss_msg.dll");


        /// <summary>
        /// Validates only how many arguments there are, not their values: it computes the element
        /// count the detected option combination should produce and compares it with args.Length.
        /// The count starts at 1 for one element beyond the options, and the checks follow the same
        /// priority as ProcessRequest, so only the first matching option is counted. Example: -sys
        /// S -user U -pass P -sockssl on gives 1 + 2 + 4 + 2 = 9 elements; any extra or missing
        /// element prints the usage and returns false.
        /// </summary>
        public bool CheckInputParameters(string[] args)
        {
            int iFinalArgLength = 1;

            if (VSSUtils.hasCommandLineArgNonDashParam(args, "-sys"))
            {
                // -sys and its value account for two elements.
                iFinalArgLength = iFinalArgLength + 2;

                // Flag-only options add one element each and are exclusive, so -sys S -remove
                // -detail fails the count with 5 elements against the 4 expected.
                if (VSSUtils.hasCommandLineArg(args, "-remove"))
                {
                    iFinalArgLength = iFinalArgLength + 1;
                }
                else if (VSSUtils.hasCommandLineArg(args, "-detail"))
                {
                    iFinalArgLength = iFinalArgLength + 1;
                }
                else if (VSSUtils.hasCommandLineArg(args, "-default"))
                {
                    iFinalArgLength = iFinalArgLength + 1;
                }
                else if (VSSUtils.hasCommandLineArgNonDashParam(args, "-user")
                    && VSSUtils.hasCommandLineArgNonDashParam(args, "-pass"))
                {
                    // -user and -pass each bring a value, four elements together.
                    iFinalArgLength = iFinalArgLength + 4;

                    // Here -sockssl is looked up as a plain flag, yet it is still counted as two
                    // elements, the flag plus on/off.
                    if (VSSUtils.hasCommandLineArg(args, "-sockssl"))
                    {
                        iFinalArgLength = iFinalArgLength + 2;
                    }
                }
                else if (VSSUtils.hasCommandLineArg(args, "-sockssl"))
                {
                    // -sockssl with only -sys, the SSL toggle form, also counts its value.
                    iFinalArgLength = iFinalArgLength + 2;
                }

                // A mismatch covers both stray options and missing values.
                if (args.Length != iFinalArgLength)
                {
                    PrintInServSetupUsage();
                    return false;
                }
            }
            else
            {
                // Without -sys only -detail may follow, so any other option breaks the expected
                // count of 1 or 2.
                if (VSSUtils.hasCommandLineArg(args, "-detail"))
                {
                    iFinalArgLength = iFinalArgLength + 1;
                }

                if (args.Length != iFinalArgLength)
                {
                    PrintInServSetupUsage();
                    return false;
                }
            }

            return true;
        }


        /// <summary>
        /// Prints the two header lines and, as a side effect, sets _DISPLAY_FORMAT for the rows
        /// that follow; detail mode uses five columns, plain mode three.
        /// </summary>
        private void PrintConfigHeaderToScreen(bool bShowDetail)
        {
            if (bShowDetail)
            {
                // Builds a format such as "{0, -30} {1, -10} {2, -5} {3,-10} {4, -40} ", where
                // each negative width left-aligns its value and pads it with spaces to that many
                // characters.
                _DISPLAY_FORMAT = "{0, -" + _SYSNAME_COL_WIDTH.ToString() + "} " +
                      "{1, -" + _ID_COL_WIDTH.ToString() + "} " +
                      "{2, -" + _SSL_COL_WIDTH.ToString() + "} " +
                      "{3,-" + _CONNSTATE_COL_WIDTH.ToString() + "} " +
                      "{4, -" + _LICENSE_COL_WIDTH.ToString() + "} ";

                // The leading newline inside the first header value leaves a blank line above the
                // column titles.
                Console.WriteLine(_DISPLAY_FORMAT, "\n<InServName>", "<InServID>", "<SSL>", "<State>", "<License>");
                // Underlines each column with '=' padded to exactly that column's width.
                Console.WriteLine(_DISPLAY_FORMAT, "".PadRight(_SYSNAME_COL_WIDTH, '=') ,
                    "".PadRight(_ID_COL_WIDTH, '=') ,
                    "".PadRight(_SSL_COL_WIDTH, '='),
                    "".PadRight(_CONNSTATE_COL_WIDTH, '='),
                    "".PadRight(_LICENSE_COL_WIDTH, '=') );
            }
            else
            {
                // The plain listing keeps only the name, ID and SSL columns, so rows printed with
                // this format need only three values.
                _DISPLAY_FORMAT = "{0, -" + _SYSNAME_COL_WIDTH.ToString() + "} " +
                      "{1, -" + _ID_COL_WIDTH.ToString() + "} " +
                      "{2, -" + _SSL_COL_WIDTH.ToString() + "} ";

                Console.WriteLine(_DISPLAY_FORMAT, "\n<InServName>", "<InServID>", "<SSL>");
                Console.WriteLine(_DISPLAY_FORMAT, "".PadRight(_SYSNAME_COL_WIDTH, '='),
                                                "".PadRight(_ID_COL_WIDTH, '='),
                                                "".PadRight(_SSL_COL_WIDTH, '='));
                
            }
        }
        /// <summary>
        /// Prints one entry with the format set by the last header call. Default entries get
        /// "(default)" appended to the name. In detail mode a null license list means the query
        /// failed, so a single row shows "----" in the license column. Otherwise one row is printed
        /// per license string: the first carries every column, and later ones carry only the
        /// license text under blank columns. An empty list prints nothing for that entry.
        /// </summary>
        private void PrintConfigToScreen(string sSysID, string sInServName, string sUseSSL,
            ArrayList arrayLicensing, string sConnStatus, bool bIsDefault, bool bShowDetail)
        {
            if (bIsDefault)
                sInServName += "(default)";

            // Plain rows pass three values, matching the three placeholders of the plain format.
            if (!bShowDetail)
            {
                Console.WriteLine(_DISPLAY_FORMAT,
                    sInServName,
                    sSysID,
                    sUseSSL);
                return;
            }

            // Callers pass null together with the status "broken" when the license query returned
            // nonzero.
            if (arrayLicensing == null)
            {

                Console.WriteLine(_DISPLAY_FORMAT,
                    sInServName,
                    sSysID,
                    sUseSSL,
                    sConnStatus,
                    "----");
                return;
            }

            bool bFirstLine = true;
            foreach (string s in arrayLicensing)
            {
                if (bFirstLine)
                {
                    // WriteLine("\n") writes the newline in the string plus its own line end, so
                    // two line breaks separate each detail block from the previous one.
                    Console.WriteLine("\n");
                    Console.WriteLine(_DISPLAY_FORMAT,
                    sInServName,
                    sSysID,
                    sUseSSL,
                    sConnStatus,
                    s);
                    bFirstLine = false;
                }
                else
                {
                    // Continuation rows blank the first four columns so that each further license
                    // string lines up under the first.
                    Console.WriteLine(_DISPLAY_FORMAT,
                    " ",
                    " ",
                    " ",
                    " ",
                    s);
                }
            }
        }

        /// <summary>
        /// Performs one mode against the registry. It returns 0 on success, 1 after printing an
        /// error for a rule violation or an unknown name, and -1 when any exception occurs. Each
        /// subkey is named by a system ID and holds the five values InServName, InServID,
        /// InServPasswd, ProductID and EnableSSL. The parent key holds the same five names, copied
        /// from the default entry. The display modes repair this mirror: they promote the first
        /// subkey when no default is recorded, and recreate the default's subkey when it is
        /// missing. sPassCode and sSystemID are read only when adding.
        /// </summary>
        public int MiscConfiguration(int iMode, string sInputInServName, string sPassCode, bool bSockSSLInput, string sSystemID)
        {
            int iRetCode = 0;
            string sSysName = "";
            // Handle to the entry subkey in use; declared outside the try so the catch can close
            // it.
            RegistryKey regKeyChild = null;
            RegistryKey regKeyChildSYSNode = null;
            // Set when an add should also write the parent key's default values.
            bool bNeedToCreateDefault = false;

            try
            {
                string sKeyName = "Software\\ZENTETRA\\HWPRV\\InServConfig";

                // Opened writable because even the display modes may write repairs; when the key
                // does not exist it is created, and an add made now becomes the default.
                if ((regKeyChildSYSNode = Registry.LocalMachine.OpenSubKey(sKeyName, true)) == null)
                {
                    regKeyChildSYSNode = Registry.LocalMachine.CreateSubKey(sKeyName);
                    bNeedToCreateDefault = true;
                }
                else
                {
                    // ToString on GetValue's result gives a non-string value's text instead of
                    // failing a cast.
                    string sName = regKeyChildSYSNode.GetValue("InServName", "").ToString();
                    string sID = regKeyChildSYSNode.GetValue("InServID", "").ToString();
                    // An add rewrites the default values when no default is recorded, or when the
                    // new entry reuses the default's system ID or name, both compared
                    // case-insensitively, so the mirror follows the subkey being overwritten.
                    // Example: adding system ID 1234 while the parent's InServID is 1234 replaces
                    // the default with the new values; adding ID 5678 with a different name leaves
                    // the default alone.
                    if (string.IsNullOrEmpty(sName) | string.IsNullOrEmpty(sID) |
                        string.Compare(sID, sSystemID, true) == 0 || string.Compare(sName, sInputInServName, true) == 0)
                    {
                        bNeedToCreateDefault = true;
                    }
                }

                // The modes are exclusive; each case ends in break, and the parent key is closed
                // after the switch.
                switch (iMode)
                {
                    // display InServ entries currently defined, the default one is marked
                    case _MODE_DISPLAY:
                        {
                            // The header comes first because it sets the three-column format that
                            // PrintConfigToScreen relies on.
                            PrintConfigHeaderToScreen(false);
                            // bHasDefault tracks whether the parent records a default; bHasInserv
                            // tracks whether a subkey for that default was seen or created during
                            // the loop.
                            bool bHasDefault = true;
                            bool bHasInserv = false;
                            // No name given, so every subkey is listed.
                            if (string.IsNullOrEmpty(sInputInServName))
                            {
                                string sDefaultInServName = (string)regKeyChildSYSNode.GetValue("InServName", "");
                                string sDefaultInServPasswd = (string)regKeyChildSYSNode.GetValue("InServPasswd", "");
                                string sDefaultIsPasscode = (string)regKeyChildSYSNode.GetValue("ProductID", "");
                                // EnableSSL is written as a DWORD, which GetValue returns as int;
                                // a value of another kind would throw InvalidCastException and end
                                // in the catch with -1.
                                int iDefaultEnableSSL = (int)regKeyChildSYSNode.GetValue("EnableSSL", 0);
                                string sDefaultInServID = (string)regKeyChildSYSNode.GetValue("InServID", "");
                                // A missing default name or default ID counts as no default, so
                                // the first subkey listed below takes its place.
                                if (string.IsNullOrEmpty(sDefaultInServName) || string.IsNullOrEmpty(sDefaultInServID)) // empty entry with no associated value.
                                    bHasDefault = false;

                                // Subkeys are visited in the order the registry returns their
                                // names, which decides which one gets promoted.
                                string[] sSubKeyNames = regKeyChildSYSNode.GetSubKeyNames();
                                
                                foreach (string s in sSubKeyNames)
                                {
                                    bool bDefault = false;
                                    // Read-only access is enough here, because writes in this loop
                                    // go to the parent key only.
                                    regKeyChild = regKeyChildSYSNode.OpenSubKey(s);

                                    string sInServName = (string)regKeyChild.GetValue("InServName", "");
                                    string sInServPasswd = (string)regKeyChild.GetValue("InServPasswd", "");
                                    string sIsPasscode = (string)regKeyChild.GetValue("ProductID", "");
                                    int iEnableSSL = (int)regKeyChild.GetValue("EnableSSL", 0);

                                    // Promotes the first subkey to default by copying its values
                                    // into the parent, with its key name as InServID; the local
                                    // copies keep the post-loop checks in step with the promoted
                                    // entry.
                                    if (!bHasDefault)
                                    {
                                        regKeyChildSYSNode.SetValue("InServName", sInServName);
                                        regKeyChildSYSNode.SetValue("EnableSSL", iEnableSSL, RegistryValueKind.DWord);
                                        regKeyChildSYSNode.SetValue("InServID", s);
                                        regKeyChildSYSNode.SetValue("InServPasswd", sInServPasswd);
                                        regKeyChildSYSNode.SetValue("ProductID", sIsPasscode);
                                        sDefaultInServName = sInServName;
                                        sDefaultInServPasswd = sInServPasswd;
                                        sDefaultIsPasscode = sIsPasscode;
                                        iDefaultEnableSSL = iEnableSSL;
                                        bHasDefault = true;
                                        bHasInserv = true;
                                        bDefault = true;
                                    }
                                    else
                                    {
                                        // An ordinal, case-sensitive match of the subkey name
                                        // against the recorded default ID means the default's
                                        // subkey exists.
                                        if (s.CompareTo(sDefaultInServID) == 0)
                                        {
                                            bDefault = true;
                                            bHasInserv = true;
                                        }
                                    }

                                    // The SSL column shows "no" for 0 and "yes" for any other
                                    // value.
                                    PrintConfigToScreen(s, sInServName,
                                        iEnableSSL == 0 ? "no" : "yes", null, null, bDefault, false);
                                    // Each subkey handle is closed before the next one is opened
                                    // into the same variable.
                                    regKeyChild.Close();
                                }

                                // Should never have this case
                                if (string.IsNullOrEmpty(sDefaultInServName))
                                {
                                    // Reached when there were no subkeys and no recorded default,
                                    // so nothing was listed.
                                    Console.WriteLine(msgObj.GetMessage((int)RMMessage.MessageID.ProvCfgErrorNoInServList));
                                }                                
                                else if (!bHasInserv)
                                {
                                    // The parent records a default whose subkey is absent, so that
                                    // subkey is rebuilt from the parent's values under the default
                                    // ID and shown as the default.
                                    regKeyChild = regKeyChildSYSNode.CreateSubKey(sDefaultInServID);
                                    regKeyChild.SetValue("InServName", sDefaultInServName);
                                    regKeyChild.SetValue("InServPasswd", sDefaultInServPasswd);
                                    regKeyChild.SetValue("ProductID", sDefaultIsPasscode);
                                    regKeyChild.SetValue("EnableSSL", iDefaultEnableSSL, RegistryValueKind.DWord);
                                    regKeyChild.SetValue("InServID", sDefaultInServID);
                                    regKeyChild.Close();

                                    PrintConfigToScreen(sDefaultInServID, sDefaultInServName,
                                        iDefaultEnableSSL == 0 ? "no" : "yes", null, null, true, false);
                                }
                            }
                            else
                            {
                                // A named lookup: the entry counts as the default when its name
                                // matches the parent's InServName case-insensitively.
                                bool bDefaultInserv = false;
                                string sCompareInservName = (string)regKeyChildSYSNode.GetValue("InServName", null);
                                if (sCompareInservName != null &&
                                    string.Compare(sCompareInservName, sInputInServName, true) == 0)
                                {
                                    bDefaultInserv = true;
                                }

                                // On success sSysName holds the matching subkey name, and
                                // regKeyChild is left open by the search; this branch closes it.
                                if (SearchInServConfiguration(regKeyChildSYSNode, ref sSysName, ref regKeyChild, sInputInServName))
                                {
                                    // get names to display
                                    sCompareInservName = (string)regKeyChild.GetValue("InServName", null);
                                    int iEnableSSL = (int)regKeyChild.GetValue("EnableSSL", 0);
                                    PrintConfigToScreen(sSysName, sCompareInservName,
                                        iEnableSSL == 0 ? "no" : "yes", null, null, bDefaultInserv, false);
                                    regKeyChild.Close();
                                }
                                else
                                {
                                    // No subkey matched, but the name is the recorded default, so
                                    // its subkey is recreated from the parent's values, as in the
                                    // listing branch.
                                    if (bDefaultInserv)
                                    {
                                        // Missing included default entry - add it
                                        string sDefaultInServName = (string)regKeyChildSYSNode.GetValue("InServName", null);
                                        string sDefaultInServPasswd = (string)regKeyChildSYSNode.GetValue("InServPasswd", null);
                                        string sDefaultIsPasscode = (string)regKeyChildSYSNode.GetValue("ProductID", null);
                                        int iDefaultEnableSSL = (int)regKeyChildSYSNode.GetValue("EnableSSL", 0);
                                        string sDefaultInServID = (string)regKeyChildSYSNode.GetValue("InServID", null);
                                        regKeyChild = regKeyChildSYSNode.CreateSubKey(sDefaultInServID);
                                        regKeyChild.SetValue("InServName", sDefaultInServName);
                                        regKeyChild.SetValue("InServPasswd", sDefaultInServPasswd);
                                        regKeyChild.SetValue("ProductID", sDefaultIsPasscode);
                                        regKeyChild.SetValue("EnableSSL", iDefaultEnableSSL, RegistryValueKind.DWord);
                                        regKeyChild.SetValue("InServID", sDefaultInServID);
                                        regKeyChild.Close();
                                        PrintConfigToScreen(sDefaultInServID, sDefaultInServName,
                                        iDefaultEnableSSL == 0 ? "no" : "yes", null, null, true, false);
                                    }
                                    else
                                    {
                                        // Did not find entry, report not a valid InServ name 
                                        string[] saMessageArgs = { sInputInServName };
                                        // The name matches neither a subkey nor the default, so an
                                        // error is printed and 1 is returned.
                                        Console.WriteLine(
                                            msgObj.GetMessage((int)RMMessage.MessageID.ProvCfgErrorInservNameNotValid, saMessageArgs));
                                        iRetCode = 1;
                                    }
                                }
                            }

                            break;
                        }
                    case _MODE_DISPLAY_DETAIL:
                        {
                            // Five-column header, so every row printed in this case passes all
                            // five values.
                            PrintConfigHeaderToScreen(true);
                            bool bHasDefault = true;
                            bool bHasInserv = false;
                            if (string.IsNullOrEmpty(sInputInServName))
                            {
                                // The same repair logic as the plain listing, except that missing
                                // defaults read as null rather than empty; IsNullOrEmpty treats
                                // both alike.
                                string sDefaultInServName = (string)regKeyChildSYSNode.GetValue("InServName", null);
                                string sDefaultInServPasswd = (string)regKeyChildSYSNode.GetValue("InServPasswd", null);
                                string sDefaultIsPasscode = (string)regKeyChildSYSNode.GetValue("ProductID", null);
                                int iDefaultEnableSSL = (int)regKeyChildSYSNode.GetValue("EnableSSL", 0);
                                string sDefaultInServID = (string)regKeyChildSYSNode.GetValue("InServID", null);
                                
                                if (string.IsNullOrEmpty(sDefaultInServName) || string.IsNullOrEmpty(sDefaultInServID)) // empty entry with no associated value.
                                    bHasDefault = false;

                                foreach (string s in regKeyChildSYSNode.GetSubKeyNames())
                                {
                                    bool bDefault = false;

                                    // Opened writable although only read; it is closed before the
                                    // license query, so no handle is held during that call.
                                    regKeyChild = regKeyChildSYSNode.OpenSubKey(s, true);
                                    string sInServName = (string)regKeyChild.GetValue("InServName", null);
                                    string sInServPasswd = (string)regKeyChild.GetValue("InServPasswd", null);
                                    string sIsPasscode = (string)regKeyChild.GetValue("ProductID", null);
                                    int iEnableSSL = (int)regKeyChild.GetValue("EnableSSL", 0);

                                    if (!bHasDefault)
                                    {
                                        regKeyChildSYSNode.SetValue("InServName", sInServName);
                                        regKeyChildSYSNode.SetValue("InServPasswd", sInServPasswd);
                                        regKeyChildSYSNode.SetValue("ProductID", sIsPasscode);
                                        regKeyChildSYSNode.SetValue("EnableSSL", iEnableSSL, RegistryValueKind.DWord);
                                        regKeyChildSYSNode.SetValue("InServID", s);
                                        sDefaultInServName = sInServName;
                                        sDefaultInServPasswd = sInServPasswd;
                                        sDefaultIsPasscode = sIsPasscode;
                                        iDefaultEnableSSL = iEnableSSL;
                                        bHasDefault = true;
                                        bHasInserv = true;
                                        bDefault = true;
                                    }
                                    else
                                    {
                                        if (s.CompareTo(sDefaultInServID) == 0)
                                        {
                                            bDefault = true;
                                            bHasInserv = true;
                                        }
                                    }

                                    // Insert license information here
                                    regKeyChild.Close();
                                    // A fresh list for each entry, filled by
                                    // QueryLicenseInformation.
                                    ArrayList arrayLicensing = new ArrayList();

                                    // When the stored password value names an existing file, that
                                    // path is used as a password file; otherwise the ProductID
                                    // blob is passed. QueryLicenseInformation repeats the
                                    // File.Exists test on whatever it receives, so the blob is
                                    // decrypted only when it does not name a file.
                                    if (File.Exists(sInServPasswd))
                                    {
                                        // it is a filename
                                        if (QueryLicenseInformation(sInServName, sInServPasswd, iEnableSSL == 0 ? false : true, ref arrayLicensing) != 0)
                                        {
                                            PrintConfigToScreen(s,
                                            sInServName,
                                            iEnableSSL == 0 ? "no" : "yes", null, "broken", bDefault, true);
                                        }
                                        else
                                        {
                                            // A zero result shows the status "good" and one row
                                            // per license string.
                                            PrintConfigToScreen(s,
                                            sInServName,
                                            iEnableSSL == 0 ? "no" : "yes", arrayLicensing, "good", bDefault, true);
                                        }
                                    }
                                    else
                                    {
                                        // it is an encrypted blob
                                        if (QueryLicenseInformation(sInServName, sIsPasscode, iEnableSSL == 0 ? false : true, ref arrayLicensing) != 0)
                                        {
                                            PrintConfigToScreen(s,
                                            sInServName,
                                            iEnableSSL == 0 ? "no" : "yes", null, "broken", bDefault, true);
                                        }
                                        else
                                        {
                                            PrintConfigToScreen(s,
                                            sInServName,
                                            iEnableSSL == 0 ? "no" : "yes", arrayLicensing, "good", bDefault, true);
                                        }
                                    }

                                 }

                                // As in plain mode, a missing default subkey is recreated and then
                                // queried and shown the same way as the others.
                                if (string.IsNullOrEmpty(sDefaultInServName))
                                {
                                    Console.WriteLine(msgObj.GetMessage((int)RMMessage.MessageID.ProvCfgErrorNoInServList));
                                }
                                else if (!bHasInserv)
                                {
                                    regKeyChild = regKeyChildSYSNode.CreateSubKey(sDefaultInServID);
                                    regKeyChild.SetValue("InServName", sDefaultInServName);
                                    regKeyChild.SetValue("InServPasswd", sDefaultInServPasswd);
                                    regKeyChild.SetValue("ProductID", sDefaultIsPasscode);
                                    regKeyChild.SetValue("EnableSSL", iDefaultEnableSSL, RegistryValueKind.DWord);
                                    regKeyChild.SetValue("InServID", sDefaultInServID);
                                    regKeyChild.Close();
                                    
                                    // Insert license information here
                                    ArrayList arrayLicensing = new ArrayList();
                                    if (File.Exists(sDefaultInServPasswd))
                                    {
                                        // it is a filename
                                        if (QueryLicenseInformation(sDefaultInServName, sDefaultInServPasswd, iDefaultEnableSSL == 0 ? false : true, ref arrayLicensing) != 0)
                                        {
                                            PrintConfigToScreen(sDefaultInServID,
                                            sDefaultInServName,
                                            iDefaultEnableSSL == 0 ? "no" : "yes", null, "broken", true, true);
                                        }
                                        else
                                        {
                                            PrintConfigToScreen(sDefaultInServID,
                                            sDefaultInServName,
                                            iDefaultEnableSSL == 0 ? "no" : "yes", arrayLicensing, "good", true, true);
                                        }
                                    }
                                    else
                                    {
                                        if (QueryLicenseInformation(sDefaultInServName, sDefaultIsPasscode, iDefaultEnableSSL == 0 ? false : true, ref arrayLicensing) != 0)
                                        {
                                            PrintConfigToScreen(sDefaultInServID,
                                            sDefaultInServName,
                                            iDefaultEnableSSL == 0 ? "no" : "yes", null, "broken", true,true);
                                        }
                                        else
                                        {
                                            PrintConfigToScreen(sDefaultInServID,
                                            sDefaultInServName,
                                            iDefaultEnableSSL == 0 ? "no" : "yes", arrayLicensing, "good", true, true);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // A named detail lookup that mirrors the plain named case, with
                                // license information added.
                                bool bDefaultInserv = false;
                                string sCompareInservName = (string)regKeyChildSYSNode.GetValue("InServName", null);
                                if (sCompareInservName != null &&
                                    string.Compare(sCompareInservName, sInputInServName, true) == 0)
                                {
                                    bDefaultInserv = true;
                                }

                                if (SearchInServConfiguration(regKeyChildSYSNode, ref sSysName, ref regKeyChild, sInputInServName))
                                {
                                    // Values are read with empty-string defaults, so a missing
                                    // InServPasswd gives "", File.Exists("") is false, and the
                                    // ProductID blob is used.
                                    sCompareInservName = (string)regKeyChild.GetValue("InServName", "");
                                    string sInServPasswd = (string)regKeyChild.GetValue("InServPasswd", "");
                                    string sIsPasscode = (string)regKeyChild.GetValue("ProductID", "");
                                    int iEnableSSL = (int)regKeyChild.GetValue("EnableSSL", 0);

                                    ArrayList arrayLicensing = new ArrayList();
                                    if (File.Exists(sInServPasswd))
                                    {
                                        // it is a filename
                                        if (QueryLicenseInformation(sCompareInservName, sInServPasswd, iEnableSSL == 0 ? false : true, ref arrayLicensing) != 0)
                                        {
                                            PrintConfigToScreen(sSysName,
                                            sCompareInservName,
                                            iEnableSSL == 0 ? "no" : "yes", null, "broken", bDefaultInserv, true);
                                        }
                                        else
                                        {
                                            PrintConfigToScreen(sSysName,
                                            sCompareInservName,
                                            iEnableSSL == 0 ? "no" : "yes", arrayLicensing, "good", bDefaultInserv, true);
                                        }


                                    }
                                    else
                                    {
                                        if (QueryLicenseInformation(sCompareInservName, sIsPasscode, iEnableSSL == 0 ? false : true, ref arrayLicensing) != 0)
                                        {
                                            PrintConfigToScreen(sSysName,
                                            sCompareInservName,
                                            iEnableSSL == 0 ? "no" : "yes", null, "broken", bDefaultInserv, true);
                                        }
                                        else
                                        {
                                            PrintConfigToScreen(sSysName,
                                            sCompareInservName,
                                            iEnableSSL == 0 ? "no" : "yes", arrayLicensing, "good", bDefaultInserv, true);
                                        }

                                        
                                    }

                                    // Closes the handle that SearchInServConfiguration left open
                                    // on success.
                                    regKeyChild.Close();
                                }
                                else
                                {
                                    // Did not find entry, report not a valid InServ name 
                                    if (bDefaultInserv)
                                    {
                                        // Missing included default entry - add it
                                        string sDefaultInServName = (string)regKeyChildSYSNode.GetValue("InServName", null);
                                        string sDefaultInServPasswd = (string)regKeyChildSYSNode.GetValue("InServPasswd", null);
                                        string sDefaultIsPasscode = (string)regKeyChildSYSNode.GetValue("ProductID", null);
                                        int iDefaultEnableSSL = (int)regKeyChildSYSNode.GetValue("EnableSSL", 0);
                                        string sDefaultInServID = (string)regKeyChildSYSNode.GetValue("InServID", null);
                                        // Recreates the missing default subkey from the parent's
                                        // values before querying its licenses.
                                        regKeyChild = regKeyChildSYSNode.CreateSubKey(sDefaultInServID);
                                        regKeyChild.SetValue("InServName", sDefaultInServName);
                                        regKeyChild.SetValue("InServPasswd", sDefaultInServPasswd);
                                        regKeyChild.SetValue("ProductID", sDefaultIsPasscode);
                                        regKeyChild.SetValue("EnableSSL", iDefaultEnableSSL, RegistryValueKind.DWord);
                                        regKeyChild.SetValue("InServID", sDefaultInServID);
                                        regKeyChild.Close();

                                        // Insert license information here
                                        ArrayList arrayLicensing = new ArrayList();
                                        if (File.Exists(sDefaultInServPasswd))
                                        {
                                            // it is a filename
                                            if (QueryLicenseInformation(sDefaultInServName, sDefaultInServPasswd, iDefaultEnableSSL == 0 ? false : true, ref arrayLicensing) != 0)
                                            {
                                                PrintConfigToScreen(sDefaultInServID,
                                                sDefaultInServName,
                                                iDefaultEnableSSL == 0 ? "no" : "yes", null, "broken", true, true);
                                            }
                                            else
                                            {
                                                PrintConfigToScreen(sDefaultInServID,
                                                sDefaultInServName,
                                                iDefaultEnableSSL == 0 ? "no" : "yes", arrayLicensing, "good", true, true);
                                            }
                                        }
                                        else
                                        {
                                            if (QueryLicenseInformation(sDefaultInServName, sDefaultIsPasscode, iDefaultEnableSSL == 0 ? false : true, ref arrayLicensing) != 0)
                                            {
                                                PrintConfigToScreen(sDefaultInServID,
                                                sDefaultInServName,
                                                iDefaultEnableSSL == 0 ? "no" : "yes", null, "broken", true, true);
                                            }
                                            else
                                            {
                                                PrintConfigToScreen(sDefaultInServID,
                                                sDefaultInServName,
                                                iDefaultEnableSSL == 0 ? "no" : "yes", arrayLicensing, "good", true, true);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Neither a subkey nor the default carries this name, so
                                        // an error is printed and 1 is returned.
                                        string[] saMessageArgs = { sInputInServName };
                                        Console.WriteLine(
                                            msgObj.GetMessage((int)RMMessage.MessageID.ProvCfgErrorInservNameNotValid, saMessageArgs));
                                        iRetCode = 1;
                                    }
                                }
                            }
                            break;
                        }
                    // add a new entry in the Registry 
                    case _MODE_ADD_INSERV:
                        {
                            // CreateSubKey opens the subkey when it already exists, so adding an
                            // existing system ID overwrites its values in place. The subkey is
                            // named by the ID obtained in ProcessRequest, and sPassCode is the
                            // braced hex blob stored as ProductID.
                            regKeyChild = regKeyChildSYSNode.CreateSubKey(sSystemID);
                            regKeyChild.SetValue("InServName", sInputInServName);
                            // InServPasswd receives the current time's binary value as uppercase
                            // hex wrapped in double braces, not a path, so detail listing falls
                            // back to ProductID unless a file of that name exists.
                            regKeyChild.SetValue("InServPasswd", "{{" + DateTime.Now.ToBinary().ToString("X2") + "}}");
                            regKeyChild.SetValue("ProductID", sPassCode);
                            regKeyChild.SetValue("InServID", sSystemID);
                            // EnableSSL is written as DWORD 1 or 0 so that readers can cast it to
                            // int.
                            if (bSockSSLInput)
                            {
                                regKeyChild.SetValue("EnableSSL", 1, RegistryValueKind.DWord);
                            }
                            else
                            {
                                regKeyChild.SetValue("EnableSSL", 0, RegistryValueKind.DWord);
                            }
                            regKeyChild.Close();

                            // if this is the first one, set it as default

                            if (bNeedToCreateDefault)
                            {
                                regKeyChildSYSNode.SetValue("InServName", sInputInServName);
                                regKeyChildSYSNode.SetValue("InServID", sSystemID);
                                regKeyChildSYSNode.SetValue("InServPasswd", "{{" + DateTime.Now.ToBinary().ToString("X2") + "}}");
                                regKeyChildSYSNode.SetValue("ProductID", sPassCode);
                                if (bSockSSLInput)
                                {
                                    regKeyChildSYSNode.SetValue("EnableSSL", 1, RegistryValueKind.DWord);
                                }
                                else
                                {
                                    regKeyChildSYSNode.SetValue("EnableSSL", 0, RegistryValueKind.DWord);
                                }

                            }
                            string[] saMessageArgs = { sInputInServName };
                            // The same pair of messages, a confirmation followed by a request to
                            // restart the service, follows every successful change in this method.
                            Console.WriteLine(msgObj.GetMessage((int)RMMessage.MessageID.ProvCfgInformInservAdded, saMessageArgs));
                            Console.WriteLine(msgObj.GetMessage((int)RMMessage.MessageID.ProvCfgInformRestartService));

                            break;
                        }
                    case _MODE_MODIFY_INSERV_SSL:
                        {
                            // Records whether the entry being changed is the default, matched by
                            // name case-insensitively.
                            bool bCompareSrchInservName = false;
                            string sCompareInservName = (string)regKeyChildSYSNode.GetValue("InServName", null);
                            if (sCompareInservName != null &&
                                string.Compare(sCompareInservName, sInputInServName, true) == 0)
                            {
                                bCompareSrchInservName = true;
                            }
                            if (SearchInServConfiguration(regKeyChildSYSNode, ref sSysName, ref regKeyChild, sInputInServName))
                            {

                                // The subkey's EnableSSL is set, and so is the parent's when this
                                // entry is the default, which keeps the mirror consistent.
                                if (bSockSSLInput)
                                {
                                    if (bCompareSrchInservName)
                                    {
                                        regKeyChildSYSNode.SetValue("EnableSSL", 1, RegistryValueKind.DWord);
                                    }
                                    regKeyChild.SetValue("EnableSSL", 1, RegistryValueKind.DWord);
                                    string[] saMessageArgs = { sInputInServName };
                                    Console.WriteLine(msgObj.GetMessage((int)RMMessage.MessageID.ProvCfgInformEnableSSL, saMessageArgs));
                                    Console.WriteLine(msgObj.GetMessage((int)RMMessage.MessageID.ProvCfgInformRestartService));
                                }
                                else
                                {
                                    if (bCompareSrchInservName)
                                    {
                                        regKeyChildSYSNode.SetValue("EnableSSL", 0, RegistryValueKind.DWord);
                                    }
                                    regKeyChild.SetValue("EnableSSL", 0, RegistryValueKind.DWord);
                                    string[] saMessageArgs = { sInputInServName };
                                    Console.WriteLine(msgObj.GetMessage((int)RMMessage.MessageID.ProvCfgInformDisableSSL, saMessageArgs));
                                    Console.WriteLine(msgObj.GetMessage((int)RMMessage.MessageID.ProvCfgInformRestartService));
                                }
                                // Releases the handle the search left open.
                                regKeyChild.Close();
                            }
                            else
                            {
                                // An unknown name changes nothing and returns 1.
                                string[] saMessageArgs = { sInputInServName };
                                Console.WriteLine(
                                    msgObj.GetMessage((int)RMMessage.MessageID.ProvCfgErrorInservNameNotValid, saMessageArgs));
                                iRetCode = 1;
                            }

                            break;
                        }
                    case _MODE_REMOVE_INSERV:
                        {
                            // if it's the default, no point in removing it...you would have to
                            // rebuild the registry entries to have it on there afterwards;
                            string sCompareInservName = (string)regKeyChildSYSNode.GetValue("InServName", null);
                            // The default entry, matched by name case-insensitively, cannot be
                            // removed; another entry has to be made default first.
                            if (sCompareInservName != null &&
                                string.Compare(sCompareInservName, sInputInServName, true) == 0)
                            {
                                Console.WriteLine(msgObj.GetMessage((int)RMMessage.MessageID.ProvCfgErrorCannotRemoveDefault));
                                iRetCode = 1;
                                // break leaves the switch, so the parent key is still closed
                                // below.
                                break;
                            }

                            if (SearchInServConfiguration(regKeyChildSYSNode, ref sSysName, ref regKeyChild, sInputInServName))
                            {
                                // The search left the matching subkey open; it is closed before
                                // the parent deletes that subkey by the name the search returned.
                                regKeyChild.Close();                                

                                // DeleteSubKey throws when the subkey has subkeys of its own; that
                                // would be reported through the catch with -1.
                                regKeyChildSYSNode.DeleteSubKey(sSysName);
                                string[] saMessageArgs = { sInputInServName };
                                Console.WriteLine(msgObj.GetMessage((int)RMMessage.MessageID.ProvCfgInformInservRemoved, saMessageArgs));
                                Console.WriteLine(msgObj.GetMessage((int)RMMessage.MessageID.ProvCfgInformRestartService));
                            }
                            else
                            {
                                string[] saMessageArgs = { sInputInServName };
                                Console.WriteLine(
                                    msgObj.GetMessage((int)RMMessage.MessageID.ProvCfgErrorInservNameNotValid, saMessageArgs));
                                iRetCode = 1;
                            }
                            break;
                        }
                    case _MODE_MODIFY_INSERV_DEFAULT:
                        {
                            // Copies one entry's values into the parent so that it becomes the
                            // default.
                            int iEnableSSL = 0;
                            if (SearchInServConfiguration(regKeyChildSYSNode, ref sSysName, ref regKeyChild, sInputInServName))
                            {
                                string sDefaultInServName = (string)regKeyChild.GetValue("InServName", "");
                                string sDefaultInServPasswd = (string)regKeyChild.GetValue("InServPasswd", "");
                                string sDefaultIsPasscode = (string)regKeyChild.GetValue("ProductID", "");
                                string sDefaultInServID = (string)regKeyChild.GetValue("InServID", "");
                                iEnableSSL = (int)regKeyChild.GetValue("EnableSSL", 0);

                                // An entry without a name or without a ProductID blob cannot
                                // become the default; the first failing check sets the return
                                // code, and nothing is written.
                                if (string.IsNullOrEmpty(sDefaultInServName))
                                {
                                    Console.WriteLine(msgObj.GetMessage((int)RMMessage.MessageID.ProvCfgErrorNameEmpty));
                                    iRetCode = 1;
                                }
                                else if (string.IsNullOrEmpty(sDefaultIsPasscode))
                                {
                                    Console.WriteLine(msgObj.GetMessage((int)RMMessage.MessageID.ProvCfgErrorPassCodeEmpty));
                                    iRetCode = 1;
                                }

                                if (iRetCode == 0)
                                {

                                    regKeyChildSYSNode.SetValue("InServName", sDefaultInServName);
                                    regKeyChildSYSNode.SetValue("InServPasswd", sDefaultInServPasswd);
                                    // InServID is taken from the subkey name, the same value that
                                    // the listings compare against.
                                    regKeyChildSYSNode.SetValue("InServID", sSysName);
                                    regKeyChildSYSNode.SetValue("ProductID", sDefaultIsPasscode);
                                    regKeyChildSYSNode.SetValue("EnableSSL", iEnableSSL, RegistryValueKind.DWord);

                                    string[] saMessageArgs = { sInputInServName };
                                    Console.WriteLine(msgObj.GetMessage((int)RMMessage.MessageID.ProvCfgInformModifyDefaultInserv, saMessageArgs));
                                    Console.WriteLine(msgObj.GetMessage((int)RMMessage.MessageID.ProvCfgInformRestartService));
                                }
                                // Closed whether or not the values were copied.
                                regKeyChild.Close();

                            }
                            else
                            {
                                string[] saMessageArgs = { sInputInServName };
                                Console.WriteLine(
                                    msgObj.GetMessage((int)RMMessage.MessageID.ProvCfgErrorInservNameNotValid, saMessageArgs));
                                iRetCode = 1;
                            }
                            break;
                        }                     
                }

                // Reached only when no exception occurred; the catch closes both handles on the
                // other path.
                regKeyChildSYSNode.Close();


            }
            catch (System.Exception e)
            {
                // Any exception, such as denied registry access, a failed cast, or a hex format
                // error from a license query, is reported with its message and returns -1 after
                // both handles are released.
                string[] saMessageArgs = { e.Message };
                Console.WriteLine(msgObj.GetMessage((int)RMMessage.MessageID.ProvCfgErrorAccessRegistry, saMessageArgs));
                if (regKeyChild != null)
                    regKeyChild.Close();
                if (regKeyChildSYSNode != null)
                    regKeyChildSYSNode.Close();
                return -1;
            }

            return iRetCode;
        }

        /// <summary>
        /// Finds the subkey whose InServName equals sSearchName case-insensitively, checking
        /// subkeys in enumeration order, so the first match wins if names repeat. On success it
        /// returns true with sSubKeyName set and regSubKey left open for writing, and the caller
        /// must close it. Subkeys that do not match are closed. On false, regSubKey refers to the
        /// last subkey checked, already closed, or is left unchanged when there are no subkeys.
        /// </summary>
        public bool SearchInServConfiguration(RegistryKey regParent, ref string sSubKeyName, ref RegistryKey regSubKey,
            string sSearchName)
        {

            string[] sSubKeyNames = regParent.GetSubKeyNames();

            foreach (string s in sSubKeyNames)
            {
                // Opened writable because callers change or copy values through the handle that is
                // returned.
                regSubKey = regParent.OpenSubKey(s, true);

                string sCompareName = (string)regSubKey.GetValue("InServName", null);
                // Entries without an InServName value never match.
                if (sCompareName != null && string.Compare(sSearchName, sCompareName, true) == 0)
                {
                    sSubKeyName = s;

                    return true;
                }

                regSubKey.Close();
            }

            return false;
        }

        /// <summary>
        /// Maps command-line options onto MiscConfiguration modes in the same priority that
        /// CheckInputParameters counts them. With -sys the order is -remove, then -detail, then
        /// -default, then -user with -pass for an add, then -sockssl for the SSL toggle, and
        /// otherwise a plain display of that one entry. Without -sys it is a detail or plain
        /// listing of all entries. Returns MiscConfiguration's code, or 1 for an error reported
        /// here.
        /// </summary>
        public int ProcessRequest(string[] args)
        {
            int iRetCode = 0;

            #region get_all_argument_and_call_process_respecively
            if (VSSUtils.hasCommandLineArgNonDashParam(args, "-sys"))
            {
                // The -sys value is the entry name; the subkey name for an add comes later from
                // GetInServSystemID.
                string sInServName = VSSUtils.getCommandLineArg(args, "-sys");

                if (VSSUtils.hasCommandLineArg(args, "-remove"))
                {
                    iRetCode = MiscConfiguration(_MODE_REMOVE_INSERV, sInServName, null, false, null);
                }
                else if (VSSUtils.hasCommandLineArg(args, "-detail"))
                {
                    iRetCode = MiscConfiguration(_MODE_DISPLAY_DETAIL, sInServName, null, false, null);
                }
                else if (VSSUtils.hasCommandLineArg(args, "-default"))
                {
                    iRetCode = MiscConfiguration(_MODE_MODIFY_INSERV_DEFAULT, sInServName, null, false, null);
                }
                else if (VSSUtils.hasCommandLineArgNonDashParam(args, "-user")
                    && VSSUtils.hasCommandLineArgNonDashParam(args, "-pass"))
                {
                    // Off unless -sockssl is given with "on".
                    bool bSockSSLInput = false;


                    string sUserName = VSSUtils.getCommandLineArg(args, "-user");
                    string sPassword = VSSUtils.getCommandLineArg(args, "-pass");

                    if (VSSUtils.hasCommandLineArgNonDashParam(args, "-sockssl"))
                    {
                        string sSockSSL = VSSUtils.getCommandLineArg(args, "-sockssl");
                        // Only an exact lowercase "on" or "off" is accepted; any other value, such
                        // as "ON", is rejected with return 1 before anything else runs.
                        if (sSockSSL.CompareTo("on") == 0)
                        {
                            bSockSSLInput = true;
                        }
                        else if (sSockSSL.CompareTo("off") == 0)
                        {
                            bSockSSLInput = false;
                        }
                        else
                        {
                            Console.WriteLine(msgObj.GetMessage((int)RMMessage.MessageID.ProvCfgErrorInvalidInservSSLSetting));
                            return 1;
                        }
                    }

                    // The add path writes a password file, reads its credential line, encrypts it
                    // for storage, and asks for the system ID, all before the registry is touched.
                    VSSUtils vssUtil = new VSSUtils();
                    StringBuilder sbOutput = new StringBuilder(_MAX_STRING_LENGTH);
                    // GetTempFileName creates the file it names; only the name is used, with the process ID added
                    string sTempFile = System.IO.Path.GetTempFileName();
                    File.Delete(sTempFile);
                    // The process ID suffix makes a path distinct from the deleted temp file;
                    // CreateInServPasswordFile is given this path, and the file's existence is
                    // checked next.
                    string sPwFilePath = sTempFile + Process.GetCurrentProcess().Id.ToString();

                    // A false result stops the add with return 1 and no registry change.
                    if (!vssUtil.CreateInServPasswordFile(sInServName, sUserName, sPassword, sPwFilePath, bSockSSLInput))
                    {
                        Console.WriteLine(msgObj.GetMessage((int)RMMessage.MessageID.ProvCfgErrorCreateInservPwFile));
                        return 1;
                    }

                    String sCredential = "";
                    try
                    {
                        // The helper could report success without producing the file, so the
                        // file's existence is checked before reading.
                        if (!File.Exists(sPwFilePath))
                        {
                            Console.WriteLine(msgObj.GetMessage((int)RMMessage.MessageID.ProvCfgErrorPicklePWFileException));
                            return 1;
                        }
                        else
                        {
                            FileStream fsPassword = new FileStream(sPwFilePath, FileMode.Open, FileAccess.Read);
                            StreamReader srPassword = new StreamReader(fsPassword);

                            // Only the first line is used, and the file is deleted right after
                            // reading so that it is not left in the temp folder.
                            sCredential = srPassword.ReadLine();
                            srPassword.Close();
                            File.Delete(sPwFilePath);
                        }
                    }
                    catch (System.Exception)
                    {
                        // Any failure while reading also deletes the file and returns 1.
                        Console.WriteLine(msgObj.GetMessage((int)RMMessage.MessageID.ProvCfgErrorPicklePWFileException));
                        File.Delete(sPwFilePath);
                        return 1;
                    }

                    // Encrypts the credential line into a braced hex blob in sbOutput; that blob
                    // is stored as ProductID and later decrypted by QueryLicenseInformation.
                    if (!GenerateEncryptedDecryptedString(true, sCredential, sbOutput, _MAX_STRING_LENGTH))
                    {
                        Console.WriteLine(msgObj.GetMessage((int)RMMessage.MessageID.ProvCfgErrorDecryptBlobMissingFile));
                        return 1;
                    }
                    string sSystemID = "";

                    // The line is expected to hold at least two space-separated tokens; the first
                    // two go to GetInServSystemID, which fills sSystemID on success.
                    String[] ssLoginCredential = sCredential.Split(' ');
                    int iCheckPasswordReturn = vssUtil.GetInServSystemID(sInServName, ssLoginCredential[0], ssLoginCredential[1], bSockSSLInput, ref sSystemID);

                    // Result codes 1 to 5 each map to their own message, any other nonzero value
                    // maps to the connection warning, and only 0 goes on to the add. C# matches
                    // case labels by value, so default appearing before case 0 does not change
                    // this.
                    switch (iCheckPasswordReturn)
                    {
                        case 1:
                            {
                                Console.WriteLine(msgObj.GetMessage((int)RMMessage.MessageID.ProvCfgWarningInservConnect));
                                return 1;
                            }
                        case 2:
                            {
                                Console.WriteLine(msgObj.GetMessage((int)RMMessage.MessageID.ProvCfgErrorSSlCertificateVerification));
                                return 1;
                            }
                        case 3:
                            {
                                Console.WriteLine(msgObj.GetMessage((int)RMMessage.MessageID.ProvCfgErrorInvalidPasswd));
                                return 1;
                            }
                        case 4:
                            {
                                Console.WriteLine(msgObj.GetMessage((int)RMMessage.MessageID.ProvCfgErrorInserv12DRSQNA));
                                return 1;
                            }
                        case 5:
                            {
                                Console.WriteLine(msgObj.GetMessage((int)RMMessage.MessageID.ProvCfgErrorRcopyNotLicensed));
                                return 1;
                            }
                        default:
                            {
                                Console.WriteLine(msgObj.GetMessage((int)RMMessage.MessageID.ProvCfgWarningInservConnect));
                                return 1;
                            }
                        case 0:
                            {
                                // The system ID becomes the subkey name, and the encrypted blob
                                // becomes its ProductID.
                                iRetCode = MiscConfiguration(_MODE_ADD_INSERV, sInServName, sbOutput.ToString(), bSockSSLInput, sSystemID);
                                break;
                            }
                    }

                }
                else if (VSSUtils.hasCommandLineArgNonDashParam(args, "-sockssl"))
                {
                    // SSL toggle for an existing entry, with the same on/off parsing as the add
                    // path.
                    bool bSockSSLInput = false;

                    string sSockSSL = VSSUtils.getCommandLineArg(args, "-sockssl");
                    if (sSockSSL.CompareTo("on") == 0)
                    {
                        bSockSSLInput = true;
                    }
                    else if (sSockSSL.CompareTo("off") == 0)
                    {
                        bSockSSLInput = false;
                    }
                    else
                    {
                        Console.WriteLine(msgObj.GetMessage((int)RMMessage.MessageID.ProvCfgErrorInvalidInservSSLSetting));
                        return 1;
                    }

                    // The named entry must already exist, or MiscConfiguration returns 1.
                    iRetCode = MiscConfiguration(_MODE_MODIFY_INSERV_SSL, sInServName, null, bSockSSLInput, null);
                }
                else
                {
                    // -sys with no other option shows only that entry.
                    iRetCode = MiscConfiguration(_MODE_DISPLAY, sInServName, null, false, null);
                }
            }
            else if (VSSUtils.hasCommandLineArg(args, "-detail"))
            {
                // -detail without -sys lists every entry with its licenses.
                iRetCode = MiscConfiguration(_MODE_DISPLAY_DETAIL, null, null, false, null);
            }
            else
            {
                // No options: every entry is listed without licenses.
                iRetCode = MiscConfiguration(_MODE_DISPLAY, null, null, false, null);
            }

            #endregion get_all_argument_and_call_process_respecively

            return iRetCode;
        }

        /// <summary>
        /// Fetches the license strings for one entry into arryLicenseList and returns the helper's
        /// code, with 0 meaning success. A value that names an existing file goes to the
        /// password-file query. Anything else is treated as a braced hex blob and decrypted to a
        /// line whose first two space-separated tokens are passed on. Returns -1 when decryption
        /// fails.
        /// </summary>
        public int QueryLicenseInformation(string sNameValue, string sPassCodeValue, bool bEnableSSL, ref ArrayList arryLicenseList)
        {
            if (File.Exists(sPassCodeValue))
            {
                // this is a password file
                VSSUtils vssUtil = new VSSUtils();
                return vssUtil.GetInServLicenseByPasswordFile(sNameValue, sPassCodeValue, bEnableSSL, ref arryLicenseList);
            }
            else
            {
                VSSUtils vssUtil = new VSSUtils();
                // A fresh builder, because decryption appends and nothing may precede the
                // credential.
                StringBuilder sbOutput = new StringBuilder(_MAX_STRING_LENGTH);
                if (!GenerateEncryptedDecryptedString(false, sPassCodeValue, sbOutput, _MAX_STRING_LENGTH))
                {
                    return -1;
                }
                // The decrypted text is expected to hold two space-separated tokens, mirroring the
                // line that was encrypted during the add.
                String[] ssLoginCredential = sbOutput.ToString().Split(' ');
                
                return vssUtil.GetInServLicense(sNameValue, ssLoginCredential[0], ssLoginCredential[1], bEnableSSL, ref arryLicenseList);
            }
        }

        /// <summary>
        /// Encrypts or decrypts with AES, taking both the key and the IV from the same key string.
        /// Encrypting reads the ASCII bytes of sCredential and appends "{", two uppercase hex
        /// digits per output byte, and "}" to sbString. Decrypting reverses this and appends the
        /// recovered ASCII text. Output is appended, so callers pass an empty builder. Returns
        /// false, after printing a message, when the cipher stream throws.
        /// </summary>
        public bool GenerateEncryptedDecryptedString(bool bEncryptString, string sCredential, StringBuilder sbString, int iStringSize)
        {
            // AesCryptoServiceProvider defaults to CBC mode with PKCS7 padding, so the ciphertext
            // length is always a multiple of 16 bytes.
            AesCryptoServiceProvider myAes = new AesCryptoServiceProvider();
            MemoryStream msEncrypt = new MemoryStream();
            CryptoStream csEncryption = null;

            byte[] baCryptoBuffer;
            string sKey = "REPLACE_WITH_32_CHARACTER_KEY___";

            // depending on whether you need to encrypt or decrypt 'sCredentials', do the following
            if (!bEncryptString)
            {
                // Parses a braced hex blob: of its L characters two are braces, which leaves L/2 -
                // 1 bytes, each read from the two characters at 1 + 2i. Example: a 34-character
                // blob gives 16 bytes, read from positions 1, 3, and so on up to 31.
                int iBufferLength = sCredential.Length / 2 - 1;
                baCryptoBuffer = new byte[iBufferLength];

                for (int i = 0; i < iBufferLength; i++)
                {
                    // Convert.ToUInt32 with base 16 accepts the "0x" prefix; a non-hex pair throws
                    // FormatException here, outside the try below, so the exception reaches the
                    // caller.
                    string sByte = string.Format("0x{0}", sCredential.Substring(1 + i * 2, 2));
                    baCryptoBuffer[i] = (byte)Convert.ToUInt32(sByte, 16);
                }
            }
            else
            {
                // Characters outside ASCII are replaced with '?' when converted to bytes.
                baCryptoBuffer = System.Text.Encoding.ASCII.GetBytes(sCredential);
            }

            // The IV reuses the first 16 characters of the key string, so encryption and
            // decryption derive an identical key and IV without storing either one.
            byte[] baKeyBuffer = System.Text.Encoding.ASCII.GetBytes(sKey.ToCharArray(), 0, 32); // 256 bit long
            byte[] baIVBuffer = System.Text.Encoding.ASCII.GetBytes(sKey.ToCharArray(), 0, 16); // 128 bit long : 16 bytes * 8 = 128

            // Both directions write through the CryptoStream into the same memory stream; only the
            // transform differs.
            if (bEncryptString)
            {
                csEncryption = new CryptoStream(msEncrypt,
                myAes.CreateEncryptor(baKeyBuffer, baIVBuffer), CryptoStreamMode.Write);
            }
            else
            {
                csEncryption = new CryptoStream(msEncrypt,
                myAes.CreateDecryptor(baKeyBuffer, baIVBuffer), CryptoStreamMode.Write);
            }
            try
            {
                csEncryption.Write(baCryptoBuffer, 0, baCryptoBuffer.Length);
                // FlushFinalBlock adds the padding when encrypting and checks and removes it when
                // decrypting, so a blob made with another key, or a damaged blob, typically throws
                // here.
                csEncryption.FlushFinalBlock();
            }
            catch (System.Exception e)
            {
                // On failure the exception message is printed and false is returned, with sbString
                // left untouched.
                string[] saMessageArgs = { e.Message };
                Console.WriteLine(msgObj.GetMessage((int)RMMessage.MessageID.ProviderVSSErrorDecryptInservPassword, saMessageArgs));
                msEncrypt.Close();
                myAes.Clear();
                return false;
            }
            // Writing left the stream positioned at its end, so it is rewound before the whole
            // output is copied; the copy must happen before csEncryption.Close, which also closes
            // the memory stream.
            byte[] baEncryptedBuffer = new byte[msEncrypt.Length];
            msEncrypt.Position = 0; //set the stream.position to the very beginning of the stream
            msEncrypt.Read(baEncryptedBuffer, 0, msEncrypt.ToArray().Length);
            csEncryption.Close();
            msEncrypt.Close();



            // Clear releases the provider's resources.
            myAes.Clear();

            // Example: a 10-byte credential pads to 16 bytes of ciphertext, written as 32 hex
            // digits inside braces, 34 characters that the decrypt branch turns back into 16
            // bytes.
            if (bEncryptString)
            {
                sbString.Append("{");
                for (int i = 0; i < baEncryptedBuffer.Length; i++)
                    sbString.Append(baEncryptedBuffer[i].ToString("X2"));
                sbString.Append("}");
            }
            else
            {
                // The decrypted bytes are read back as ASCII, matching the encoding used when
                // encrypting.
                sbString.Append(System.Text.Encoding.ASCII.GetString(baEncryptedBuffer));
            }

            return true;
        }

        /// <summary>
        /// Prints the option summary; CheckInputParameters calls it whenever the argument count
        /// does not match.
        /// </summary>
        public void PrintInServSetupUsage()
        {
            Console.WriteLine(@"
USAGE:
      To view all InServ Storage System communication setups:
         ProvCfg InServ [-detail]

      To view a specific InServ Storage System communication setup:
         ProvCfg InServ [<-sys InServName> [-detail]]

      To add/modify an InServ Storage System communication setup: 
         ProvCfg InServ [<-sys InServName> [<-user InServUserName> <-pass InServPassword> [-sockssl on|off]]]

      To enable or disable the use of SSL: 
         ProvCfg InServ [<-sys InServName> [-sockssl on|off]]

      To set as detfault entry: 
         ProvCfg InServ [<-sys InServName> [-default]]

      To remove an existing InServ setup: 
         ProvCfg InServ [<-sys InServName> [-remove]]


Options:
      -sys     Optional - InServ Storage System name. 
      -user    Optional - InServ Storage System user name to generate password file. 
      -pass    Optional - InServ Storage System password to generate password file. 
      -sockssl Optional - Use SSL for socket connection to InServ. 
      -remove  Optional - Remove specified InServ Storage System configuration. 
      -detail  Optional - Show additional license and connection information. 
      -default Optional - Set as default entry. 



Example:
      The following command will add a new entry for InServ Storage System configuration.

           ProvCfg InServ -sys MyInServ -user myuser -pass mypassword 




");
        }

    }
}
