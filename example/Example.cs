// Example: shows the InServ connection dialog as RMInstaller does (InServInfoFormEncrypted, or
// InServInfoForm when given any argument), then prints the dialog's result and, on OK, what
// RMInstaller would store from it.
using System;
using System.Windows.Forms;
using RMCustomDll;

class Example
{
    [STAThread]
    static void Main(string[] args)
    {
        string sInServName, sInServSystemID;
        bool bUseSSL;
        DialogResult result;

        if (args.Length > 0)
        {
            using (InServInfoForm form = new InServInfoForm())
            {
                result = form.ShowDialog();
                sInServName = form.sInServName;
                bUseSSL = form.bUseSSL;
                sInServSystemID = form.sInServSystemIDString;
            }
        }
        else
        {
            using (InServInfoFormEncrypted form = new InServInfoFormEncrypted())
            {
                result = form.ShowDialog();
                sInServName = form.sInServName;
                bUseSSL = form.bUseSSL;
                sInServSystemID = form.sInServSystemIDString;
            }
        }

        Console.WriteLine("Dialog result: " + result);
        if (result == DialogResult.OK)
        {
            Console.WriteLine("InServName: " + sInServName);
            Console.WriteLine("EnableSSL: " + (bUseSSL ? 1 : 0));
            Console.WriteLine("InServID: " + sInServSystemID);
        }
    }
}
