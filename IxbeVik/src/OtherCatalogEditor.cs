/*
 * A form that adds or edits one catalog entry, with a name box above a property grid; subclasses
 * supply the four catalog calls. The item to edit is settled only when the form is shown. If
 * DefineNew is false and the catalog holds ModelName, the stored entry replaces the constructor's
 * item and its name is remembered, so both properties must be set before showing. Save checks the
 * name, clears the old and new names, stores the item and closes with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxbeVik
{
    /// <summary>
    /// The editor behind OtherActuatorEditor, OtherMotorEditor and OtherServoMotorEditor: a name
    /// and the item's settings (a property grid). DefineNew saves a new catalog entry (a copy of
    /// the item given); otherwise the entry named ModelName is edited and saved under the name
    /// shown, in its place. WasCanceled tells whether the user left without saving.
    /// </summary>
    public abstract class OtherCatalogEditor : Form
    {
        private readonly TextBox textBoxName = new TextBox();
        private readonly PropertyGrid propertyGridItem = new PropertyGrid();
        /// <summary>
        /// The object the grid edits and Save stores; when an existing model is opened it becomes
        /// the catalog's own entry.
        /// </summary>
        private object _item;
        /// <summary>
        /// Name the entry had when the form opened; it stays null for a new entry, so Save then
        /// removes nothing under an old name.
        /// </summary>
        private string _editedName;

        protected OtherCatalogEditor(string title, object item)
        {
            _item = item;
            ClientSize = new Size(384, 443);
            Label labelName = new Label();
            labelName.Text = "Model name:";
            labelName.SetBounds(12, 15, 80, 20);
            textBoxName.SetBounds(95, 12, 277, 20);
            propertyGridItem.SetBounds(12, 40, 360, 360);
            propertyGridItem.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Button buttonOK = new Button();
            buttonOK.Text = "Save";
            buttonOK.SetBounds(216, 408, 75, 23);
            buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonOK.Click += buttonOK_Click;
            Button buttonCancel = new Button();
            buttonCancel.Text = "Cancel";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.SetBounds(297, 408, 75, 23);
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            Controls.AddRange(new Control[] { labelName, textBoxName, propertyGridItem, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            StartPosition = FormStartPosition.CenterParent;
            Text = title;
            // Only a completed Save clears this, so leaving by Cancel, Escape or the window's
            // close box reports a cancel.
            WasCanceled = true;
            Shown += (sender, e) =>
            {
                if (!DefineNew && CatalogContains(ModelName))
                {
                    _item = CatalogGet(ModelName);
                    _editedName = ModelName;
                }
                propertyGridItem.SelectedObject = _item;
            };
        }

        public bool DefineNew { get; set; }

        public bool WasCanceled { get; private set; }

        public string ModelName
        {
            // Trimmed, so " M1 " is looked up and saved as "M1", and a name of only spaces counts
            // as empty.
            get { return textBoxName.Text.Trim(); }
            set { textBoxName.Text = value; }
        }

        protected abstract bool CatalogContains(string name);
        protected abstract object CatalogGet(string name);
        protected abstract void CatalogRemove(string name);
        /// <summary>
        /// Adds the item under the name and writes the catalog file.
        /// </summary>
        protected abstract void CatalogSave(string name, object item);

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (ModelName.Length == 0)
            {
                MessageBox.Show("Please enter a model name.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (DefineNew && CatalogContains(ModelName))
            {
                MessageBox.Show(string.Format("A model named {0} exists already.", ModelName), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (_editedName != null)
            {
                // On a rename the old name is removed, so the entry does not stay behind under it
                // beside the new one.
                CatalogRemove(_editedName);
            }
            // Frees the new name in case it is taken, so an edit can overwrite another model of
            // that name; a new definition that clashes was already refused above.
            CatalogRemove(ModelName);
            CatalogSave(ModelName, _item);
            WasCanceled = false;
            DialogResult = DialogResult.OK;
        }
    }
}
