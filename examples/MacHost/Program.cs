using System;
using AppKit;
using ZenleRex.Forms;
using ZenleRex.TaxEngine2021;
using ZenleRexForMac;

namespace MacHost
{
    /// <summary>
    /// What the Mac program's host does: opens a return in the engine (the file given, else a new return), makes
    /// the main window and shows the screens on it as sheets. The stand-in has no screen, so each sheet ends at
    /// once, as if closed.
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            TaxEngineManager ret;
            if (args.Length == 0)
                ret = TaxApplication.NewReturn(true);
            else
            {
                SQLiteDbDriver driver = new SQLiteDbDriver(args[0]);
                driver.Open();
                SchemaVersion.VersionCheck(driver, ProductVersionType.Enterprise);
                UserId user = driver.ListUsers(null)[0];
                ret = TaxApplication.EngineForId(TaxApplication.Load(driver, user));
                TaxApplication.Activate(user.SIN);
            }
            NSWindow main = new NSWindow();

            new Options().ShowModal(main);

            ZenleRexForms fed = new ZenleRexForms(new[]
            {
                new ZenleRexForm(0, "T1", 0, new string[0], "T1 return", "Déclaration T1", false) { loaded = true },
                new ZenleRexForm(1, "T2201", 0, new string[0], "Disability tax credit", "Crédit d'impôt pour personnes handicapées", true)
            });
            bool changed = new TaxForms(fed, new ZenleRexForms(new ZenleRexForm[0])).ShowModal(main);

            Console.WriteLine(ret.ReturnName + ": forms changed " + changed);
            return 0;
        }
    }
}
