/*
 * Fills the form's eight digital-input and four digital-output combo boxes with a default function
 * layout. The layout depends on the drive's mode-select type and on whether the drive rules report
 * eight-input support. One method does all the work: it reads the mode from the shared drive
 * assembly singleton, walks an if/else-if chain of mode values, and inside most modes picks one of
 * two fixed layouts by the support flag. Each layout passes every one of the twelve controls to
 * the form's input or output update helper. Nothing is returned; the result is the state of the
 * combo boxes.
 */
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using Fenlenex.ACSModel;

using TFUTCommon;


using ACSCommLink;
using static ACSCommLink.ACSCommAPI;

using CustomControls;


namespace IxbeVik 
{
	public partial class FormIxbeVik : Form 
	{		
		/// <summary>
		/// Sets all twelve configurable I/O combo boxes to defaults. Every branch of the chain,
		/// including the final fallback, makes exactly eight input calls and four output calls, so
		/// after any call each control reflects only the current mode. The mode is read again
		/// through the singleton chain for each comparison. If a mode or a control is added, each
		/// branch needs the matching calls, otherwise some combo boxes would not be set by that
		/// branch.
		/// </summary>
		private void setDefaultIOControls()
		{
			// The first matching test decides the layout, and a mode value not named in any test
			// falls through to the final else. ClassicRC assigns only Enable among the inputs,
			// plus the fault and motion-complete relays on the outputs.
			if(Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.ModeSelectType == ACSCommAPI.ModeSelectType.ClassicRC)
			{
				// Only Support.Yes selects the first layout; any other value of
				// DigitalInputEightSupport takes the else branch. With eight-input support the
				// assigned input functions start at input 5 and inputs 1–4 stay None here. Output
				// 3 gets OutputC, which no layout for a non-Yes support value assigns.
				if(Fenlenex.ACSModel.DriveRuleSet.Instance.DigitalInputEightSupport == DriveRuleSet.Support.Yes)
				{
					updateConfigurableInputControl(comboBoxInput1, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput2, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput3, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput4, DigitalInputConfiguration.None);
					// Enable on input 5 is the single assigned input in this layout; inputs 6–8
					// are set to None explicitly rather than left as they were.
					updateConfigurableInputControl(comboBoxInput5, DigitalInputConfiguration.Enable);
					updateConfigurableInputControl(comboBoxInput6, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput7, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput8, DigitalInputConfiguration.None);
					// Output 1 FaultRelay and output 2 MotionCompleteRelay recur in every branch
					// except AnalogPosition, Ethernet (which uses NetworkFaultRelay on output 1),
					// Undefined and the fallback. Output 4 is None in every branch of the method.
					updateConfigurableOutputControl(comboBoxOutput1, DigitalOutputConfiguration.FaultRelay);
					updateConfigurableOutputControl(comboBoxOutput2, DigitalOutputConfiguration.MotionCompleteRelay);
					updateConfigurableOutputControl(comboBoxOutput3, DigitalOutputConfiguration.OutputC);
					updateConfigurableOutputControl(comboBoxOutput4, DigitalOutputConfiguration.None);
				}
				else
				{
					// Without eight-input support the same Enable function moves to input 1, and
					// inputs 2–8 stay None. Example: ClassicRC with Support.Yes puts Enable on
					// input 5, and with any other value it puts Enable on input 1.
					updateConfigurableInputControl(comboBoxInput1, DigitalInputConfiguration.Enable);
					updateConfigurableInputControl(comboBoxInput2, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput3, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput4, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput5, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput6, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput7, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput8, DigitalInputConfiguration.None);
					updateConfigurableOutputControl(comboBoxOutput1, DigitalOutputConfiguration.FaultRelay);
					updateConfigurableOutputControl(comboBoxOutput2, DigitalOutputConfiguration.MotionCompleteRelay);
					// Output 3 is None here, while the layout above gives it OutputC; this
					// difference between the two support layouts holds for every mode that tests
					// the flag.
					updateConfigurableOutputControl(comboBoxOutput3, DigitalOutputConfiguration.None);
					updateConfigurableOutputControl(comboBoxOutput4, DigitalOutputConfiguration.None);
				}
			}
			else if((Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.ModeSelectType == ACSCommAPI.ModeSelectType.SingleSpeed25) ||
					(Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.ModeSelectType == ACSCommAPI.ModeSelectType.SingleSpeed37))
			{
				// SingleSpeed25 and SingleSpeed37 share this branch through the || test, so both
				// always get identical defaults. Compared with ClassicRC they add JogIn next to
				// Enable: on input 6 with support, on input 2 without.
				if(Fenlenex.ACSModel.DriveRuleSet.Instance.DigitalInputEightSupport == DriveRuleSet.Support.Yes)
				{
					updateConfigurableInputControl(comboBoxInput1, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput2, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput3, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput4, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput5, DigitalInputConfiguration.Enable);
					// JogIn sits on the input directly after Enable in both single-speed layouts:
					// inputs 5 and 6 here, and inputs 1 and 2 in the else branch.
					updateConfigurableInputControl(comboBoxInput6, DigitalInputConfiguration.JogIn);
					updateConfigurableInputControl(comboBoxInput7, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput8, DigitalInputConfiguration.None);
					updateConfigurableOutputControl(comboBoxOutput1, DigitalOutputConfiguration.FaultRelay);
					updateConfigurableOutputControl(comboBoxOutput2, DigitalOutputConfiguration.MotionCompleteRelay);
					updateConfigurableOutputControl(comboBoxOutput3, DigitalOutputConfiguration.OutputC);
					updateConfigurableOutputControl(comboBoxOutput4, DigitalOutputConfiguration.None);
				}
				else
				{
					// Traced for SingleSpeed37 without support: Enable on input 1, JogIn on input
					// 2, inputs 3–8 None, FaultRelay and MotionCompleteRelay on outputs 1 and 2,
					// outputs 3 and 4 None.
					updateConfigurableInputControl(comboBoxInput1, DigitalInputConfiguration.Enable);
					updateConfigurableInputControl(comboBoxInput2, DigitalInputConfiguration.JogIn);
					updateConfigurableInputControl(comboBoxInput3, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput4, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput5, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput6, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput7, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput8, DigitalInputConfiguration.None);
					updateConfigurableOutputControl(comboBoxOutput1, DigitalOutputConfiguration.FaultRelay);
					updateConfigurableOutputControl(comboBoxOutput2, DigitalOutputConfiguration.MotionCompleteRelay);
					updateConfigurableOutputControl(comboBoxOutput3, DigitalOutputConfiguration.None);
					updateConfigurableOutputControl(comboBoxOutput4, DigitalOutputConfiguration.None);
				}
			}
			else if(Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.ModeSelectType == ACSCommAPI.ModeSelectType.DualSpeed25)
			{
				// DualSpeed25 extends the single-speed layout with JogHighLow on the next input.
				// With support that gives Enable on 5, JogIn on 6 and JogHighLow on 7; without
				// support it gives Enable on 1, JogIn on 2 and JogHighLow on 3. Only DualSpeed25
				// is matched here.
				if(Fenlenex.ACSModel.DriveRuleSet.Instance.DigitalInputEightSupport == DriveRuleSet.Support.Yes)
				{
					updateConfigurableInputControl(comboBoxInput1, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput2, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput3, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput4, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput5, DigitalInputConfiguration.Enable);
					updateConfigurableInputControl(comboBoxInput6, DigitalInputConfiguration.JogIn);
					updateConfigurableInputControl(comboBoxInput7, DigitalInputConfiguration.JogHighLow);
					updateConfigurableInputControl(comboBoxInput8, DigitalInputConfiguration.None);
					updateConfigurableOutputControl(comboBoxOutput1, DigitalOutputConfiguration.FaultRelay);
					updateConfigurableOutputControl(comboBoxOutput2, DigitalOutputConfiguration.MotionCompleteRelay);
					updateConfigurableOutputControl(comboBoxOutput3, DigitalOutputConfiguration.OutputC);
					updateConfigurableOutputControl(comboBoxOutput4, DigitalOutputConfiguration.None);
				}
				else
				{
					// The three assigned inputs are packed onto inputs 1–3, and inputs 4–8 are set
					// to None.
					updateConfigurableInputControl(comboBoxInput1, DigitalInputConfiguration.Enable);
					updateConfigurableInputControl(comboBoxInput2, DigitalInputConfiguration.JogIn);
					updateConfigurableInputControl(comboBoxInput3, DigitalInputConfiguration.JogHighLow);
					updateConfigurableInputControl(comboBoxInput4, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput5, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput6, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput7, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput8, DigitalInputConfiguration.None);
					updateConfigurableOutputControl(comboBoxOutput1, DigitalOutputConfiguration.FaultRelay);
					updateConfigurableOutputControl(comboBoxOutput2, DigitalOutputConfiguration.MotionCompleteRelay);
					updateConfigurableOutputControl(comboBoxOutput3, DigitalOutputConfiguration.None);
					updateConfigurableOutputControl(comboBoxOutput4, DigitalOutputConfiguration.None);
				}
			}
			else if(Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.ModeSelectType == ACSCommAPI.ModeSelectType.DigitalIO4)
			{
				// DigitalIO4 is the first mode in the chain to put Home, JogOut, StartMotion and
				// ResetFaultInput on inputs 1–4 when eight-input support is present. Enable and
				// JogIn then follow on inputs 5 and 6.
				if(Fenlenex.ACSModel.DriveRuleSet.Instance.DigitalInputEightSupport == DriveRuleSet.Support.Yes)
				{
					updateConfigurableInputControl(comboBoxInput1, DigitalInputConfiguration.Home);
					updateConfigurableInputControl(comboBoxInput2, DigitalInputConfiguration.JogOut);
					updateConfigurableInputControl(comboBoxInput3, DigitalInputConfiguration.StartMotion);
					updateConfigurableInputControl(comboBoxInput4, DigitalInputConfiguration.ResetFaultInput);
					updateConfigurableInputControl(comboBoxInput5, DigitalInputConfiguration.Enable);
					updateConfigurableInputControl(comboBoxInput6, DigitalInputConfiguration.JogIn);
					updateConfigurableInputControl(comboBoxInput7, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput8, DigitalInputConfiguration.None);
					updateConfigurableOutputControl(comboBoxOutput1, DigitalOutputConfiguration.FaultRelay);
					updateConfigurableOutputControl(comboBoxOutput2, DigitalOutputConfiguration.MotionCompleteRelay);
					updateConfigurableOutputControl(comboBoxOutput3, DigitalOutputConfiguration.OutputC);
					updateConfigurableOutputControl(comboBoxOutput4, DigitalOutputConfiguration.None);
				}
				else
				{
					// Without support only four functions are placed: Home and JogOut keep inputs
					// 1 and 2, Enable takes input 3 and JogIn takes input 4. As a result
					// StartMotion and ResetFaultInput are not assigned in this layout.
					updateConfigurableInputControl(comboBoxInput1, DigitalInputConfiguration.Home);
					updateConfigurableInputControl(comboBoxInput2, DigitalInputConfiguration.JogOut);
					updateConfigurableInputControl(comboBoxInput3, DigitalInputConfiguration.Enable);
					updateConfigurableInputControl(comboBoxInput4, DigitalInputConfiguration.JogIn);
					updateConfigurableInputControl(comboBoxInput5, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput6, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput7, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput8, DigitalInputConfiguration.None);
					updateConfigurableOutputControl(comboBoxOutput1, DigitalOutputConfiguration.FaultRelay);
					updateConfigurableOutputControl(comboBoxOutput2, DigitalOutputConfiguration.MotionCompleteRelay);
					updateConfigurableOutputControl(comboBoxOutput3, DigitalOutputConfiguration.None);
					updateConfigurableOutputControl(comboBoxOutput4, DigitalOutputConfiguration.None);
				}
			}
			else if(Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.ModeSelectType == ACSCommAPI.ModeSelectType.DigitalIO8)
			{
				// DigitalIO8 with support equals the DigitalIO4 layout plus JogHighLow on input 7.
				// Its layout without support, in the else branch, is the same as DigitalIO4's.
				if(Fenlenex.ACSModel.DriveRuleSet.Instance.DigitalInputEightSupport == DriveRuleSet.Support.Yes)
				{
					updateConfigurableInputControl(comboBoxInput1, DigitalInputConfiguration.Home);
					updateConfigurableInputControl(comboBoxInput2, DigitalInputConfiguration.JogOut);
					updateConfigurableInputControl(comboBoxInput3, DigitalInputConfiguration.StartMotion);
					updateConfigurableInputControl(comboBoxInput4, DigitalInputConfiguration.ResetFaultInput);
					updateConfigurableInputControl(comboBoxInput5, DigitalInputConfiguration.Enable);
					updateConfigurableInputControl(comboBoxInput6, DigitalInputConfiguration.JogIn);
					updateConfigurableInputControl(comboBoxInput7, DigitalInputConfiguration.JogHighLow);
					updateConfigurableInputControl(comboBoxInput8, DigitalInputConfiguration.None);
					updateConfigurableOutputControl(comboBoxOutput1, DigitalOutputConfiguration.FaultRelay);
					updateConfigurableOutputControl(comboBoxOutput2, DigitalOutputConfiguration.MotionCompleteRelay);
					updateConfigurableOutputControl(comboBoxOutput3, DigitalOutputConfiguration.OutputC);
					updateConfigurableOutputControl(comboBoxOutput4, DigitalOutputConfiguration.None);
				}
				else
				{
					// This layout is identical to DigitalIO4's layout without support, so the two
					// modes differ only when Support.Yes is reported.
					updateConfigurableInputControl(comboBoxInput1, DigitalInputConfiguration.Home);
					updateConfigurableInputControl(comboBoxInput2, DigitalInputConfiguration.JogOut);
					updateConfigurableInputControl(comboBoxInput3, DigitalInputConfiguration.Enable);
					updateConfigurableInputControl(comboBoxInput4, DigitalInputConfiguration.JogIn);
					updateConfigurableInputControl(comboBoxInput5, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput6, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput7, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput8, DigitalInputConfiguration.None);
					updateConfigurableOutputControl(comboBoxOutput1, DigitalOutputConfiguration.FaultRelay);
					updateConfigurableOutputControl(comboBoxOutput2, DigitalOutputConfiguration.MotionCompleteRelay);
					updateConfigurableOutputControl(comboBoxOutput3, DigitalOutputConfiguration.None);
					updateConfigurableOutputControl(comboBoxOutput4, DigitalOutputConfiguration.None);
				}
			}
			else if(Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.ModeSelectType == ACSCommAPI.ModeSelectType.DigitalIO16)
			{
				// DigitalIO16 with support fills all eight inputs, adding StopMotion on input 8.
				// Apart from Ethernet with support, this is the only place where input 8 gets a
				// function other than None.
				if(Fenlenex.ACSModel.DriveRuleSet.Instance.DigitalInputEightSupport == DriveRuleSet.Support.Yes)
				{
					updateConfigurableInputControl(comboBoxInput1, DigitalInputConfiguration.Home);
					updateConfigurableInputControl(comboBoxInput2, DigitalInputConfiguration.JogOut);
					updateConfigurableInputControl(comboBoxInput3, DigitalInputConfiguration.StartMotion);
					updateConfigurableInputControl(comboBoxInput4, DigitalInputConfiguration.ResetFaultInput);
					updateConfigurableInputControl(comboBoxInput5, DigitalInputConfiguration.Enable);
					updateConfigurableInputControl(comboBoxInput6, DigitalInputConfiguration.JogIn);
					updateConfigurableInputControl(comboBoxInput7, DigitalInputConfiguration.JogHighLow);
					updateConfigurableInputControl(comboBoxInput8, DigitalInputConfiguration.StopMotion);
					updateConfigurableOutputControl(comboBoxOutput1, DigitalOutputConfiguration.FaultRelay);
					updateConfigurableOutputControl(comboBoxOutput2, DigitalOutputConfiguration.MotionCompleteRelay);
					updateConfigurableOutputControl(comboBoxOutput3, DigitalOutputConfiguration.OutputC);
					updateConfigurableOutputControl(comboBoxOutput4, DigitalOutputConfiguration.None);
				}
				else
				{
					// Same layout as DigitalIO4 and DigitalIO8 without support. The three
					// DigitalIO modes only diverge in the eight-input layouts: DigitalIO4 leaves
					// inputs 7 and 8 None, DigitalIO8 adds JogHighLow on 7, and DigitalIO16 also
					// adds StopMotion on 8.
					updateConfigurableInputControl(comboBoxInput1, DigitalInputConfiguration.Home);
					updateConfigurableInputControl(comboBoxInput2, DigitalInputConfiguration.JogOut);
					updateConfigurableInputControl(comboBoxInput3, DigitalInputConfiguration.Enable);
					updateConfigurableInputControl(comboBoxInput4, DigitalInputConfiguration.JogIn);
					updateConfigurableInputControl(comboBoxInput5, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput6, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput7, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput8, DigitalInputConfiguration.None);
					updateConfigurableOutputControl(comboBoxOutput1, DigitalOutputConfiguration.FaultRelay);
					updateConfigurableOutputControl(comboBoxOutput2, DigitalOutputConfiguration.MotionCompleteRelay);
					updateConfigurableOutputControl(comboBoxOutput3, DigitalOutputConfiguration.None);
					updateConfigurableOutputControl(comboBoxOutput4, DigitalOutputConfiguration.None);
				}
			}
			else if(Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.ModeSelectType == ACSCommAPI.ModeSelectType.AnalogPosition)
			{
				// Both branches of AnalogPosition set all twelve controls to None, so whatever the
				// support flag, the result matches Undefined and the fallback.
				if(Fenlenex.ACSModel.DriveRuleSet.Instance.DigitalInputEightSupport == DriveRuleSet.Support.Yes)
				{
					updateConfigurableInputControl(comboBoxInput1, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput2, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput3, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput4, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput5, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput6, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput7, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput8, DigitalInputConfiguration.None);
					updateConfigurableOutputControl(comboBoxOutput1, DigitalOutputConfiguration.None);
					updateConfigurableOutputControl(comboBoxOutput2, DigitalOutputConfiguration.None);
					updateConfigurableOutputControl(comboBoxOutput3, DigitalOutputConfiguration.None);
					updateConfigurableOutputControl(comboBoxOutput4, DigitalOutputConfiguration.None);
				}
				else
				{
					updateConfigurableInputControl(comboBoxInput1, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput2, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput3, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput4, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput5, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput6, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput7, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput8, DigitalInputConfiguration.None);
					updateConfigurableOutputControl(comboBoxOutput1, DigitalOutputConfiguration.None);
					updateConfigurableOutputControl(comboBoxOutput2, DigitalOutputConfiguration.None);
					updateConfigurableOutputControl(comboBoxOutput3, DigitalOutputConfiguration.None);
					updateConfigurableOutputControl(comboBoxOutput4, DigitalOutputConfiguration.None);
				}
			}
			else if((Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.ModeSelectType == ACSCommAPI.ModeSelectType.Analog2) ||
					(Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.ModeSelectType == ACSCommAPI.ModeSelectType.Analog3))
			{
				// Analog2 and Analog3 share this branch. Both layouts put Home, JogOut,
				// StartMotion and ResetFaultInput on inputs 1–4 and leave inputs 5–8 None, and
				// neither layout assigns Enable or JogIn.
				if(Fenlenex.ACSModel.DriveRuleSet.Instance.DigitalInputEightSupport == DriveRuleSet.Support.Yes)
				{
					updateConfigurableInputControl(comboBoxInput1, DigitalInputConfiguration.Home);
					updateConfigurableInputControl(comboBoxInput2, DigitalInputConfiguration.JogOut);
					updateConfigurableInputControl(comboBoxInput3, DigitalInputConfiguration.StartMotion);
					updateConfigurableInputControl(comboBoxInput4, DigitalInputConfiguration.ResetFaultInput);
					updateConfigurableInputControl(comboBoxInput5, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput6, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput7, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput8, DigitalInputConfiguration.None);
					updateConfigurableOutputControl(comboBoxOutput1, DigitalOutputConfiguration.FaultRelay);
					updateConfigurableOutputControl(comboBoxOutput2, DigitalOutputConfiguration.MotionCompleteRelay);
					// OutputC on output 3 is the only difference between the two Analog2/Analog3
					// layouts; all twelve calls otherwise pass the same values.
					updateConfigurableOutputControl(comboBoxOutput3, DigitalOutputConfiguration.OutputC);
					updateConfigurableOutputControl(comboBoxOutput4, DigitalOutputConfiguration.None);
				}
				else
				{
					// Without support the inputs keep the same four functions as above. Unlike the
					// DigitalIO modes, Enable does not move down to a low input.
					updateConfigurableInputControl(comboBoxInput1, DigitalInputConfiguration.Home);
					updateConfigurableInputControl(comboBoxInput2, DigitalInputConfiguration.JogOut);
					updateConfigurableInputControl(comboBoxInput3, DigitalInputConfiguration.StartMotion);
					updateConfigurableInputControl(comboBoxInput4, DigitalInputConfiguration.ResetFaultInput);
					updateConfigurableInputControl(comboBoxInput5, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput6, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput7, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput8, DigitalInputConfiguration.None);
					updateConfigurableOutputControl(comboBoxOutput1, DigitalOutputConfiguration.FaultRelay);
					updateConfigurableOutputControl(comboBoxOutput2, DigitalOutputConfiguration.MotionCompleteRelay);
					updateConfigurableOutputControl(comboBoxOutput3, DigitalOutputConfiguration.None);
					updateConfigurableOutputControl(comboBoxOutput4, DigitalOutputConfiguration.None);
				}
			}
			else if(Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.ModeSelectType == ACSCommAPI.ModeSelectType.Ethernet)
			{
				// Ethernet with support fills all eight inputs in the same order as DigitalIO16:
				// Home, JogOut, StartMotion, ResetFaultInput, Enable, JogIn, JogHighLow and
				// StopMotion.
				if(Fenlenex.ACSModel.DriveRuleSet.Instance.DigitalInputEightSupport == DriveRuleSet.Support.Yes)
				{
					updateConfigurableInputControl(comboBoxInput1, DigitalInputConfiguration.Home);
					updateConfigurableInputControl(comboBoxInput2, DigitalInputConfiguration.JogOut);
					updateConfigurableInputControl(comboBoxInput3, DigitalInputConfiguration.StartMotion);
					updateConfigurableInputControl(comboBoxInput4, DigitalInputConfiguration.ResetFaultInput);
					updateConfigurableInputControl(comboBoxInput5, DigitalInputConfiguration.Enable);
					updateConfigurableInputControl(comboBoxInput6, DigitalInputConfiguration.JogIn);
					updateConfigurableInputControl(comboBoxInput7, DigitalInputConfiguration.JogHighLow);
					updateConfigurableInputControl(comboBoxInput8, DigitalInputConfiguration.StopMotion);
					// Ethernet is the only mode that puts NetworkFaultRelay rather than FaultRelay
					// on output 1, in both of its layouts.
					updateConfigurableOutputControl(comboBoxOutput1, DigitalOutputConfiguration.NetworkFaultRelay);
					updateConfigurableOutputControl(comboBoxOutput2, DigitalOutputConfiguration.MotionCompleteRelay);
					updateConfigurableOutputControl(comboBoxOutput3, DigitalOutputConfiguration.OutputC);
					updateConfigurableOutputControl(comboBoxOutput4, DigitalOutputConfiguration.None);
				}
				else
				{
					// Without support Ethernet keeps the four functions on inputs 1–4 and, like
					// Analog2 and Analog3, assigns no Enable or JogIn. Output 1 stays
					// NetworkFaultRelay and output 3 becomes None.
					updateConfigurableInputControl(comboBoxInput1, DigitalInputConfiguration.Home);
					updateConfigurableInputControl(comboBoxInput2, DigitalInputConfiguration.JogOut);
					updateConfigurableInputControl(comboBoxInput3, DigitalInputConfiguration.StartMotion);
					updateConfigurableInputControl(comboBoxInput4, DigitalInputConfiguration.ResetFaultInput);
					updateConfigurableInputControl(comboBoxInput5, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput6, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput7, DigitalInputConfiguration.None);
					updateConfigurableInputControl(comboBoxInput8, DigitalInputConfiguration.None);
					updateConfigurableOutputControl(comboBoxOutput1, DigitalOutputConfiguration.NetworkFaultRelay);
					updateConfigurableOutputControl(comboBoxOutput2, DigitalOutputConfiguration.MotionCompleteRelay);
					updateConfigurableOutputControl(comboBoxOutput3, DigitalOutputConfiguration.None);
					updateConfigurableOutputControl(comboBoxOutput4, DigitalOutputConfiguration.None);
				}
			}
			else if(Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.ModeSelectType == ACSCommAPI.ModeSelectType.Undefined)
			{
				// Undefined does not test the support flag and sets all twelve controls to None.
				updateConfigurableInputControl(comboBoxInput1, DigitalInputConfiguration.None);
				updateConfigurableInputControl(comboBoxInput2, DigitalInputConfiguration.None);
				updateConfigurableInputControl(comboBoxInput3, DigitalInputConfiguration.None);
				updateConfigurableInputControl(comboBoxInput4, DigitalInputConfiguration.None);
				updateConfigurableInputControl(comboBoxInput5, DigitalInputConfiguration.None);
				updateConfigurableInputControl(comboBoxInput6, DigitalInputConfiguration.None);
				updateConfigurableInputControl(comboBoxInput7, DigitalInputConfiguration.None);
				updateConfigurableInputControl(comboBoxInput8, DigitalInputConfiguration.None);
				// All four outputs are cleared as well, including the relays that most other modes
				// assign.
				updateConfigurableOutputControl(comboBoxOutput1, DigitalOutputConfiguration.None);
				updateConfigurableOutputControl(comboBoxOutput2, DigitalOutputConfiguration.None);
				updateConfigurableOutputControl(comboBoxOutput3, DigitalOutputConfiguration.None);
				updateConfigurableOutputControl(comboBoxOutput4, DigitalOutputConfiguration.None);
			}
			else
			{
				// Fallback for any mode value not matched above. It sets all twelve controls to
				// None, exactly as Undefined does, so any other mode value shows every input and
				// output as None until a branch for it is written.
				updateConfigurableInputControl(comboBoxInput1, DigitalInputConfiguration.None);
				updateConfigurableInputControl(comboBoxInput2, DigitalInputConfiguration.None);
				updateConfigurableInputControl(comboBoxInput3, DigitalInputConfiguration.None);
				updateConfigurableInputControl(comboBoxInput4, DigitalInputConfiguration.None);
				updateConfigurableInputControl(comboBoxInput5, DigitalInputConfiguration.None);
				updateConfigurableInputControl(comboBoxInput6, DigitalInputConfiguration.None);
				updateConfigurableInputControl(comboBoxInput7, DigitalInputConfiguration.None);
				updateConfigurableInputControl(comboBoxInput8, DigitalInputConfiguration.None);
				// Clearing the outputs here keeps every path through the method setting all four
				// output combo boxes.
				updateConfigurableOutputControl(comboBoxOutput1, DigitalOutputConfiguration.None);
				updateConfigurableOutputControl(comboBoxOutput2, DigitalOutputConfiguration.None);
				updateConfigurableOutputControl(comboBoxOutput3, DigitalOutputConfiguration.None);
				updateConfigurableOutputControl(comboBoxOutput4, DigitalOutputConfiguration.None);
			}
		}
	}
}
