/*
 * Calls the installer library's storage-system methods directly, with the Cli program answering,
 * and checks its registry helpers against keys that the tests create under HKEY_LOCAL_MACHINE. The
 * second argument of GetInServLicense and GetInServSystemID is a "user password" string, or a
 * password file path when the last argument is false. Return codes separate a run that finished, a
 * failed CLI run and a missing ID.
 */
using System.Collections;
using System.Configuration.Install;
using System.IO;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The installer library's InServ calls against the CLI stand-in, and its registry checks.
    /// </summary>
    public class RMCustomDllTests
    {
        RMCustomDll.RMCustomDll rm = new RMCustomDll.RMCustomDll();

        [Fact]
        public void GetInServLicenseListsBracedAndBareNamesAsExpired()
        {
            ArrayList alLicenses = new ArrayList();

            // 1 means the run finished but no licence is valid. Each name gets "(Expired)" added,
            // and names the CLI wraps in braces because they contain spaces come back without
            // them.
            Assert.Equal(1, rm.GetInServLicense("inserv1", "3paradm secret1", false, ref alLicenses, true));

            Assert.Equal(new object[] { "VSS Provider for Microsoft Windows(Expired)", "Virtual Copy(Expired)", "Remote Copy(Expired)", "Domains(Expired)" }, alLicenses.ToArray());
        }

        [Fact]
        public void GetInServLicenseAnswersTwoWhenTheCLIFails()
        {
            ArrayList alLicenses = new ArrayList();

            // The wrong password makes the CLI exit with 1, which gives 2 and an empty list; true
            // also sends the -sockssl prefix.
            Assert.Equal(2, rm.GetInServLicense("inserv1", "3paradm wrong", true, ref alLicenses, true));

            Assert.Empty(alLicenses);
        }

        [Fact]
        public void GetInServSystemIDParsesTheIDAndWaitsForTheCLIToExit()
        {
            // Each call reads the exit code of a CLI process that has just closed its streams
            for (int i = 0; i < 10; i++)
            {
                string sSysID = "";
                Assert.Equal(0, rm.GetInServSystemID("inserv2", "admin secret2", true, ref sSysID, true));
                Assert.Equal("1300002", sSysID);
            }

            string sNoID = "";
            // An unknown system makes the CLI fail, and that also returns 1, so 1 stands for both
            // a failure and a missing ID line.
            Assert.Equal(1, rm.GetInServSystemID("nosuch", "admin secret2", false, ref sNoID, true));
            // The command succeeds, but its output holds no System ID line
            Assert.Equal(1, rm.GetInServSystemID("inserv3", "3paradm secret3", false, ref sNoID, true));
            // sNoID stays empty when no ID is parsed.
            Assert.Equal("", sNoID);
        }

        [Fact]
        public void CreateInServPasswordFileAnswersThePromptsAndTheFileLogsIn()
        {
            string sPasswordFile = Path.GetTempFileName();

            // The library answers the CLI's user and password prompts on standard input, and the
            // CLI saves them as one "user password" line.
            Assert.True(rm.CreateInServPasswordFile("inserv1", "3paradm", "secret1", sPasswordFile, false));

            Assert.Equal("3paradm secret1", File.ReadAllText(sPasswordFile).Trim());
            string sSysID = "";
            // With false, the file just written serves as the credential, sent as a password file.
            Assert.Equal(0, rm.GetInServSystemID("inserv1", sPasswordFile, false, ref sSysID, false));
            Assert.Equal("1300001", sSysID);
            // An unknown system makes the CLI fail before it prompts, so creation returns false.
            Assert.False(rm.CreateInServPasswordFile("nosuch", "3paradm", "secret1", sPasswordFile, false));
            File.Delete(sPasswordFile);
        }

        [Fact]
        public void HasExistingDataNeedsAKeyWithSubkeys()
        {
            RMCustomDll.RMInstaller installer = new RMCustomDll.RMInstaller();
            string sKey = "Software\\ZENTETRA\\InstallerTest";
            Registry.LocalMachine.DeleteSubKeyTree(sKey, false);

            // An empty key name throws InstallException instead of returning false.
            Assert.Throws<InstallException>(() => installer.HasExistingData(""));
            Assert.False(installer.HasExistingData(sKey));
            Registry.LocalMachine.CreateSubKey(sKey).Close();
            // A key with no subkeys still counts as no data; only once a subkey such as a system
            // entry exists does it return true.
            Assert.False(installer.HasExistingData(sKey));
            Registry.LocalMachine.CreateSubKey(sKey + "\\1300001").Close();
            Assert.True(installer.HasExistingData(sKey));
        }

        [Theory]
        [InlineData("CLI\\2.2.4", 224)]
        [InlineData("CLI\\2.2.3", 223)]
        [InlineData("2.2.2\\CLI", 222)]
        [InlineData("CLI\\2.2.1", 0)]
        public void GetInFormCLIPathTellsTheVersionByTheKeyThatHoldsHome(string sSubKey, int iVersion)
        {
            string sKey = "Software\\ZENTETRA\\InFormTest";
            Registry.LocalMachine.DeleteSubKeyTree(sKey, false);
            RegistryKey rk = Registry.LocalMachine.CreateSubKey(sKey + "\\" + sSubKey);
            rk.SetValue("Home", "/opt/inform");
            rk.Close();
            string sPath = "";

            // The version is taken from the key path that holds Home, whether CLI comes before or
            // after the version. 2.2.1 gives 0 and sets sPath to null, although it went in as an
            // empty string.
            Assert.Equal(iVersion, rm.GetInFormCLIPath("HKEY_LOCAL_MACHINE\\" + sKey, ref sPath));

            Assert.Equal(iVersion == 0 ? null : "/opt/inform", sPath);
        }
    }
}
