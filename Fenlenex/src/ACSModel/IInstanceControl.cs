/*
 * Contract for an object that raises InstanceTaken and handles form closing.
 */
using System;
using System.Windows.Forms;

namespace Fenlenex.ACSModel
{
    public interface IInstanceControl
    {
        event EventHandler InstanceTaken;
        void OnClosing(Object sender, FormClosingEventArgs e);
    }
}
