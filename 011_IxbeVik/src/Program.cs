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
    /// The command line of IxbeVik: -autoconfigure configures the actuator of the connected drive
    /// without asking.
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
