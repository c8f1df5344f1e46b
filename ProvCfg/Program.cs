namespace ProvCfg
{
    /// <summary>
    /// The start of ProvCfg: "ProvCfg InServ [options]" keeps the InServ Storage System
    /// communication setups.
    /// </summary>
    class Program
    {
        public static int Main(string[] args)
        {
            InServSubCmd inServCmd = new InServSubCmd();

            if (args.Length > 0 && string.Compare(args[0], "InServ", true) == 0)
            {
                if (!inServCmd.CheckInputParameters(args))
                    return 1;

                return inServCmd.ProcessRequest(args);
            }

            inServCmd.PrintInServSetupUsage();
            return 1;
        }
    }
}
