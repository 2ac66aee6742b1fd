using System.Windows.Forms;
using Fenlenex.Units;
using ACSCommLink;
using System.Xml.Serialization;

namespace IxbeVik
{
    public partial class FormSmartActuatorSetup : Form
    {
        #region Set Text Inter-thread methods
        /// <summary>
        /// Signature for marshalling text updates to the UI thread via Invoke.
        /// </summary>
        private delegate void SetTextCallback(string str);
        #endregion
    }
}
