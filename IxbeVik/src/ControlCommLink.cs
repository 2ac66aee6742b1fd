/*
 * A terminal-style control where the user types a line into the rich text box and presses Enter to
 * send it through a shared ACSCommandBase. The reply or failure text is then appended in its own
 * color. Key down sets the typing color to the user color, and key up only sends while that color
 * is current.
 */
using System.Windows.Forms;

using ACSCommLink;

namespace IxbeVik {
    public class ControlCommLink : UserControl {

        System.Drawing.Color _userToDriveColor = System.Drawing.Color.Black;
        System.Drawing.Color _driveToUserColor = System.Drawing.Color.Gray;
        System.Drawing.Color _errorColor = System.Drawing.Color.Red;

        /// <summary>
        /// This one command object, built with a null argument, sends every line entered in the
        /// box.
        /// </summary>
        ACSCommandBase LastCommand = new ACSCommandBase(null);     //Reset Class.

        public System.Drawing.Color UserToDriveColor {
            get { return _userToDriveColor; }
            set { _userToDriveColor = value; }
        }
        public System.Drawing.Color DriveToUserColor {
            get { return _driveToUserColor; }
            set { _driveToUserColor = value; }
        }
        public System.Drawing.Color ErrorColor {
            get { return _errorColor; }
            set { _errorColor = value; }
        }


        public ControlCommLink()
            : base() {
            InitializeComponent();
        }

        protected override void Dispose( bool disposing )
        {
            if ( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.richTextBoxIO = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // richTextBoxIO
            // 
            this.richTextBoxIO.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxIO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxIO.Location = new System.Drawing.Point(0, 0);
            this.richTextBoxIO.Name = "richTextBoxIO";
            this.richTextBoxIO.Size = new System.Drawing.Size(264, 175);
            this.richTextBoxIO.TabIndex = 0;
            this.richTextBoxIO.Text = "";
            this.richTextBoxIO.KeyDown += new System.Windows.Forms.KeyEventHandler(this.richTextBoxIO_KeyDown);
            this.richTextBoxIO.KeyUp += new System.Windows.Forms.KeyEventHandler(this.richTextBoxIO_KeyUp);
            // 
            // ControlCommLink
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.richTextBoxIO);
            this.Name = "ControlCommLink";
            this.Size = new System.Drawing.Size(264, 175);
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.RichTextBox richTextBoxIO;


        private void richTextBoxIO_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
            // After Enter the caret sits on a new empty last line, so the typed command is the
            // second-to-last line. For example, Lines ["ver", ""] sends "ver".
            if (e.KeyCode == Keys.Enter && richTextBoxIO.SelectionColor == UserToDriveColor) {
                ACSCommandResponse CommZResponse = LastCommand.SendCommLinkString( richTextBoxIO.Lines[ richTextBoxIO.Lines.Length - 2] );
                if(CommZResponse.WasSuccessful()) {
                    // The color is set before appending so the appended text takes it.
                    richTextBoxIO.SelectionColor = DriveToUserColor;

                    richTextBoxIO.AppendText( CommZResponse.ResponseValueString() + "\r\n");
                }
                else {
                    richTextBoxIO.SelectionColor = ErrorColor;

                    richTextBoxIO.AppendText( CommZResponse.FailureString() + "\r\n" );
                }
            }
        }

        private void richTextBoxIO_KeyDown(object sender, KeyEventArgs e) {
            // This runs on every key press, so typing after an appended reply is again in the user
            // color.
            richTextBoxIO.SelectionColor = UserToDriveColor;
            // Only keys pressed with exactly Control held are swallowed, and any selection is
            // collapsed.
            if (e.Modifiers == Keys.Control) {
                e.Handled = true;
                richTextBoxIO.SelectionLength = 0;
            }
        }
    }
}
