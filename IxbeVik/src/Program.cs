using System;
using System.Windows.Forms;

namespace IxbeVik
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormIxbeVik(new StartupArguments(args)));
        }
    }

    /// <summary>
    /// The command line of IxbeVik: with -autoconfigure a connect goes ahead without the firmware
    /// update and motor support prompts.
    /// </summary>
    public class StartupArguments
    {
        public bool AutoConfigureActuator { get; private set; }

        public StartupArguments(string[] args)
        {
            foreach (string arg in args)
            {
                if (string.Equals(arg, "-autoconfigure", StringComparison.OrdinalIgnoreCase))
                {
                    AutoConfigureActuator = true;
                }
            }
        }
    }
}
