using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace Fenlenex.Application
{
    /// <summary>
    /// The saved positions and sizes of the program's windows, one per window name, kept in the
    /// data folder (FormLayouts.txt, one "name x y width height" line each).
    /// </summary>
    public class ApplicationFormLayout
    {
        private static ApplicationFormLayout instance_;
        private readonly Dictionary<string, Rectangle> layouts_ = new Dictionary<string, Rectangle>();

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
