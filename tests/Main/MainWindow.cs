using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

[assembly: IxbeVik.Tests.Main.MainWindow.Leftovers]

namespace IxbeVik.Tests.Main
{
    /// <summary>
    /// The main window created as Program.Main creates it, shown under Xvfb. Private members are
    /// reached by name; a timer answers each message box the window shows (Mono's MessageBoxForm)
    /// and keeps its text in Messages.
    /// </summary>
    internal sealed class MainWindow : IDisposable
    {
        public readonly FormIxbeVik Form;
        public readonly System.Collections.Generic.List<string> Messages = new System.Collections.Generic.List<string>();
        private readonly Timer _boxes = new Timer { Interval = 100 };
        /// <summary>The button message boxes are answered with; None closes them.</summary>
        public DialogResult Answer = DialogResult.None;

        /// <summary>The windows not yet disposed.</summary>
        private static readonly System.Collections.Generic.List<MainWindow> Live = new System.Collections.Generic.List<MainWindow>();

        public MainWindow(params string[] args)
        {
            Live.Add(this);
            _boxes.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    Messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    if (Answer == DialogResult.None)
                        box.Close();
                    else
                        box.DialogResult = Answer;
                }
            };
            _boxes.Start();
            Form = new FormIxbeVik(new StartupArguments(args));
            // The program's folder (catalogs, rule set) is where the tests are built, not the runner's.
            Environment.ApplicationFolder = System.IO.Path.GetDirectoryName(typeof(MainWindow).Assembly.Location);
            Form.Show();
            Application.DoEvents();
        }

        public T Get<T>(string name)
        {
            return (T)Field(name).GetValue(Form);
        }

        public void Set(string name, object value)
        {
            Field(name).SetValue(Form, value);
        }

        public object Call(string method, params object[] args)
        {
            return typeof(FormIxbeVik).GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                .First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(Form, args);
        }

        /// <summary>Lets the window's timers and queued events run for the given time.</summary>
        public void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        private static FieldInfo Field(string name)
        {
            return typeof(FormIxbeVik).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
        }

        public void Dispose()
        {
            if (!Live.Remove(this))
                return;
            _boxes.Dispose();
            if (Form != null)
            {
                Form.Close();
                Form.Dispose();
                // Closing calls Application.Exit, whose quit message would end the next modal loop
                // (the next message box) at once; the program ends there, a test goes on.
                Application.DoEvents();
            }
            Unsubscribe(ACSCommLink.ACSCommAPI.Instance, Fenlenex.Units.UserUnits.Instance, Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.MotionManager,
                Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer, Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration);
        }

        /// <summary>
        /// The program's one window keeps its handlers on the singletons' events for the whole run;
        /// a test's window and its tool windows leave them, so the next test's events reach only
        /// the next window.
        /// </summary>
        private static void Unsubscribe(params object[] sources)
        {
            foreach (object source in sources)
            {
                foreach (FieldInfo field in source.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(f => typeof(Delegate).IsAssignableFrom(f.FieldType)))
                {
                    Delegate handlers = (Delegate)field.GetValue(source);
                    if (handlers != null)
                        field.SetValue(source, Delegate.Combine(handlers.GetInvocationList().Where(h => !(h.Target is Control || h.Target is Fenlenex.ACSModel.SoftScope.ScopeManager)).ToArray()));
                }
            }
        }

        /// <summary>
        /// Around every test of the run. Before: a dialog nobody answers (a message box the
        /// program or model shows where no test expects one) is closed after 20 s, its text
        /// written out, so the test fails instead of the run hanging. After: a window a failed
        /// test left open is disposed (its timer would answer the next tests' message boxes), so
        /// is any tool window left open; both links are closed with the serial link current again,
        /// the assembly (drive, motion manager, simulated and monitor-only flags) starts anew and
        /// the stand-in drive goes back to its start-up values, so the next test starts as the
        /// program does, on a drive just switched on.
        /// </summary>
        [AttributeUsage(AttributeTargets.Assembly)]
        internal sealed class LeftoversAttribute : Xunit.Sdk.BeforeAfterTestAttribute
        {
            private static Timer unanswered;
            private static readonly System.Collections.Generic.Dictionary<Form, DateTime> Shown = new System.Collections.Generic.Dictionary<Form, DateTime>();

            /// <summary>
            /// Before the first test class is made (a test class may point the data folder at its
            /// own): the data folders are there and the links open their logs in them, as at the
            /// program's start.
            /// </summary>
            static LeftoversAttribute()
            {
                Environment.CreateDataFolders();
                ACSCommLink.ACSLinkManager.Instance.RS232Link();
                ACSCommLink.ACSLinkManager.Instance.EthernetUDPLink();
            }

            public override void Before(MethodInfo methodUnderTest)
            {
                if (unanswered != null)
                    return;
                unanswered = new Timer { Interval = 1000 };
                unanswered.Tick += (s, e) =>
                {
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        if (!Shown.ContainsKey(dialog))
                            Shown[dialog] = DateTime.Now;
                        else if (DateTime.Now - Shown[dialog] > TimeSpan.FromSeconds(20))
                        {
                            Console.WriteLine("Closed a dialog nobody answered in 20 s: {0} \"{1}\"", dialog.GetType().Name,
                                dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(dialog) ?? dialog.Text);
                            dialog.DialogResult = DialogResult.Cancel;
                        }
                    }
                    foreach (Form gone in Shown.Keys.Where(f => !f.Modal || f.IsDisposed).ToList())
                        Shown.Remove(gone);
                };
                unanswered.Start();
            }

            public override void After(MethodInfo methodUnderTest)
            {
                foreach (MainWindow window in Live.ToList())
                    window.Dispose();
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    form.Dispose();
                // A closed scope's manager stays subscribed (until it is collected) and would
                // take the next test's samples too.
                Unsubscribe(ACSCommLink.ACSCommAPI.Instance);
                ACSCommLink.ACSLinkManager.Instance.RS232Link().Disconnect();
                ACSCommLink.ACSLinkManager.Instance.EthernetUDPLink().Disconnect();
                ACSCommLink.ACSLinkManager.Instance.CurrentLinkType = ACSCommLink.ACSLinkManager.LinkSelectionType.RS232;
                Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.isSimulated = Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.monitorOnly = false;
                Fenlenex.ACSModel.DriveActuatorMotorAssembly.nullifyInstance();
                StandIn.Reset();
            }
        }
    }
}
