using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Fenlenex.Application
{
    /// <summary>
    /// The saved positions and sizes of the program's tool windows, one per window class, kept in
    /// the data folder (FormLayouts.txt, one "name x y width height" line each).
    /// </summary>
    public class ApplicationFormLayout
    {
        private static ApplicationFormLayout instance_;
        private readonly Dictionary<string, Rectangle> layouts_ = new Dictionary<string, Rectangle>();
        private readonly Dictionary<string, Size> defaultSizes_ = new Dictionary<string, Size>();
        private bool placing_;

        public static ApplicationFormLayout Instance
        {
            get
            {
                if (instance_ == null)
                {
                    instance_ = new ApplicationFormLayout();
                }
                return instance_;
            }
        }

        private static string LayoutPathname
        {
            get { return IxbeVik.Environment.DataFolderPathname("FormLayouts.txt"); }
        }

        private ApplicationFormLayout()
        {
            if (File.Exists(LayoutPathname))
            {
                foreach (string line in File.ReadAllLines(LayoutPathname))
                {
                    string[] parts = line.Split(' ');
                    int x, y, width, height;
                    if (parts.Length == 5 && int.TryParse(parts[1], out x) && int.TryParse(parts[2], out y)
                        && int.TryParse(parts[3], out width) && int.TryParse(parts[4], out height))
                    {
                        layouts_[parts[0]] = new Rectangle(x, y, width, height);
                    }
                }
            }
        }

        /// <summary>
        /// Puts the window where it was last left, or, with no saved layout, at its default: the
        /// top left corner of the screen in its own size. Its moves and size changes are kept from
        /// then on.
        /// </summary>
        public void UpdateFormLayout(Form form)
        {
            string name = form.GetType().Name;
            if (!defaultSizes_.ContainsKey(name))
            {
                defaultSizes_[name] = form.Size;
            }
            Rectangle layout;
            if (!layouts_.TryGetValue(name, out layout))
            {
                layout = new Rectangle(Screen.PrimaryScreen.WorkingArea.Location, defaultSizes_[name]);
            }
            placing_ = true;
            form.StartPosition = FormStartPosition.Manual;
            form.Bounds = layout;
            placing_ = false;
            form.LocationChanged -= form_LayoutChanged;
            form.LocationChanged += form_LayoutChanged;
            form.SizeChanged -= form_LayoutChanged;
            form.SizeChanged += form_LayoutChanged;
        }

        private void form_LayoutChanged(object sender, System.EventArgs e)
        {
            Form form = (Form)sender;
            if (placing_ || form.WindowState != FormWindowState.Normal)
            {
                return;
            }
            layouts_[form.GetType().Name] = form.Bounds;
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, Rectangle> layout in layouts_)
            {
                lines.Add(string.Format("{0} {1} {2} {3} {4}", layout.Key, layout.Value.X, layout.Value.Y, layout.Value.Width, layout.Value.Height));
            }
            File.WriteAllLines(LayoutPathname, lines);
        }

        /// <summary>
        /// Forgets every saved layout, so each window opens at its default place and size.
        /// </summary>
        public void ResetAllLayouts()
        {
            layouts_.Clear();
            if (File.Exists(LayoutPathname))
            {
                File.Delete(LayoutPathname);
            }
        }
    }
}
