using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.ServiceProcess;
using System.Configuration.Install;
using System.Collections;
using System.ComponentModel;
using Microsoft.Win32;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace RMCustomDll
{
    /// <summary>
    /// Provide a custom library of methods used in installation activity.
    /// </summary>
    public class RMCustomDll
    {
        // Defines
        const int BUFFER_SIZE = 1024;
        private const string _VSS_PROVIDER_LICENSE = "VSS Provider for Microsoft Windows";
        private const string _VIRTUAL_COPY_LICENSE = "Virtual Copy";

        // Private members
        private string sInServUserName = "";
        private string sInServPassword = "";
        private Process procInServCLI;
        private System.Text.Decoder StreamDecode = System.Text.Encoding.UTF8.GetDecoder();
        private byte[] BufferRead = new byte[BUFFER_SIZE];
        private int iProcessID;
        private string result = "";

        private string sStandardOutput = "";
        private string sErrorOutput = "";

        
        /// <summary>
        /// Create InServ password file with specified InServ name, username and password
        /// </summary>
        /// 
        /// <param name="sInServName">
        /// InServ System Name, IP address or FQDN.
        /// </param>
        /// 
        /// <param name="sUserName">
        /// The InServ OS username to authenticate against.
        /// </param>
        /// 
        /// <param name="sPassword">
        /// The InServ OS password associated with the username
        /// </param>
        /// 
        /// <param name="sPasswdPath">
        /// Path of the password file to create.
        /// </param>
        /// 
        /// <returns>
        /// True if command succeeds, otherwise false will return.
        /// </returns>
        public bool CreateInServPasswordFile(string sInServName, string sUserName, string sPassword, string sPasswdPath, bool bUseSockSSLOpt)
        {
            string sInServCmd = "";
            if (bUseSockSSLOpt)
                sInServCmd = "-sockssl -sys " + QuoteArgument(sInServName) + " setpassword -saveonly -file " + QuoteArgument(sPasswdPath);
            else
                sInServCmd = "-sys " + QuoteArgument(sInServName) + " setpassword -saveonly -file " + QuoteArgument(sPasswdPath);

            // These values are kept in fields because ReadCallBack sends them later, when the
            // matching prompts appear.
            sInServUserName = sUserName;
            sInServPassword = sPassword;

            if (CreateInServCLIProcess(sInServCmd))
            {
                // Reading must begin before the wait loop, because the tool asks for user and
                // password on stdout and ReadCallBack answers those prompts.
                ProcessCLIOutput();
                // This polls instead of calling WaitForExit. The output is consumed
                // asynchronously, so the loop only waits until the process has exited.
                while (procInServCLI.HasExited == false)
                {
                    // Wait 100ms
                    Thread.Sleep(100);
                }

                if (procInServCLI.ExitCode == 0)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Run a InServ InForm CLI command and get back the results in memory.
        /// </summary>
        /// 
        /// <param name="sInServName">
        /// InServ System Name, IP address or FQDN.
        /// </param>
        ///
        /// <param name="sPasswordInfo">
        /// The path to the InServ password file.
        /// </param>
        /// 
        /// <param name="sInServCmd">
        /// The InServ command to execute.
        /// </param>
        /// 
        /// <param name="bUseClearPassword">
        /// Indicate whether to use clear text password to start this InServ CLI command.
        /// </param>
        /// 
        /// <returns>
        /// 0 if the command succeeds.
        /// 3 if there were any errors creating the process.
        /// 
        /// The output of the the InServ command will be stored in the class variable
        /// called sStandardOutput.  If the command creates any errors, they will be stored in the
        /// class variable called sErrorOutput.
        /// </returns>
        public int RunInMemoryInServCommand(string sInServName, string sPasswordInfo, bool bUseSockSSLOpt, string sInServCmd, bool bUseClearPassword )
        {
            Process procInServInfoCLI = null;
            string sInServInfoCLI = "";
            string sInServInfoLog = "";

            sStandardOutput = "";
            sErrorOutput = "";

            if (!bUseClearPassword)
            {
                if (bUseSockSSLOpt)
                    sInServInfoCLI = "-sockssl -sys " + QuoteArgument(sInServName) + " -pwf " + QuoteArgument(sPasswordInfo) + " " + sInServCmd;
                else
                    sInServInfoCLI = "-sys " + QuoteArgument(sInServName) + " -pwf " + QuoteArgument(sPasswordInfo) + " " + sInServCmd;

                sInServInfoLog = sInServInfoCLI;
            }
            else
            {
                // Clear text password
                string[] sSplitPassword = sPasswordInfo.Split(' ');
                if (bUseSockSSLOpt)
                    sInServInfoCLI = "-sockssl -sys " + QuoteArgument(sInServName) + " -user " + QuoteArgument(sSplitPassword[0]) + " -password " + QuoteArgument(sSplitPassword[1]) + " " + sInServCmd;
                else
                    sInServInfoCLI = "-sys " + QuoteArgument(sInServName) + " -user " + QuoteArgument(sSplitPassword[0]) + " -password " + QuoteArgument(sSplitPassword[1]) + " " + sInServCmd;

                // Keep the password out of the console output
                sInServInfoLog = sInServInfoCLI.Replace(" -password " + QuoteArgument(sSplitPassword[1]) + " ", " -password \"******\" ");
            }


            Console.WriteLine("InServ command to call: " + sInServInfoLog);

            try
            {
                procInServInfoCLI = new Process();

                procInServInfoCLI.StartInfo.UseShellExecute = false;
                procInServInfoCLI.StartInfo.FileName = "cli.exe";
                procInServInfoCLI.StartInfo.Arguments = sInServInfoCLI;
                procInServInfoCLI.StartInfo.CreateNoWindow = true;
                procInServInfoCLI.StartInfo.RedirectStandardError = true;
                procInServInfoCLI.StartInfo.RedirectStandardOutput = true;
                procInServInfoCLI.StartInfo.RedirectStandardInput = true;
                procInServInfoCLI.EnableRaisingEvents = true;

                if (procInServInfoCLI.Start() == false)
                {
                    Console.WriteLine("ERROR: Failed to create process.");
                    return 3;                    
                }

                StreamWriter StdIn = procInServInfoCLI.StandardInput;
                StreamReader StdOut = procInServInfoCLI.StandardOutput;
                StreamReader StdErr = procInServInfoCLI.StandardError;

                StdIn.AutoFlush = true;

                // close the input stream
                StdIn.Close();

                // read back output stream
                sStandardOutput = StdOut.ReadToEnd();

                // read back error stream
                sErrorOutput = StdErr.ReadToEnd();

                // Close streams
                StdOut.Close();
                StdErr.Close();

                // Both streams have ended, but the process may not have exited yet: wait for it
                // before reading ExitCode. Any non-zero code falls through to return 1.
                procInServInfoCLI.WaitForExit();
                if (procInServInfoCLI.ExitCode == 0)
                    return 0;

            }
            catch (Exception ex)
            {
                Console.WriteLine("Error. Fail to spawn an InForm CLI process. " + ex.Message);
                return 3;
            }
            finally
            {
                if (procInServInfoCLI != null)
                    procInServInfoCLI.Close();
            }

            return 1;   // command returned a non-zero exit code
        }

        /// <summary>
        /// Obtain InServ License List and matched through locally available license information.
        /// </summary>
        /// 
        /// <param name="sServer">
        /// InServ OS storage server may be a hostname or ipaddress.
        /// </param>
        /// 
        /// <param name="sPasswordInfo">
        /// The InServ information e.g. pdwfile or user name and password.
        /// </param>
        /// 
        /// <param name="bUseSockSSLOpt">
        /// Indicate whether to use socksslswitch.
        /// </param>
        ///
        /// <param name="arryLicenseList">
        /// Array list to store obtained license record list from InServ to return.
        /// </param>
        /// 
        /// <returns>
        /// 0 if both the VSS Provider and the Virtual Copy licenses are valid.
        /// 2 if the CLI command fails.
        /// 1 otherwise.
        /// 
        /// Obtained InServ License list will be stored in supplied arryLicenseList associated with 
        /// whether it is valid or not.
        /// </returns>
        public int GetInServLicense(string sServer, string sPasswordInfo, bool bUseSockSSLOpt, ref ArrayList arryLicenseList, bool bUseClearPassword)
        {
            int retVal = -1;

            int iVSSLicense = 0;
            int iVCLicense = 0;

            try
            {
                string sGetLicenseStr;

                retVal = RunInMemoryInServCommand(sServer, sPasswordInfo, bUseSockSSLOpt, "Tpd::rtpd getlic", bUseClearPassword);

                // continue on to parse command output
                if (retVal != 0)
                {
                    // The throw skips the parsing, and the method returns 2.
                    retVal = 2;
                    throw new ArgumentException();
                }

                sGetLicenseStr = this.sStandardOutput;

                // Skip the brace that opens the whole license list
                int iStart = 0;
                // The whole output is wrapped in one outer brace. Starting past it means each
                // later '{' opens one license record.
                int iPos = sGetLicenseStr.IndexOf('{', iStart);
                iStart = iPos + 1;

                while (true)
                {
                    String sCurName = "";
                    String sExpireUNIXTime = "";
                    int iEnd = 0;

                    // If no further '{' is found the parse is complete. A missing terminator below
                    // also ends the loop quietly, keeping whatever records were already added.
                    if ((iPos = sGetLicenseStr.IndexOf('{', iStart)) == -1)
                        break;
                    iPos++;

                    // A second '{' right after the first means the name is braced and can hold
                    // spaces, so it ends at '}' and not at the first space.
                    if (sGetLicenseStr[iPos] == '{')
                    {
                        // License name holds spaces and is enclosed in braces
                        iPos++;
                        iStart = iPos;
                        if ((iEnd = sGetLicenseStr.IndexOf('}', iStart)) == -1)
                            break;
                    }
                    else
                    {
                        iStart = iPos;
                        if ((iEnd = sGetLicenseStr.IndexOf(' ', iStart)) == -1)
                            break;
                    }

                    // The length is iEnd - iPos, and iPos equals iStart here. For "{{Virtual Copy}
                    // 1700000000}" the name runs from just after "{{" up to the first '}'.
                    sCurName = sGetLicenseStr.Substring(iStart, iEnd - iPos);
                    iStart = iEnd + 1;
                    iPos = iStart;

                    if ((iEnd = sGetLicenseStr.IndexOf('}', iStart)) == -1)
                        break;

                    // iPos was set equal to iStart just above, so this takes the text between the
                    // name and the closing '}' as the expiry seconds.
                    sExpireUNIXTime = sGetLicenseStr.Substring(iStart, iEnd - iPos);

                    // Validate License timestamp
                    if ( UNIXtoDateTime((long)Convert.ToDecimal(sExpireUNIXTime)).CompareTo(DateTime.Now) < 0)
                    {
                        // Only the first record with an exact name match sets each flag, so a
                        // later duplicate cannot change an expired result (2) into valid (1) or
                        // back.
                        if ((iVSSLicense == 0) && (sCurName.CompareTo(_VSS_PROVIDER_LICENSE) == 0))
                            iVSSLicense = 2;

                        if ((iVCLicense == 0) && (sCurName.CompareTo(_VIRTUAL_COPY_LICENSE) == 0))
                            iVCLicense = 2;

                        // The "(Expired)" suffix is the marker that SummaryForm looks for to split
                        // the name from its status.
                        sCurName += "(Expired)";                                
                    }
                    else
                    {
                        if ((iVSSLicense == 0) && (sCurName.CompareTo(_VSS_PROVIDER_LICENSE) == 0))
                            iVSSLicense = 1;

                        if ((iVCLicense == 0) && (sCurName.CompareTo(_VIRTUAL_COPY_LICENSE) == 0))
                            iVCLicense = 1;
                    }

                    arryLicenseList.Add(sCurName);
                    iStart = iEnd + 1;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }

            // A license that is absent, expired, or not reached because parsing stopped gives 1.
            // The value 2 set on a CLI failure stands.
            if ((iVSSLicense == 1) && (iVCLicense == 1))
                retVal = 0;
            else if (retVal != 2)
                retVal = 1;

            return retVal;
        }

        /// <summary>
        /// Obtain InServ System ID
        /// </summary>
        /// 
        /// <param name="sServer">
        /// InServ OS storage server may be a hostname or ipaddress.
        /// </param>
        /// 
        /// <param name="sPasswordInfo">
        /// The InServ information e.g. pdwfile or user name and password.
        /// </param>
        /// 
        /// <param name="bUseSockSSLOpt">
        /// Indicate whether to use socksslswitch.
        /// </param>
        ///
        /// <param name="sSysID">
        /// Supplied memory to store system ID output string parsed from CLI execution output
        /// </param>
        /// 
        /// <returns>
        /// 0 if command succeeds. Supplied memory trough output parameter to store obtained InServ
        /// system ID on CLI execution.
        /// 
        /// 1 Otherwise, incapable to connect to InServ.
        /// </returns>
        public int GetInServSystemID(string sServer, string sPasswordInfo, bool bUseSockSSLOpt, ref string sSysID, bool bUseClearPassword)
        {
            int retVal = -1;

            try
            {
                string[] sSplitString = null;
                string[] sSubSplitString;
                string sInServOutput;

                retVal = RunInMemoryInServCommand(sServer, sPasswordInfo, bUseSockSSLOpt, "showsys -d", bUseClearPassword);

                // continue on to parse command output
                if (retVal != 0)
                {
                    Console.WriteLine("Error. Unable to connect to InServ. Additional output: " + sErrorOutput);
                    retVal = 1;  // unable to connect to InServ
                    throw new ArgumentException();
                }

                // Not found until a line gives the ID
                retVal = 1;
                sInServOutput = this.sStandardOutput;
                if ((sSplitString = sInServOutput.Split('\n')) != null)
                {
                    foreach (string s in sSplitString)
                    {
                        if (s.Contains("System ID"))
                        {
                            if ((sSubSplitString = s.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries)) != null)
                            {
                                // Index [1] is the text after the first ':'. If a later line also
                                // contains "System ID", its value overwrites the earlier one.
                                sSysID = sSubSplitString[1].Trim();
                                retVal = 0;
                            }                                 
                        }    
                    }
                }

                // This is reached only when the command succeeded, so a non-zero value here means
                // no line produced an ID. The throw is caught below and 1 is returned.
                if (retVal != 0)
                {
                    Console.WriteLine("Error. Unable to find System ID attribute from InServ output");
                    retVal = 1;  // unable to find system ID string
                    throw new ArgumentException();
                }
            }
            catch (Exception)
            {
            }

            return retVal;
        }

        /// <summary>
        /// Convert UNIX format seconds to C# DateTime object and return
        /// </summary>
        /// 
        /// <param name="seconds">
        /// UNIX representation of DateTime.
        /// </param>
        ///
        /// <returns>
        /// C# version of converted DateTime object.
        /// </returns>
        private DateTime UNIXtoDateTime(long seconds)
        {
            // Unix seconds are counted from 1970-01-01 UTC. For example, 86400 gives 1970-01-02
            // 00:00 UTC before it is converted to local time.
            DateTime result = new DateTime(1970,1,1,0,0,0).AddSeconds(seconds);
            return System.TimeZone.CurrentTimeZone.ToLocalTime(result);
        }

        private void ReadCallBack(IAsyncResult asyncResult)
        {
            int iByteRead = procInServCLI.StandardOutput.BaseStream.EndRead(asyncResult);
            if (iByteRead > 0)
            {
                // Decode it to convert it to bunch of Unicode characters
                char[] sUnicodeChars = new char[BUFFER_SIZE];
                // The decoder is kept as a field so that a UTF-8 sequence split across two buffers
                // is finished on the next read.
                int iCharsCount = StreamDecode.GetChars(BufferRead, 0, iByteRead, sUnicodeChars, 0);
                if (iCharsCount > 0)
                {
                    // Got Unicode characters so convert them to string and let it rip
                    result += new string(sUnicodeChars, 0, iCharsCount);

                    // The text is kept until a prompt in it is answered, so a prompt that is
                    // split across two reads is still recognised.
                    if (result.Contains("user:") == true)
                    {
                        procInServCLI.StandardInput.WriteLine(sInServUserName);
                        result = "";
                    }
                    else if (result.Contains("password:") == true)
                    {
                        procInServCLI.StandardInput.WriteLine(sInServPassword);
                        result = "";
                    }
                }

                // Wait for new data
                procInServCLI.StandardOutput.BaseStream.BeginRead(BufferRead, 0, BUFFER_SIZE, new AsyncCallback(ReadCallBack), null);
            }
        }

        public void ProcessCLIOutput()
        {
            // Start listening for CLI output
            procInServCLI.StandardOutput.BaseStream.BeginRead(BufferRead, 0, BUFFER_SIZE, new AsyncCallback(ReadCallBack), null);
        }

        /// <summary>
        /// Retrieve the registered path for InFormOS CLI at the specified key path.
        /// </summary>
        /// 
        /// <param name="keyName">
        /// The registry hive to check for the CLI path
        /// </param>
        /// 
        /// <param name="sInFormCLIPath">
        /// The path in the registry for InFormOS installed CLI path.
        /// </param>
        /// 
        /// <returns>
        /// Any value greater than 0 is the full version number of the CLI version installed at the specified path.
        /// 
        /// 0 if no CLI software was installed in the registry hive
        /// 222 is CLI 2.2.2
        /// 223 is CLI 2.2.3
        /// 224 is CLI 2.2.4
        /// 
        /// Value 0-999 will indicate the full version of CLI installed at specified registry path.
        /// </returns>
        public int GetInFormCLIPath(string keyName, ref string sInFormCLIPath)
        {
            try
            {
                // Read registry to check for newer version 2.2.4
                sInFormCLIPath = (string)Registry.GetValue(keyName + "\\CLI\\2.2.4", "Home", null);
                if (sInFormCLIPath != null)
                    return 224;

                // Read registry to check for newer version 2.2.3
                sInFormCLIPath = (string)Registry.GetValue(keyName + "\\CLI\\2.2.3", "Home", null);
                if (sInFormCLIPath != null)
                    return 223;

                // Read registry to check for version 2.2.2
                sInFormCLIPath = (string)Registry.GetValue(keyName + "\\2.2.2\\CLI", "Home", null);
                if (sInFormCLIPath != null)
                    return 222;
            }
            catch (Exception)
            {

            }

            return 0;     // Default return value
        }
        
        public bool CreateInServCLIProcess(string args)
        {
            // Clear any existing environment variables for the CLI software
            Environment.SetEnvironmentVariable("TPDSYSNAME", "");
            Environment.SetEnvironmentVariable("TPDPWFILE", "");

            try
            {
                procInServCLI = new Process();

                procInServCLI.StartInfo.UseShellExecute = false;
                procInServCLI.StartInfo.FileName = "cli.exe";
                procInServCLI.StartInfo.Arguments = args;
                procInServCLI.StartInfo.CreateNoWindow = true;
                procInServCLI.StartInfo.RedirectStandardOutput = true;
                procInServCLI.StartInfo.RedirectStandardError = true;
                procInServCLI.StartInfo.RedirectStandardInput = true;
                procInServCLI.EnableRaisingEvents = true;

                if (procInServCLI.Start() == false)
                    return false;

                iProcessID = procInServCLI.Id;
            }
            catch (Exception e)
            {
                MessageBox.Show("Error. Failed to run InFormCLI command to create password file." + e.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Quote a single value for the CLI command line, escaping embedded quotes
        /// and trailing backslashes.
        /// </summary>
        private static string QuoteArgument(string sValue)
        {
            if (sValue == null)
                sValue = "";
            // A quote gets a backslash, and the backslashes before it are doubled. For example,
            // a\"b becomes a\\\"b inside the quotes.
            string sEscaped = Regex.Replace(sValue, @"(\\*)""", @"$1$1\""");
            // Trailing backslashes are doubled so that they do not escape the closing quote. For
            // example, C:\dir\ becomes "C:\dir\\".
            sEscaped = Regex.Replace(sEscaped, @"(\\+)$", @"$1$1");
            return "\"" + sEscaped + "\"";
        }

    }

}
