/*
 * Builds a fixed-size dialog in code. It shows the running assembly's name in bold 12-point type,
 * its version below that, and an OK button that closes it.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace IxbeVik
{
    /// <summary>
    /// Help > About: the program's name and version, closed with OK.
    /// </summary>
    public class FormAbout : Form
    {
        public FormAbout()
        {
            // The name and version come from the assembly containing this form, so they follow its
            // build settings rather than any text here.
            AssemblyName name = Assembly.GetExecutingAssembly().GetName();
            Label labelProduct = new Label();
            labelProduct.AutoSize = true;
            labelProduct.Font = new Font(Font.FontFamily, 12F, FontStyle.Bold);
            labelProduct.Text = name.Name;
            labelProduct.Location = new Point(12, 12);
            Label labelVersion = new Label();
            labelVersion.AutoSize = true;
            labelVersion.Text = "Version " + name.Version;
            labelVersion.Location = new Point(12, 44);
            Button buttonOK = new Button();
            buttonOK.Text = "OK";
            buttonOK.Location = new Point(197, 76);
            buttonOK.Click += (sender, e) => Close();
            Controls.AddRange(new Control[] { labelProduct, labelVersion, buttonOK });
            // Pressing Enter clicks OK, which closes the dialog.
            AcceptButton = buttonOK;
            ClientSize = new Size(284, 111);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            // Centres the dialog on its owner when it is shown with ShowDialog.
            StartPosition = FormStartPosition.CenterParent;
            Text = "About " + name.Name;
        }
    }
}
