/*
 * Gives typed access to the program's embedded bitmaps. Each property asks one shared
 * ResourceManager for the object stored under its own name and casts it to Bitmap, using the
 * culture held in Culture. The manager is built on first use from this assembly's resources under
 * the base name IxbeVik.Properties.Resources and is reused afterwards. Culture stays null until
 * set, and a null culture makes each lookup follow the current UI culture.
 */
namespace IxbeVik.Properties
{
    /// <summary>
    /// The program's images (Resources.resx; blank placeholders).
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("IxbeVik.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// Setting this changes which culture every later getter below asks for; it does not touch
        /// bitmaps already returned.
        /// </summary>
        internal static System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap ACS_Servo
        {
            // Every getter does the same: a fresh lookup on each read. A name missing from the
            // resources gives null, which the cast passes through, while a resource of another
            // type makes the cast throw InvalidCastException.
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ACS_Servo", resourceCulture); }
        }

        internal static System.Drawing.Bitmap ACS_Stepper
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ACS_Stepper", resourceCulture); }
        }

        internal static System.Drawing.Bitmap ACSI_Motor_Control
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ACSI_Motor_Control", resourceCulture); }
        }

        internal static System.Drawing.Bitmap AdvanceDiag
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("AdvanceDiag", resourceCulture); }
        }

        internal static System.Drawing.Bitmap ConnectedERD16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ConnectedERD16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap ControlLoop_ACS_Servo
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ControlLoop_ACS_Servo", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Copy16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Copy16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap CurrentLoop_ACS_Servo
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("CurrentLoop_ACS_Servo", resourceCulture); }
        }

        internal static System.Drawing.Bitmap deleteDoc16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("deleteDoc16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap down_green
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("down_green", resourceCulture); }
        }

        internal static System.Drawing.Bitmap eco_leaf_16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("eco_leaf_16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap emblem_question_red
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("emblem_question_red", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Floppy16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Floppy16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap move16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("move16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap MoveTo22_32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("MoveTo22_32", resourceCulture); }
        }

        internal static System.Drawing.Bitmap OpenFile16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("OpenFile16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap oscilliscopeWaveIcon16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("oscilliscopeWaveIcon16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap play2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("play2", resourceCulture); }
        }

        internal static System.Drawing.Bitmap PositionLoop_ACS_Servo
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("PositionLoop_ACS_Servo", resourceCulture); }
        }

        internal static System.Drawing.Bitmap RefreshFromRAM16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("RefreshFromRAM16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap restoreDrive16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("restoreDrive16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap runner
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("runner", resourceCulture); }
        }

        internal static System.Drawing.Bitmap sStop16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("sStop16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap stopRED
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("stopRED", resourceCulture); }
        }

        internal static System.Drawing.Bitmap UnconnectedERD16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("UnconnectedERD16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap up_green
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("up_green", resourceCulture); }
        }

        internal static System.Drawing.Bitmap VelocityLoop_ACS_Servo
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("VelocityLoop_ACS_Servo", resourceCulture); }
        }

        internal static System.Drawing.Bitmap WriteChangestoDrive16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("WriteChangestoDrive16", resourceCulture); }
        }
    }
}
