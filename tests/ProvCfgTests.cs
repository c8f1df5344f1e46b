/*
 * Runs the ProvCfg command line in-process through Program.Main and checks its console output,
 * exit code and the registry values it writes under one configuration key. The constructor deletes
 * the parent key before each test, so entries come only from that test's own adds; AddBoth adds
 * two systems, the second with SSL on. Connections go through the Cli program, which reads its
 * systems from a file, so the system IDs and the "broken" licence status follow from that file and
 * that program.
 */
using System;
using System.IO;
using System.Text;
using Microsoft.Win32;
using ProvCfg;
using Xunit;

// Registry, console and the CLI stand-in are shared: run one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// "ProvCfg InServ" through Program.Main against the CLI stand-in (stubs/Cli.cs) and its
    /// systems file tests/systems.txt.
    /// </summary>
    public class ProvCfgTests
    {
        /// <summary>
        /// The key holds the default entry's InServName, InServID and EnableSSL, plus one subkey
        /// per added system, named by its system ID.
        /// </summary>
        const string _CONFIG_KEY = "Software\\ZENTETRA\\HWPRV\\InServConfig";

        public ProvCfgTests()
        {
            // xUnit makes a new instance for each test, so this runs before every one; false keeps
            // it from throwing when the key is absent.
            Registry.LocalMachine.DeleteSubKeyTree("Software\\ZENTETRA", false);
        }

        static int Run(out string sOutput, params string[] args)
        {
            TextWriter twConsole = Console.Out;
            StringWriter swOutput = new StringWriter();
            Console.SetOut(swOutput);
            try
            {
                return Program.Main(args);
            }
            finally
            {
                // Restored in finally so that a throwing Main doesn't leave later tests writing
                // into this StringWriter; sOutput is still set before the exception moves on.
                Console.SetOut(twConsole);
                sOutput = swOutput.ToString();
            }
        }

        static string Run(int iExpectedCode, params string[] args)
        {
            string sOutput;
            // The exit code is checked before the text is returned, so a wrong code fails the test
            // at this call.
            Assert.Equal(iExpectedCode, Run(out sOutput, args));
            return sOutput;
        }

        static void AddBoth()
        {
            Run(0, "InServ", "-sys", "inserv1", "-user", "3paradm", "-pass", "secret1");
            Run(0, "InServ", "-sys", "inserv2", "-user", "admin", "-pass", "secret2", "-sockssl", "on");
        }

        static RegistryKey Config(string sSubKey = null)
        {
            // Opened writable because tests delete values from it. It returns null when the key
            // doesn't exist, which tests use to show that nothing was written.
            return Registry.LocalMachine.OpenSubKey(sSubKey == null ? _CONFIG_KEY : _CONFIG_KEY + "\\" + sSubKey, true);
        }

        [Fact]
        public void AddMakesTheFirstEntryDefaultAndKeepsTheEncryptedCredentials()
        {
            string sOutput = Run(0, "InServ", "-sys", "inserv1", "-user", "3paradm", "-pass", "secret1");

            Assert.Contains("InServ Storage System inserv1 has been added.", sOutput);
            // The first add makes its entry the default by copying the name and ID up to the top
            // key.
            Assert.Equal("inserv1", Config().GetValue("InServName"));
            Assert.Equal("1300001", Config().GetValue("InServID"));
            RegistryKey rkEntry = Config("1300001");
            Assert.Equal("inserv1", rkEntry.GetValue("InServName"));
            Assert.Equal(0, rkEntry.GetValue("EnableSSL"));
            StringBuilder sbCredential = new StringBuilder();
            // ProductID holds the credentials encrypted; decrypting it with false yields "user
            // password" joined by one space.
            Assert.True(new InServSubCmd().GenerateEncryptedDecryptedString(false, (string)rkEntry.GetValue("ProductID"), sbCredential, 500));
            Assert.Equal("3paradm secret1", sbCredential.ToString());

            Run(0, "InServ", "-sys", "inserv2", "-user", "admin", "-pass", "secret2", "-sockssl", "on");
            // A second add leaves the default where it was.
            Assert.Equal("inserv1", Config().GetValue("InServName"));
            Assert.Equal(1, Config("1300002").GetValue("EnableSSL"));
        }

        [Fact]
        public void AWrongPasswordWritesNothing()
        {
            string sOutput = Run(1, "InServ", "-sys", "inserv1", "-user", "3paradm", "-pass", "wrong");

            Assert.Contains("Unable to connect to the InServ Storage System", sOutput);
            // The failed login stops the run before any registry write, so not even the
            // configuration key exists.
            Assert.Null(Config());
        }

        [Fact]
        public void ListMarksTheDefault()
        {
            AddBoth();

            string sOutput = Run(0, "InServ");

            // Columns have fixed widths: the name, with "(default)" when it applies, is padded to
            // 31 characters, the ID to 11, then yes or no for SSL.
            Assert.Contains("inserv1(default)               1300001    no", sOutput);
            Assert.Contains("inserv2                        1300002    yes", sOutput);
        }

        [Fact]
        public void ListWithoutDefaultMakesTheFirstEntryDefault()
        {
            AddBoth();
            // With both default values gone, listing picks the first subkey as the new default and
            // writes its name and ID back.
            Config().DeleteValue("InServName");
            Config().DeleteValue("InServID");
            string sFirst = Config().GetSubKeyNames()[0];

            string sOutput = Run(0, "InServ");

            Assert.Equal(sFirst, Config().GetValue("InServID"));
            Assert.Contains(Config().GetValue("InServName") + "(default)", sOutput);
        }

        [Fact]
        public void ViewShowsOneEntry()
        {
            AddBoth();

            string sOutput = Run(0, "InServ", "-sys", "inserv2");

            Assert.Contains("inserv2                        1300002    yes", sOutput);
            Assert.DoesNotContain("inserv1", sOutput);
        }

        [Fact]
        public void DetailShowsTheRefusedLicensesAsBroken()
        {
            AddBoth();

            string sOutput = Run(0, "InServ", "-detail");

            // Every licence the Cli program lists carries a past expiry, so each entry reads
            // "broken" with "----" after it. The echoed CLI command shows the password as ******.
            Assert.Contains("inserv1(default)               1300001    no    broken     ----", sOutput);
            Assert.Contains("inserv2                        1300002    yes   broken     ----", sOutput);
            Assert.Contains("-sockssl -sys \"inserv2\" -user \"admin\" -password \"******\" Tpd::rtpd getlic", sOutput);

            // With -sys, -detail lists only that entry.
            sOutput = Run(0, "InServ", "-sys", "inserv2", "-detail");
            Assert.Contains("inserv2                        1300002    yes   broken     ----", sOutput);
            Assert.DoesNotContain("inserv1", sOutput);
        }

        [Fact]
        public void SockSSLSwitchesTheEntryAndTheDefault()
        {
            AddBoth();

            // Changing SSL on the default entry also updates the top-level EnableSSL copy;
            // changing another entry, inserv2 below, leaves that copy at 1.
            Assert.Contains("SSL is now enabled for InServ Storage System inserv1.", Run(0, "InServ", "-sys", "inserv1", "-sockssl", "on"));
            Assert.Equal(1, Config().GetValue("EnableSSL"));
            Assert.Equal(1, Config("1300001").GetValue("EnableSSL"));

            Assert.Contains("SSL is now disabled for InServ Storage System inserv2.", Run(0, "InServ", "-sys", "inserv2", "-sockssl", "off"));
            Assert.Equal(0, Config("1300002").GetValue("EnableSSL"));
            Assert.Equal(1, Config().GetValue("EnableSSL"));

            // An unknown setting exits with 1 and leaves the entry's value unchanged.
            Assert.Contains("Invalid -sockssl setting", Run(1, "InServ", "-sys", "inserv2", "-sockssl", "maybe"));
            Assert.Equal(0, Config("1300002").GetValue("EnableSSL"));
        }

        [Fact]
        public void DefaultMovesToTheNamedEntry()
        {
            AddBoth();

            Assert.Contains("inserv2 is now the default setup", Run(0, "InServ", "-sys", "inserv2", "-default"));

            Assert.Equal("inserv2", Config().GetValue("InServName"));
            Assert.Equal("1300002", Config().GetValue("InServID"));
            // Moving the default copies the entry's name, ID and SSL flag, which is 1 from its
            // add, to the top key.
            Assert.Equal(1, Config().GetValue("EnableSSL"));
        }

        [Fact]
        public void RemoveDeletesAnEntryButNotTheDefault()
        {
            AddBoth();

            // The default entry is refused with exit 1 and its subkey stays.
            Assert.Contains("cannot be removed", Run(1, "InServ", "-sys", "inserv1", "-remove"));
            Assert.NotNull(Config("1300001"));

            Assert.Contains("inserv2 has been removed", Run(0, "InServ", "-sys", "inserv2", "-remove"));
            Assert.Null(Config("1300002"));
        }

        [Fact]
        public void AnUnknownNameIsNotValid()
        {
            AddBoth();

            Assert.Contains("nosuch is not a valid InServ Storage System name.", Run(1, "InServ", "-sys", "nosuch"));
        }

        [Fact]
        public void AWrongArgumentCountPrintsTheUsage()
        {
            // Too few arguments, extra ones, or a first argument other than InServ each print the
            // usage, exit with 1 and write nothing.
            Assert.Contains("USAGE:", Run(1, "InServ", "-sys", "inserv1", "-user", "3paradm"));
            Assert.Contains("USAGE:", Run(1, "InServ", "-detail", "extra"));
            Assert.Contains("USAGE:", Run(1, "Other"));
            Assert.Null(Config());
        }
    }
}
