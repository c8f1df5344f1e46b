/*
 * Extends the installer library's class with static command line lookups and with overloads that
 * turn a separate user name and password into the one credential string that the base
 * storage-system calls take. The lookups match an option exactly and case-sensitively.
 * getCommandLineArg needs hasCommandLineArgNonDashParam first, because a missing option gives
 * index -1 and so returns args[0], and an option in last place runs past the array.
 */
using System;
using System.Collections;

namespace ProvCfg
{
    /// <summary>
    /// The installer library's RMCustomDll under the name that ProvCfg uses, with the command line
    /// helpers and the user/password and password file forms of its InServ calls.
    /// </summary>
    class VSSUtils : RMCustomDll.RMCustomDll
    {
        public static bool hasCommandLineArg(string[] args, string sName)
        {
            return Array.IndexOf(args, sName) != -1;
        }

        public static bool hasCommandLineArgNonDashParam(string[] args, string sName)
        {
            int iIndex = Array.IndexOf(args, sName);
            // True only when a value follows the option and that value doesn't start with a dash,
            // so "-sys -remove" counts as having no value.
            return iIndex != -1 && iIndex + 1 < args.Length && !args[iIndex + 1].StartsWith("-");
        }

        public static string getCommandLineArg(string[] args, string sName)
        {
            return args[Array.IndexOf(args, sName) + 1];
        }

        public int GetInServSystemID(string sInServName, string sUserName, string sPassword, bool bUseSockSSLOpt, ref string sSysID)
        {
            // Joins the credentials as "user password" with one space; the final true marks the
            // second argument as that string, whereas false, as in GetInServLicenseByPasswordFile,
            // marks it as a password file path.
            return GetInServSystemID(sInServName, sUserName + " " + sPassword, bUseSockSSLOpt, ref sSysID, true);
        }

        public int GetInServLicense(string sInServName, string sUserName, string sPassword, bool bUseSockSSLOpt, ref ArrayList arryLicenseList)
        {
            return GetInServLicense(sInServName, sUserName + " " + sPassword, bUseSockSSLOpt, ref arryLicenseList, true);
        }

        public int GetInServLicenseByPasswordFile(string sInServName, string sPasswordFile, bool bUseSockSSLOpt, ref ArrayList arryLicenseList)
        {
            return GetInServLicense(sInServName, sPasswordFile, bUseSockSSLOpt, ref arryLicenseList, false);
        }
    }
}
