// Stand-in for the InForm CLI (cli.exe), which talks to an InServ storage system, a device these
// machines lack. It is not the real tool. It reads its storage systems from the file that the
// environment variable INFORM_CLI_SYSTEMS names, one a line ('#' starts a comment):
//     name;system ID;user;password;licence,licence,...
// and answers only what RMCustomDll sends:
//     [-sockssl] -sys NAME setpassword -saveonly -file F
//     [-sockssl] -sys NAME (-pwf F | -user U -password P) (showsys -d | Tpd::rtpd getlic)
// An unknown system or wrong credentials: a message on stderr and exit code 1. An empty system ID
// leaves the System ID line out of showsys -d.
// Every licence it lists carries an expiry time already past, so it never reports a valid one.
using System;
using System.IO;

class Cli
{
    // 2000-01-01 00:00 UTC in Unix seconds: the expiry of every licence listed
    const long _EXPIRED_UNIX_TIME = 946684800;

    static int Main(string[] args)
    {
        int iArg = 0;
        if (iArg < args.Length && args[iArg] == "-sockssl")
            iArg++;

        if (iArg + 2 >= args.Length || args[iArg] != "-sys")
            return Fail("Usage: cli [-sockssl] -sys NAME (setpassword -saveonly -file F | -pwf F CMD | -user U -password P CMD)");

        string[] saSystem = FindSystem(args[iArg + 1]);
        if (saSystem == null)
            return Fail("Unable to connect to system " + args[iArg + 1]);
        iArg += 2;

        string sCommand = string.Join(" ", args, iArg, args.Length - iArg);
        if (sCommand.StartsWith("setpassword -saveonly -file ") && args.Length == iArg + 4)
        {
            Console.Out.Write("user:");
            Console.Out.Flush();
            string sUser = Console.In.ReadLine();
            Console.Out.Write("password:");
            Console.Out.Flush();
            string sPassword = Console.In.ReadLine();
            File.WriteAllText(args[iArg + 3], sUser + " " + sPassword + "\n");
            return 0;
        }

        string[] saCredential;
        if (args[iArg] == "-pwf" && iArg + 1 < args.Length && File.Exists(args[iArg + 1]))
        {
            saCredential = File.ReadAllText(args[iArg + 1]).Trim().Split(' ');
            iArg += 2;
        }
        else if (args[iArg] == "-user" && iArg + 3 < args.Length && args[iArg + 2] == "-password")
        {
            saCredential = new string[] { args[iArg + 1], args[iArg + 3] };
            iArg += 4;
        }
        else
            return Fail("Missing -pwf or -user/-password");

        if (saCredential.Length != 2 || saCredential[0] != saSystem[2] || saCredential[1] != saSystem[3])
            return Fail("Invalid user name or password for system " + saSystem[0]);

        sCommand = string.Join(" ", args, iArg, args.Length - iArg);
        if (sCommand == "showsys -d")
        {
            Console.WriteLine("System Name : " + saSystem[0]);
            if (saSystem[1].Length > 0)
                Console.WriteLine("System ID : " + saSystem[1]);
            return 0;
        }
        if (sCommand == "Tpd::rtpd getlic")
        {
            string sList = "";
            foreach (string sLicense in saSystem[4].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string sName = sLicense.Trim();
                if (sName.Contains(" "))
                    sName = "{" + sName + "}";
                sList += (sList.Length == 0 ? "" : " ") + "{" + sName + " " + _EXPIRED_UNIX_TIME + "}";
            }
            Console.WriteLine("{" + sList + "}");
            return 0;
        }

        return Fail("Unknown command: " + sCommand);
    }

    static string[] FindSystem(string sName)
    {
        string sFile = Environment.GetEnvironmentVariable("INFORM_CLI_SYSTEMS");
        if (string.IsNullOrEmpty(sFile) || !File.Exists(sFile))
            return null;

        foreach (string sLine in File.ReadAllLines(sFile))
        {
            string[] saFields = sLine.Split(';');
            if (!sLine.StartsWith("#") && saFields.Length == 5 && string.Compare(saFields[0], sName, true) == 0)
                return saFields;
        }
        return null;
    }

    static int Fail(string sMessage)
    {
        Console.Error.WriteLine(sMessage);
        return 1;
    }
}
