using System.Windows.Forms;
using Fenlenex.Units;
using ACSCommLink;
using System.Xml.Serialization;

namespace IxbeVik
{
    public partial class FormSmartActuatorSetup : Form
    {
    }
}
