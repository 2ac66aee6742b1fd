/*
 * Fills the form's digital input and output combo boxes and two option check boxes from the
 * drive's current IO configuration. For each mode-select type it decides which inputs are fixed to
 * one setting, which get a restricted list of choices, and which just show their stored value. The
 * method copies the drive's settings into a local IOConfiguration and hides both check boxes. It
 * then branches on the mode and, in most modes, on DriveRuleSet flags for any-map inputs, four or
 * eight inputs, and two or four outputs. A form-level in-progress flag makes a nested call return
 * without work, and the indexer pulse-train mode brackets its updates with
 * silenceIndexerUpdateConfig before calling updateIndexerConfig.
 */
namespace IxbeVik
{
    using CustomControls;
    using System.Runtime.Remoting.Channels;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;
    using System.Xml.Serialization;
    using Fenlenex.ACSModel;
    using Fenlenex.Application;
    using Fenlenex.Units;
    using ModeSelectType = ACSCommLink.ACSCommAPI.ModeSelectType;
    using DigitalInputConfiguration = ACSCommLink.ACSCommAPI.DigitalInputConfiguration;

    public partial class FormIxbeVik : System.Windows.Forms.Form
    {
        #region Methods - IO

        /// <summary>
        /// Returns nothing; its results are changes to the combo boxes, the two check boxes and, in
        /// one mode, the indexer settings. Each call reads the drive configuration and the rule set
        /// again through their Instance properties. Nothing is cached between calls, so calling it
        /// again after the drive's settings change shows the new values.
        /// </summary>
        private void updateConfigurableIOControls()
        {
            // Re-entry guard: while a refresh is running on this form, a second call does nothing.
            // In Windows Forms, setting CheckBox.Checked to a new value raises CheckedChanged, and
            // a changed ComboBox selection raises its selection events. If any handler for these
            // calls back here during the updates below, it returns at once instead of recursing
            // into a half-filled set of controls.
            if (!this.updateConfigurableIOControlsInProgress)
            {
                // The try/finally pairs with the guard above. Without it, an exception from any
                // update call would leave the in-progress flag set, and every later refresh of
                // this form would be skipped.
                try
                {
                    this.updateConfigurableIOControlsInProgress = true;

                    // The local IOConfiguration gathers the eight input settings, four output
                    // settings and two boolean options that the branches below read. Each branch
                    // can then refer to ioConfig instead of the long drive property path. The
                    // mode-select type is not copied into it and is read on its own further down.
                    IOConfiguration ioConfig = new IOConfiguration();
                    ioConfig.DigIn1 = DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn1;
                    ioConfig.DigIn2 = DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn2;
                    ioConfig.DigIn3 = DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn3;
                    ioConfig.DigIn4 = DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn4;
                    ioConfig.DigIn5 = DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn5;
                    ioConfig.DigIn6 = DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn6;
                    ioConfig.DigIn7 = DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn7;
                    ioConfig.DigIn8 = DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn8;
                    ioConfig.DigOut1 = DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigOut1;
                    ioConfig.DigOut2 = DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigOut2;
                    ioConfig.DigOut3 = DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigOut3;
                    ioConfig.DigOut4 = DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigOut4;
                    // Only the Value of these two options is copied. It is a bool, as it is later
                    // assigned to CheckBox.Checked. These two lines need the new IOConfiguration
                    // to already hold non-null IndexerOnStartup and PneumaticMoveAfterHome
                    // members, or reading .Value throws and the finally block ends the refresh.
                    ioConfig.IndexerOnStartup.Value = DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.IndexerOnStartup.Value;
                    ioConfig.PneumaticMoveAfterHome.Value = DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.PneumaticMoveAfterHome.Value;

                    // Both check boxes start hidden on every refresh. Only the DriveAndIP, Teach,
                    // PulseTrainAndIP and common-external-home-switch cases can make the pneumatic
                    // one visible, and only DriveAndIndexerPulseTrain can show the
                    // indexer-on-powerup one. In any other mode both stay hidden after the switch.
                    checkBoxIndexerOnPowerup.Visible = false;
                    checkBoxUpdatePneumMove.Visible = false;

                    // The mode comes straight from the drive's configuration, not from ioConfig,
                    // which never receives it.
                    ModeSelectType currentMode = DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.ModeSelectType;
                    // Each case touches only the controls it names. Nothing in this method clears
                    // a combo box first, so a control skipped by the chosen case keeps whatever
                    // items and selection it had from an earlier refresh.
                    switch (currentMode)
                    {
                        case ModeSelectType.DriveAndIP:
                            // Without any-map input support, DriveAndIP shows stored values for
                            // inputs 3 and 4 and leaves inputs 1 and 2 alone. Example: no any-map,
                            // eight inputs supported, four outputs not supported. Inputs 3, 4 and
                            // 8 show stored values, input 5 gets PositionBitZero, inputs 6 and 7
                            // get General, and output 4 is not updated. With any-map support,
                            // every supported input gets the same five-entry list.
                            if (DriveRuleSet.Instance.DigitalInputAnyMapSupport != DriveRuleSet.Support.Supported)
                            {
                                this.updateConfigurableInputControl(comboBoxInput3, ioConfig.DigIn3);
                                this.updateConfigurableInputControl(comboBoxInput4, ioConfig.DigIn4);
                                if (DriveRuleSet.Instance.DigitalInputEightSupport == DriveRuleSet.Support.Supported)
                                {
                                    // Inputs 5 to 7 are each passed a single setting string from
                                    // inputConfigSettingToString through hardwireIOConfiguration,
                                    // not the drive's stored value. Input 8 still takes its stored
                                    // value, and all four depend on eight-input support.
                                    this.hardwireIOConfiguration(comboBoxInput5, inputConfigSettingToString(DigitalInputConfiguration.PositionBitZero));
                                    this.hardwireIOConfiguration(comboBoxInput6, inputConfigSettingToString(DigitalInputConfiguration.General));
                                    this.hardwireIOConfiguration(comboBoxInput7, inputConfigSettingToString(DigitalInputConfiguration.General));
                                    this.updateConfigurableInputControl(comboBoxInput8, ioConfig.DigIn8);
                                }
                                // In this branch output 4 is the only output refreshed, and only
                                // when four-output support is reported. Outputs 1 to 3 are left as
                                // they were.
                                if (DriveRuleSet.Instance.DigitalOutputFourSupport == DriveRuleSet.Support.Supported)
                                {
                                    this.updateConfigurableOutputControl(this.comboBoxOutput4, ioConfig.DigOut4);
                                }
                            }
                            else
                            {
                                // Five choices in this order: General, FaultReset,
                                // PositionBitZero, Clear, Estop. The array is built once and the
                                // same instance goes to every input set in this branch, so each of
                                // them offers the same order.
                                string[] listOfOptionsToUse = new string[] { inputConfigSettingToString(DigitalInputConfiguration.General), inputConfigSettingToString(DigitalInputConfiguration.FaultReset), inputConfigSettingToString(DigitalInputConfiguration.PositionBitZero), inputConfigSettingToString(DigitalInputConfiguration.Clear),inputConfigSettingToString(DigitalInputConfiguration.Estop)};
                                // Inputs 1 to 4 are handled only under four-input support, and
                                // inputs 5 to 8 only under eight-input support. The two checks are
                                // independent: a rule set reporting eight-input support but not
                                // four-input support fills inputs 5 to 8 and leaves 1 to 4
                                // untouched.
                                if (DriveRuleSet.Instance.DigitalInputFourSupport == DriveRuleSet.Support.Supported)
                                {
                                    // Each input first gets the option list through
                                    // hardwireIOConfigurations. It then gets its stored setting
                                    // through the three-argument updateConfigurableInputControl,
                                    // using the same list. Both calls receive one shared array, so
                                    // a change to the list reaches both.
                                    this.hardwireIOConfigurations(comboBoxInput1, listOfOptionsToUse);
                                    this.hardwireIOConfigurations(comboBoxInput2, listOfOptionsToUse);
                                    this.hardwireIOConfigurations(comboBoxInput3, listOfOptionsToUse);
                                    this.hardwireIOConfigurations(comboBoxInput4, listOfOptionsToUse);

                                    this.updateConfigurableInputControl(comboBoxInput1, ioConfig.DigIn1,listOfOptionsToUse);
                                    this.updateConfigurableInputControl(comboBoxInput2, ioConfig.DigIn2,listOfOptionsToUse);
                                    this.updateConfigurableInputControl(comboBoxInput3, ioConfig.DigIn3,listOfOptionsToUse);
                                    this.updateConfigurableInputControl(comboBoxInput4, ioConfig.DigIn4,listOfOptionsToUse);
                                }
                                // The same list-then-value sequence repeats for inputs 5 to 8,
                                // paired with DigIn5 to DigIn8 in order.
                                if (DriveRuleSet.Instance.DigitalInputEightSupport == DriveRuleSet.Support.Supported)
                                {
                                    this.hardwireIOConfigurations(comboBoxInput5, listOfOptionsToUse);
                                    this.hardwireIOConfigurations(comboBoxInput6, listOfOptionsToUse);
                                    this.hardwireIOConfigurations(comboBoxInput7, listOfOptionsToUse);
                                    this.hardwireIOConfigurations(comboBoxInput8, listOfOptionsToUse);

                                    this.updateConfigurableInputControl(comboBoxInput5, ioConfig.DigIn5, listOfOptionsToUse);
                                    this.updateConfigurableInputControl(comboBoxInput6, ioConfig.DigIn6, listOfOptionsToUse);
                                    this.updateConfigurableInputControl(comboBoxInput7, ioConfig.DigIn7, listOfOptionsToUse);
                                    this.updateConfigurableInputControl(comboBoxInput8, ioConfig.DigIn8, listOfOptionsToUse);
                                }
                                // Outputs 1 and 2 depend on two-output support and outputs 3 and 4
                                // on four-output support, checked separately. Outputs in this
                                // method use only the two-argument
                                // updateConfigurableOutputControl, with no option list.
                                if (DriveRuleSet.Instance.DigitalOutputTwoSupport == DriveRuleSet.Support.Supported)
                                {
                                    this.updateConfigurableOutputControl(this.comboBoxOutput1, ioConfig.DigOut1);
                                    this.updateConfigurableOutputControl(this.comboBoxOutput2, ioConfig.DigOut2);
                                }
                                if (DriveRuleSet.Instance.DigitalOutputFourSupport == DriveRuleSet.Support.Supported)
                                {
                                    this.updateConfigurableOutputControl(this.comboBoxOutput3, ioConfig.DigOut3);
                                    this.updateConfigurableOutputControl(this.comboBoxOutput4, ioConfig.DigOut4);
                                }
                            }
                            // This runs after either any-map branch, so the pneumatic check box
                            // always reflects the stored PneumaticMoveAfterHome in this mode. It
                            // becomes visible only if PneumaticMoveToInputAtPower is reported as
                            // supported. Checked is set even while the box stays hidden, and
                            // CheckedChanged is still raised if the value changes.
                            checkBoxUpdatePneumMove.Checked = ioConfig.PneumaticMoveAfterHome.Value;
                            checkBoxUpdatePneumMove.Visible = DriveRuleSet.Instance.PneumaticMoveToInputAtPower == DriveRuleSet.Support.Supported;

                            break;
                        case ModeSelectType.Teach:
                        case ModeSelectType.PulseTrainAndIP:
                            // Teach and PulseTrainAndIP share one body. Without any-map support,
                            // no input or output count is checked: inputs 3, 4 and 8 and output 4
                            // show stored values, input 5 gets PositionBitZero, input 6
                            // PositionBitOne and input 7 General. In DriveAndIP, by contrast,
                            // input 6 gets General and inputs 5 to 8 depend on eight-input
                            // support.
                            if (DriveRuleSet.Instance.DigitalInputAnyMapSupport != DriveRuleSet.Support.Supported)
                            {
                                this.updateConfigurableInputControl(comboBoxInput3, ioConfig.DigIn3);
                                this.updateConfigurableInputControl(comboBoxInput4, ioConfig.DigIn4);
                                this.hardwireIOConfiguration(comboBoxInput5, inputConfigSettingToString(DigitalInputConfiguration.PositionBitZero));
                                this.hardwireIOConfiguration(comboBoxInput6, inputConfigSettingToString(DigitalInputConfiguration.PositionBitOne));
                                this.hardwireIOConfiguration(comboBoxInput7, inputConfigSettingToString(DigitalInputConfiguration.General));
                                this.updateConfigurableInputControl(comboBoxInput8, ioConfig.DigIn8);
                                this.updateConfigurableOutputControl(this.comboBoxOutput4, ioConfig.DigOut4);
                            }
                            else
                            {
                                // Six choices: the DriveAndIP list with PositionBitOne added after
                                // PositionBitZero. The order is General, FaultReset,
                                // PositionBitZero, PositionBitOne, Clear, Estop.
                                string[] listOfOptionsToUse = new string[] { inputConfigSettingToString(DigitalInputConfiguration.General), inputConfigSettingToString(DigitalInputConfiguration.FaultReset), inputConfigSettingToString(DigitalInputConfiguration.PositionBitZero), inputConfigSettingToString(DigitalInputConfiguration.PositionBitOne), inputConfigSettingToString(DigitalInputConfiguration.Clear), inputConfigSettingToString(DigitalInputConfiguration.Estop) };
                                // As in DriveAndIP, input counts and output counts are checked
                                // independently, and each input gets its list before its stored
                                // value.
                                if (DriveRuleSet.Instance.DigitalInputFourSupport == DriveRuleSet.Support.Supported)
                                {
                                    this.hardwireIOConfigurations(comboBoxInput1, listOfOptionsToUse);
                                    this.hardwireIOConfigurations(comboBoxInput2, listOfOptionsToUse);
                                    this.hardwireIOConfigurations(comboBoxInput3, listOfOptionsToUse);
                                    this.hardwireIOConfigurations(comboBoxInput4, listOfOptionsToUse);

                                    this.updateConfigurableInputControl(comboBoxInput1, ioConfig.DigIn1, listOfOptionsToUse);
                                    this.updateConfigurableInputControl(comboBoxInput2, ioConfig.DigIn2, listOfOptionsToUse);
                                    this.updateConfigurableInputControl(comboBoxInput3, ioConfig.DigIn3, listOfOptionsToUse);
                                    this.updateConfigurableInputControl(comboBoxInput4, ioConfig.DigIn4, listOfOptionsToUse);
                                }
                                if (DriveRuleSet.Instance.DigitalInputEightSupport == DriveRuleSet.Support.Supported)
                                {
                                    this.hardwireIOConfigurations(comboBoxInput5, listOfOptionsToUse);
                                    this.hardwireIOConfigurations(comboBoxInput6, listOfOptionsToUse);
                                    this.hardwireIOConfigurations(comboBoxInput7, listOfOptionsToUse);
                                    this.hardwireIOConfigurations(comboBoxInput8, listOfOptionsToUse);

                                    this.updateConfigurableInputControl(comboBoxInput5, ioConfig.DigIn5, listOfOptionsToUse);
                                    this.updateConfigurableInputControl(comboBoxInput6, ioConfig.DigIn6, listOfOptionsToUse);
                                    this.updateConfigurableInputControl(comboBoxInput7, ioConfig.DigIn7, listOfOptionsToUse);
                                    this.updateConfigurableInputControl(comboBoxInput8, ioConfig.DigIn8, listOfOptionsToUse);
                                }
                                if (DriveRuleSet.Instance.DigitalOutputTwoSupport == DriveRuleSet.Support.Supported)
                                {
                                    this.updateConfigurableOutputControl(this.comboBoxOutput1, ioConfig.DigOut1);
                                    this.updateConfigurableOutputControl(this.comboBoxOutput2, ioConfig.DigOut2);
                                }
                                if (DriveRuleSet.Instance.DigitalOutputFourSupport == DriveRuleSet.Support.Supported)
                                {
                                    this.updateConfigurableOutputControl(this.comboBoxOutput3, ioConfig.DigOut3);
                                    this.updateConfigurableOutputControl(this.comboBoxOutput4, ioConfig.DigOut4);
                                }
                            }
                            // The pneumatic check box is refreshed and shown under the same rule
                            // as in DriveAndIP, whichever any-map branch ran.
                            checkBoxUpdatePneumMove.Checked = ioConfig.PneumaticMoveAfterHome.Value;
                            checkBoxUpdatePneumMove.Visible = DriveRuleSet.Instance.PneumaticMoveToInputAtPower == DriveRuleSet.Support.Supported;
                            break;
                        // With a common external home switch and no any-map support, inputs 5, 6
                        // and 7 get position bits zero, one and two. Inputs 3, 4 and 8 and output
                        // 4 show stored values, with no input or output count checks.
                        case ModeSelectType.PulseTrainAndIOWithCommonExternalHomeSwitch:
                            if (DriveRuleSet.Instance.DigitalInputAnyMapSupport != DriveRuleSet.Support.Supported)
                            {
                                this.updateConfigurableInputControl(comboBoxInput3, ioConfig.DigIn3);
                                this.updateConfigurableInputControl(comboBoxInput4, ioConfig.DigIn4);
                                this.hardwireIOConfiguration(comboBoxInput5, inputConfigSettingToString(DigitalInputConfiguration.PositionBitZero));
                                this.hardwireIOConfiguration(comboBoxInput6, inputConfigSettingToString(DigitalInputConfiguration.PositionBitOne));
                                this.hardwireIOConfiguration(comboBoxInput7, inputConfigSettingToString(DigitalInputConfiguration.PositionBitTwo));
                                this.updateConfigurableInputControl(comboBoxInput8, ioConfig.DigIn8);
                                this.updateConfigurableOutputControl(this.comboBoxOutput4, ioConfig.DigOut4);
                            }
                            else
                            {
                                // Five choices: General, FaultReset and position bits zero to two.
                                // Unlike the two lists above, this one has no Clear or Estop
                                // entry.
                                string[] listOfOptionsToUse = new string[] { inputConfigSettingToString(DigitalInputConfiguration.General), inputConfigSettingToString(DigitalInputConfiguration.FaultReset), inputConfigSettingToString(DigitalInputConfiguration.PositionBitZero), inputConfigSettingToString(DigitalInputConfiguration.PositionBitOne), inputConfigSettingToString(DigitalInputConfiguration.PositionBitTwo) };
                                if (DriveRuleSet.Instance.DigitalInputFourSupport == DriveRuleSet.Support.Supported)
                                {
                                    this.hardwireIOConfigurations(comboBoxInput1, listOfOptionsToUse);
                                    this.hardwireIOConfigurations(comboBoxInput2, listOfOptionsToUse);
                                    this.hardwireIOConfigurations(comboBoxInput3, listOfOptionsToUse);
                                    this.hardwireIOConfigurations(comboBoxInput4, listOfOptionsToUse);

                                    this.updateConfigurableInputControl(comboBoxInput1, ioConfig.DigIn1, listOfOptionsToUse);
                                    this.updateConfigurableInputControl(comboBoxInput2, ioConfig.DigIn2, listOfOptionsToUse);
                                    this.updateConfigurableInputControl(comboBoxInput3, ioConfig.DigIn3, listOfOptionsToUse);
                                    this.updateConfigurableInputControl(comboBoxInput4, ioConfig.DigIn4, listOfOptionsToUse);
                                }
                                if (DriveRuleSet.Instance.DigitalInputEightSupport == DriveRuleSet.Support.Supported)
                                {
                                    this.hardwireIOConfigurations(comboBoxInput5, listOfOptionsToUse);
                                    this.hardwireIOConfigurations(comboBoxInput6, listOfOptionsToUse);
                                    this.hardwireIOConfigurations(comboBoxInput7, listOfOptionsToUse);
                                    this.hardwireIOConfigurations(comboBoxInput8, listOfOptionsToUse);

                                    this.updateConfigurableInputControl(comboBoxInput5, ioConfig.DigIn5, listOfOptionsToUse);
                                    this.updateConfigurableInputControl(comboBoxInput6, ioConfig.DigIn6, listOfOptionsToUse);
                                    this.updateConfigurableInputControl(comboBoxInput7, ioConfig.DigIn7, listOfOptionsToUse);
                                    this.updateConfigurableInputControl(comboBoxInput8, ioConfig.DigIn8, listOfOptionsToUse);
                                }
                                if (DriveRuleSet.Instance.DigitalOutputTwoSupport == DriveRuleSet.Support.Supported)
                                {
                                    this.updateConfigurableOutputControl(this.comboBoxOutput1, ioConfig.DigOut1);
                                    this.updateConfigurableOutputControl(this.comboBoxOutput2, ioConfig.DigOut2);
                                }
                                if (DriveRuleSet.Instance.DigitalOutputFourSupport == DriveRuleSet.Support.Supported)
                                {
                                    this.updateConfigurableOutputControl(this.comboBoxOutput3, ioConfig.DigOut3);
                                    this.updateConfigurableOutputControl(this.comboBoxOutput4, ioConfig.DigOut4);
                                }
                            }

                            // The pneumatic check box follows the same rule here as in the two
                            // previous mode groups.
                            checkBoxUpdatePneumMove.Checked = ioConfig.PneumaticMoveAfterHome.Value;
                            checkBoxUpdatePneumMove.Visible = DriveRuleSet.Instance.PneumaticMoveToInputAtPower == DriveRuleSet.Support.Supported;
                            break;
                        case ModeSelectType.DriveIndexer:
                            // In the DriveIndexer modes input 1 gets Xfr before the any-map check.
                            // It is set in both branches and whatever the reported input count, so
                            // the any-map lists below start at input 2.
                            this.hardwireIOConfiguration(this.comboBoxInput1, inputConfigSettingToString(DigitalInputConfiguration.Xfr));
                            if (DriveRuleSet.Instance.DigitalInputAnyMapSupport != DriveRuleSet.Support.Supported)
                            {
                                // Without any-map support, input 2 gets Increment, input 5
                                // PositionBitZero and input 6 PositionBitOne. Inputs 3, 4, 7 and 8
                                // and output 4 show stored values, with no input or output count
                                // checks.
                                this.hardwireIOConfiguration(this.comboBoxInput2, inputConfigSettingToString(DigitalInputConfiguration.Increment));

                                this.updateConfigurableInputControl(this.comboBoxInput3, ioConfig.DigIn3);
                                this.updateConfigurableInputControl(this.comboBoxInput4, ioConfig.DigIn4);
                                this.hardwireIOConfiguration(this.comboBoxInput5, inputConfigSettingToString(DigitalInputConfiguration.PositionBitZero));
                                this.hardwireIOConfiguration(this.comboBoxInput6, inputConfigSettingToString(DigitalInputConfiguration.PositionBitOne));
                                this.updateConfigurableInputControl(this.comboBoxInput7, ioConfig.DigIn7);
                                this.updateConfigurableInputControl(this.comboBoxInput8, ioConfig.DigIn8);

                                this.updateConfigurableOutputControl(this.comboBoxOutput4, ioConfig.DigOut4);
                            }
                            else
                            {
                                // Nine choices in this order: General, IndexerProfile, FaultReset,
                                // HomeExt, Increment, PositionBitZero, PositionBitOne, Estop,
                                // Clear.
                                string[] listOfOptionsToUse = new string[] { inputConfigSettingToString(DigitalInputConfiguration.General), inputConfigSettingToString(DigitalInputConfiguration.IndexerProfile), inputConfigSettingToString(DigitalInputConfiguration.FaultReset), inputConfigSettingToString(DigitalInputConfiguration.HomeExt), inputConfigSettingToString(DigitalInputConfiguration.Increment), inputConfigSettingToString(DigitalInputConfiguration.PositionBitZero), inputConfigSettingToString(DigitalInputConfiguration.PositionBitOne), inputConfigSettingToString(DigitalInputConfiguration.Estop), inputConfigSettingToString(DigitalInputConfiguration.Clear) };
                                
                                // Only inputs 2 to 4 are listed here, since input 1 was already
                                // given Xfr above the any-map check.
                                if (DriveRuleSet.Instance.DigitalInputFourSupport == DriveRuleSet.Support.Supported)
                                {
                                    this.hardwireIOConfigurations(comboBoxInput2, listOfOptionsToUse);
                                    this.hardwireIOConfigurations(comboBoxInput3, listOfOptionsToUse);
                                    this.hardwireIOConfigurations(comboBoxInput4, listOfOptionsToUse);

                                    this.updateConfigurableInputControl(comboBoxInput2, ioConfig.DigIn2, listOfOptionsToUse);
                                    this.updateConfigurableInputControl(comboBoxInput3, ioConfig.DigIn3, listOfOptionsToUse);
                                    this.updateConfigurableInputControl(comboBoxInput4, ioConfig.DigIn4, listOfOptionsToUse);
                                }
                                if (DriveRuleSet.Instance.DigitalInputEightSupport == DriveRuleSet.Support.Supported)
                                {
                                    this.hardwireIOConfigurations(comboBoxInput5, listOfOptionsToUse);
                                    this.hardwireIOConfigurations(comboBoxInput6, listOfOptionsToUse);
                                    this.hardwireIOConfigurations(comboBoxInput7, listOfOptionsToUse);
                                    this.hardwireIOConfigurations(comboBoxInput8, listOfOptionsToUse);

                                    this.updateConfigurableInputControl(comboBoxInput5, ioConfig.DigIn5, listOfOptionsToUse);
                                    this.updateConfigurableInputControl(comboBoxInput6, ioConfig.DigIn6, listOfOptionsToUse);
                                    this.updateConfigurableInputControl(comboBoxInput7, ioConfig.DigIn7, listOfOptionsToUse);
                                    this.updateConfigurableInputControl(comboBoxInput8, ioConfig.DigIn8, listOfOptionsToUse);
                                }
                                if (DriveRuleSet.Instance.DigitalOutputTwoSupport == DriveRuleSet.Support.Supported)
                                {
                                    this.updateConfigurableOutputControl(this.comboBoxOutput1, ioConfig.DigOut1);
                                    this.updateConfigurableOutputControl(this.comboBoxOutput2, ioConfig.DigOut2);
                                }
                                if (DriveRuleSet.Instance.DigitalOutputFourSupport == DriveRuleSet.Support.Supported)
                                {
                                    this.updateConfigurableOutputControl(this.comboBoxOutput3, ioConfig.DigOut3);
                                    this.updateConfigurableOutputControl(this.comboBoxOutput4, ioConfig.DigOut4);
                                }
                            }

                            // The DriveIndexer modes never set the pneumatic check box, so it
                            // stays hidden from the start of the refresh and its Checked state is
                            // not refreshed.
                            break;
                        case ModeSelectType.DriveIndexerSplit:
                            // DriveIndexerSplit adds position bit two to DriveIndexer. Without
                            // any-map support, input 7 gets PositionBitTwo instead of its stored
                            // value. With any-map support, the list gains PositionBitTwo.
                            this.hardwireIOConfiguration(this.comboBoxInput1, inputConfigSettingToString(DigitalInputConfiguration.Xfr));
                            if (DriveRuleSet.Instance.DigitalInputAnyMapSupport != DriveRuleSet.Support.Supported)
                            {

                                this.hardwireIOConfiguration(this.comboBoxInput2, inputConfigSettingToString(DigitalInputConfiguration.Increment));

                                this.updateConfigurableInputControl(this.comboBoxInput3, ioConfig.DigIn3);
                                this.updateConfigurableInputControl(this.comboBoxInput4, ioConfig.DigIn4);
                                this.hardwireIOConfiguration(this.comboBoxInput5, inputConfigSettingToString(DigitalInputConfiguration.PositionBitZero));
                                this.hardwireIOConfiguration(this.comboBoxInput6, inputConfigSettingToString(DigitalInputConfiguration.PositionBitOne));
                                this.hardwireIOConfiguration(this.comboBoxInput7, inputConfigSettingToString(DigitalInputConfiguration.PositionBitTwo));
                                this.updateConfigurableInputControl(this.comboBoxInput8, ioConfig.DigIn8);

                                this.updateConfigurableOutputControl(this.comboBoxOutput4, ioConfig.DigOut4);
                            }
                            else
                            {
                                // Ten choices: the DriveIndexer list with PositionBitTwo placed
                                // after PositionBitOne and before Estop and Clear.
                                string[] listOfOptionsToUse = new string[] { inputConfigSettingToString(DigitalInputConfiguration.General), inputConfigSettingToString(DigitalInputConfiguration.IndexerProfile), inputConfigSettingToString(DigitalInputConfiguration.FaultReset), inputConfigSettingToString(DigitalInputConfiguration.HomeExt), inputConfigSettingToString(DigitalInputConfiguration.Increment), inputConfigSettingToString(DigitalInputConfiguration.PositionBitZero), inputConfigSettingToString(DigitalInputConfiguration.PositionBitOne), inputConfigSettingToString(DigitalInputConfiguration.PositionBitTwo), inputConfigSettingToString(DigitalInputConfiguration.Estop), inputConfigSettingToString(DigitalInputConfiguration.Clear) };
                                
                                if (DriveRuleSet.Instance.DigitalInputFourSupport == DriveRuleSet.Support.Supported)
                                {
                                    this.hardwireIOConfigurations(comboBoxInput2, listOfOptionsToUse);
                                    this.hardwireIOConfigurations(comboBoxInput3, listOfOptionsToUse);
                                    this.hardwireIOConfigurations(comboBoxInput4, listOfOptionsToUse);

                                    this.updateConfigurableInputControl(comboBoxInput2, ioConfig.DigIn2, listOfOptionsToUse);
                                    this.updateConfigurableInputControl(comboBoxInput3, ioConfig.DigIn3, listOfOptionsToUse);
                                    this.updateConfigurableInputControl(comboBoxInput4, ioConfig.DigIn4, listOfOptionsToUse);
                                }
                                if (DriveRuleSet.Instance.DigitalInputEightSupport == DriveRuleSet.Support.Supported)
                                {
                                    this.hardwireIOConfigurations(comboBoxInput5, listOfOptionsToUse);
                                    this.hardwireIOConfigurations(comboBoxInput6, listOfOptionsToUse);
                                    this.hardwireIOConfigurations(comboBoxInput7, listOfOptionsToUse);
                                    this.hardwireIOConfigurations(comboBoxInput8, listOfOptionsToUse);

                                    this.updateConfigurableInputControl(comboBoxInput5, ioConfig.DigIn5, listOfOptionsToUse);
                                    this.updateConfigurableInputControl(comboBoxInput6, ioConfig.DigIn6, listOfOptionsToUse);
                                    this.updateConfigurableInputControl(comboBoxInput7, ioConfig.DigIn7, listOfOptionsToUse);
                                    this.updateConfigurableInputControl(comboBoxInput8, ioConfig.DigIn8, listOfOptionsToUse);
                                }
                                if (DriveRuleSet.Instance.DigitalOutputTwoSupport == DriveRuleSet.Support.Supported)
                                {
                                    this.updateConfigurableOutputControl(this.comboBoxOutput1, ioConfig.DigOut1);
                                    this.updateConfigurableOutputControl(this.comboBoxOutput2, ioConfig.DigOut2);
                                }
                                if (DriveRuleSet.Instance.DigitalOutputFourSupport == DriveRuleSet.Support.Supported)
                                {
                                    this.updateConfigurableOutputControl(this.comboBoxOutput3, ioConfig.DigOut3);
                                    this.updateConfigurableOutputControl(this.comboBoxOutput4, ioConfig.DigOut4);
                                }                                
                            }
                            break;
                        case ModeSelectType.DriveIndexerExtended:
                            // DriveIndexerExtended adds position bit three. Without any-map
                            // support, inputs 5 to 8 all get position bits zero to three. Only
                            // inputs 3 and 4 and output 4 then show stored values.
                            this.hardwireIOConfiguration(this.comboBoxInput1, inputConfigSettingToString(DigitalInputConfiguration.Xfr));
                            if (DriveRuleSet.Instance.DigitalInputAnyMapSupport != DriveRuleSet.Support.Supported)
                            {
                                this.hardwireIOConfiguration(this.comboBoxInput2, inputConfigSettingToString(DigitalInputConfiguration.Increment));

                                this.updateConfigurableInputControl(this.comboBoxInput3, ioConfig.DigIn3);
                                this.updateConfigurableInputControl(this.comboBoxInput4, ioConfig.DigIn4);
                                this.hardwireIOConfiguration(this.comboBoxInput5, inputConfigSettingToString(DigitalInputConfiguration.PositionBitZero));
                                this.hardwireIOConfiguration(this.comboBoxInput6, inputConfigSettingToString(DigitalInputConfiguration.PositionBitOne));
                                this.hardwireIOConfiguration(this.comboBoxInput7, inputConfigSettingToString(DigitalInputConfiguration.PositionBitTwo));
                                // Input 8 gets PositionBitThree here, so DigIn8 from the drive is
                                // not shown in this branch.
                                this.hardwireIOConfiguration(this.comboBoxInput8, inputConfigSettingToString(DigitalInputConfiguration.PositionBitThree));

                                this.updateConfigurableOutputControl(this.comboBoxOutput4, ioConfig.DigOut4);
                            }
                            else
                            {
                                // Eleven choices: the split list with PositionBitThree added after
                                // PositionBitTwo.
                                string[] listOfOptionsToUse = new string[] { inputConfigSettingToString(DigitalInputConfiguration.General), inputConfigSettingToString(DigitalInputConfiguration.IndexerProfile), inputConfigSettingToString(DigitalInputConfiguration.FaultReset), inputConfigSettingToString(DigitalInputConfiguration.HomeExt), inputConfigSettingToString(DigitalInputConfiguration.Increment), inputConfigSettingToString(DigitalInputConfiguration.PositionBitZero), inputConfigSettingToString(DigitalInputConfiguration.PositionBitOne), inputConfigSettingToString(DigitalInputConfiguration.PositionBitTwo), inputConfigSettingToString(DigitalInputConfiguration.PositionBitThree), inputConfigSettingToString(DigitalInputConfiguration.Estop), inputConfigSettingToString(DigitalInputConfiguration.Clear) };

                                if (DriveRuleSet.Instance.DigitalInputFourSupport == DriveRuleSet.Support.Supported)
                                {
                                    this.hardwireIOConfigurations(comboBoxInput2, listOfOptionsToUse);
                                    this.hardwireIOConfigurations(comboBoxInput3, listOfOptionsToUse);
                                    this.hardwireIOConfigurations(comboBoxInput4, listOfOptionsToUse);

                                    this.updateConfigurableInputControl(comboBoxInput2, ioConfig.DigIn2, listOfOptionsToUse);
                                    this.updateConfigurableInputControl(comboBoxInput3, ioConfig.DigIn3, listOfOptionsToUse);
                                    this.updateConfigurableInputControl(comboBoxInput4, ioConfig.DigIn4, listOfOptionsToUse);
                                }
                                if (DriveRuleSet.Instance.DigitalInputEightSupport == DriveRuleSet.Support.Supported)
                                {
                                    this.hardwireIOConfigurations(comboBoxInput5, listOfOptionsToUse);
                                    this.hardwireIOConfigurations(comboBoxInput6, listOfOptionsToUse);
                                    this.hardwireIOConfigurations(comboBoxInput7, listOfOptionsToUse);
                                    this.hardwireIOConfigurations(comboBoxInput8, listOfOptionsToUse);

                                    this.updateConfigurableInputControl(comboBoxInput5, ioConfig.DigIn5, listOfOptionsToUse);
                                    this.updateConfigurableInputControl(comboBoxInput6, ioConfig.DigIn6, listOfOptionsToUse);
                                    this.updateConfigurableInputControl(comboBoxInput7, ioConfig.DigIn7, listOfOptionsToUse);
                                    this.updateConfigurableInputControl(comboBoxInput8, ioConfig.DigIn8, listOfOptionsToUse);
                                }
                                if (DriveRuleSet.Instance.DigitalOutputTwoSupport == DriveRuleSet.Support.Supported)
                                {
                                    this.updateConfigurableOutputControl(this.comboBoxOutput1, ioConfig.DigOut1);
                                    this.updateConfigurableOutputControl(this.comboBoxOutput2, ioConfig.DigOut2);
                                }
                                if (DriveRuleSet.Instance.DigitalOutputFourSupport == DriveRuleSet.Support.Supported)
                                {
                                    this.updateConfigurableOutputControl(this.comboBoxOutput3, ioConfig.DigOut3);
                                    this.updateConfigurableOutputControl(this.comboBoxOutput4, ioConfig.DigOut4);
                                }
                            }
                            break;
                        case ModeSelectType.SMv2LogicEncoder:
                            // Four choices: General, FaultReset, Estop, Clear. The array is built
                            // before the any-map check but is only used when any-map support is
                            // reported.
                            string[] listOfOptionsToUse2 = new string[] { inputConfigSettingToString(DigitalInputConfiguration.General), inputConfigSettingToString(DigitalInputConfiguration.FaultReset), inputConfigSettingToString(DigitalInputConfiguration.Estop), inputConfigSettingToString(DigitalInputConfiguration.Clear) };
                            // Without any-map support, inputs 2 to 8 show stored values with no
                            // option list and no input count checks. Input 1 and all four outputs
                            // are left as they were.
                            if (DriveRuleSet.Instance.DigitalInputAnyMapSupport != DriveRuleSet.Support.Supported)
                            {
                                this.updateConfigurableInputControl(this.comboBoxInput2, ioConfig.DigIn2);
                                this.updateConfigurableInputControl(this.comboBoxInput3, ioConfig.DigIn3);
                                this.updateConfigurableInputControl(this.comboBoxInput4, ioConfig.DigIn4);
                                this.updateConfigurableInputControl(this.comboBoxInput5, ioConfig.DigIn5);
                                this.updateConfigurableInputControl(this.comboBoxInput6, ioConfig.DigIn6);
                                this.updateConfigurableInputControl(this.comboBoxInput7, ioConfig.DigIn7);
                                this.updateConfigurableInputControl(this.comboBoxInput8, ioConfig.DigIn8);
                            }
                            else
                            {
                                // Here the list goes only to updateConfigurableInputControl, and
                                // hardwireIOConfigurations is not called. Input 1 is not touched
                                // in this mode under either branch.
                                if (DriveRuleSet.Instance.DigitalInputFourSupport == DriveRuleSet.Support.Supported)
                                {
                                    this.updateConfigurableInputControl(this.comboBoxInput2, ioConfig.DigIn2,listOfOptionsToUse2);
                                    this.updateConfigurableInputControl(this.comboBoxInput3, ioConfig.DigIn3, listOfOptionsToUse2);
                                    this.updateConfigurableInputControl(this.comboBoxInput4, ioConfig.DigIn4, listOfOptionsToUse2);
                                }
                                if (DriveRuleSet.Instance.DigitalInputEightSupport == DriveRuleSet.Support.Supported)
                                {
                                    this.updateConfigurableInputControl(comboBoxInput5, ioConfig.DigIn5, listOfOptionsToUse2);
                                    this.updateConfigurableInputControl(comboBoxInput6, ioConfig.DigIn6, listOfOptionsToUse2);
                                    this.updateConfigurableInputControl(comboBoxInput7, ioConfig.DigIn7, listOfOptionsToUse2);
                                    this.updateConfigurableInputControl(comboBoxInput8, ioConfig.DigIn8, listOfOptionsToUse2);
                                }
                                if (DriveRuleSet.Instance.DigitalOutputTwoSupport == DriveRuleSet.Support.Supported)
                                {
                                    this.updateConfigurableOutputControl(this.comboBoxOutput1, ioConfig.DigOut1);
                                    this.updateConfigurableOutputControl(this.comboBoxOutput2, ioConfig.DigOut2);
                                }
                                if (DriveRuleSet.Instance.DigitalOutputFourSupport == DriveRuleSet.Support.Supported)
                                {
                                    this.updateConfigurableOutputControl(this.comboBoxOutput3, ioConfig.DigOut3);
                                    this.updateConfigurableOutputControl(this.comboBoxOutput4, ioConfig.DigOut4);
                                }
                            }
                            break;
                        case ModeSelectType.SMv2LogicHallEffect:
                        case ModeSelectType.SMv2AnalogHallEffect:
                            // The two SMv2 Hall-effect modes share one body and a seven-entry
                            // list: General, IndexerProfile, FaultReset, HomeExt, Increment,
                            // Estop, Clear.
                            string[] listOfOptionsToUse3 = new string[] { inputConfigSettingToString(DigitalInputConfiguration.General), inputConfigSettingToString(DigitalInputConfiguration.IndexerProfile), inputConfigSettingToString(DigitalInputConfiguration.FaultReset), inputConfigSettingToString(DigitalInputConfiguration.HomeExt), inputConfigSettingToString(DigitalInputConfiguration.Increment), inputConfigSettingToString(DigitalInputConfiguration.Estop), inputConfigSettingToString(DigitalInputConfiguration.Clear) };
                            // Without any-map support, inputs 2 to 8 and output 4 show stored
                            // values with no input or output count checks, and input 1 is left
                            // alone.
                            if (DriveRuleSet.Instance.DigitalInputAnyMapSupport != DriveRuleSet.Support.Supported)
                            {
                                this.updateConfigurableInputControl(this.comboBoxInput2, ioConfig.DigIn2);
                                this.updateConfigurableInputControl(this.comboBoxInput3, ioConfig.DigIn3);
                                this.updateConfigurableInputControl(this.comboBoxInput4, ioConfig.DigIn4);
                                this.updateConfigurableInputControl(this.comboBoxInput5, ioConfig.DigIn5);
                                this.updateConfigurableInputControl(this.comboBoxInput6, ioConfig.DigIn6);
                                this.updateConfigurableInputControl(this.comboBoxInput7, ioConfig.DigIn7);
                                this.updateConfigurableOutputControl(this.comboBoxOutput4, ioConfig.DigOut4);
                                this.updateConfigurableInputControl(this.comboBoxInput8, ioConfig.DigIn8);
                            }
                            else
                            {
                                // With any-map support, each supported input gets only the
                                // three-argument updateConfigurableInputControl call with the
                                // seven-entry list, as in the encoder mode above.
                                if (DriveRuleSet.Instance.DigitalInputFourSupport == DriveRuleSet.Support.Supported)
                                {
                                    this.updateConfigurableInputControl(this.comboBoxInput2, ioConfig.DigIn2, listOfOptionsToUse3);
                                    this.updateConfigurableInputControl(this.comboBoxInput3, ioConfig.DigIn3, listOfOptionsToUse3);
                                    this.updateConfigurableInputControl(this.comboBoxInput4, ioConfig.DigIn4, listOfOptionsToUse3);
                                }
                                if (DriveRuleSet.Instance.DigitalInputEightSupport == DriveRuleSet.Support.Supported)
                                {
                                    this.updateConfigurableInputControl(comboBoxInput5, ioConfig.DigIn5, listOfOptionsToUse3);
                                    this.updateConfigurableInputControl(comboBoxInput6, ioConfig.DigIn6, listOfOptionsToUse3);
                                    this.updateConfigurableInputControl(comboBoxInput7, ioConfig.DigIn7, listOfOptionsToUse3);
                                    this.updateConfigurableInputControl(comboBoxInput8, ioConfig.DigIn8, listOfOptionsToUse3);
                                }
                                if (DriveRuleSet.Instance.DigitalOutputTwoSupport == DriveRuleSet.Support.Supported)
                                {
                                    this.updateConfigurableOutputControl(this.comboBoxOutput1, ioConfig.DigOut1);
                                    this.updateConfigurableOutputControl(this.comboBoxOutput2, ioConfig.DigOut2);
                                }
                                if (DriveRuleSet.Instance.DigitalOutputFourSupport == DriveRuleSet.Support.Supported)
                                {
                                    this.updateConfigurableOutputControl(this.comboBoxOutput3, ioConfig.DigOut3);
                                    this.updateConfigurableOutputControl(this.comboBoxOutput4, ioConfig.DigOut4);
                                }
                            }
                            break;
                        case ModeSelectType.DriveAndIndexerPulseTrain:
                            // silenceIndexerUpdateConfig is held true only while this mode fills
                            // its controls. It is cleared just before the one updateIndexerConfig
                            // call at the end of the case.
                            silenceIndexerUpdateConfig = true;
                            if (DriveRuleSet.Instance.DigitalInputAnyMapSupport != DriveRuleSet.Support.Supported)
                            {
                                // Without any-map support, input 1 may choose among Xfr,
                                // PositionRequest and General (three entries). Input 2 may choose
                                // between Increment and General (two entries).
                                string[] listOfOptionsToUse4 = new string[] { inputConfigSettingToString(DigitalInputConfiguration.Xfr), inputConfigSettingToString(DigitalInputConfiguration.PositionRequest), inputConfigSettingToString(DigitalInputConfiguration.General) };
                                string[] listOfOptionsToUseForInput2 = new string[] { inputConfigSettingToString(DigitalInputConfiguration.Increment), inputConfigSettingToString(DigitalInputConfiguration.General) };

                                // The indexer-on-powerup check box is shown, and its stored value
                                // used, only when IndexerOnPowerupSupport is reported. If
                                // supported and stored true, both lists shrink to General alone.
                                // If supported and false, they keep three and two entries. If not
                                // supported, the box stays hidden and the full lists are used even
                                // when the stored value is true.
                                if (DriveRuleSet.Instance.IndexerOnPowerupSupport == DriveRuleSet.Support.Supported)
                                {
                                    checkBoxIndexerOnPowerup.Visible = true;
                                    checkBoxIndexerOnPowerup.Checked = ioConfig.IndexerOnStartup.Value;
                                    if (ioConfig.IndexerOnStartup.Value)
                                    {
                                        listOfOptionsToUse4 = new string[] { inputConfigSettingToString(DigitalInputConfiguration.General)};
                                        listOfOptionsToUseForInput2 = new string[] { inputConfigSettingToString(DigitalInputConfiguration.General) };
                                    }
                                }
                                // Inputs 1 and 2 are given their option lists here and then set
                                // to their stored values with the list overload of
                                // updateConfigurableInputControl.
                                this.hardwireIOConfigurations(comboBoxInput1, listOfOptionsToUse4);
                                this.hardwireIOConfigurations(comboBoxInput2, listOfOptionsToUseForInput2);
                                this.updateConfigurableInputControl(comboBoxInput1, ioConfig.DigIn1, listOfOptionsToUse4);
                                this.updateConfigurableInputControl(comboBoxInput2, ioConfig.DigIn2, listOfOptionsToUseForInput2);

                                // The rest of this branch has no input or output count checks.
                                // Inputs 3, 4 and 8 and output 4 show stored values, and inputs 5
                                // to 7 get position bits zero to two.
                                this.updateConfigurableInputControl(comboBoxInput3, ioConfig.DigIn3);
                                this.updateConfigurableInputControl(comboBoxInput4, ioConfig.DigIn4);
                                this.hardwireIOConfiguration(comboBoxInput5, inputConfigSettingToString(DigitalInputConfiguration.PositionBitZero));
                                this.hardwireIOConfiguration(comboBoxInput6, inputConfigSettingToString(DigitalInputConfiguration.PositionBitOne));
                                this.hardwireIOConfiguration(comboBoxInput7, inputConfigSettingToString(DigitalInputConfiguration.PositionBitTwo));
                                this.updateConfigurableInputControl(comboBoxInput8, ioConfig.DigIn8);

                                this.updateConfigurableOutputControl(this.comboBoxOutput4, ioConfig.DigOut4);
                            }
                            else
                            {
                                // Eleven choices for inputs 2 to 8: General, IndexerProfile,
                                // FaultReset, HomeExt, Increment, PositionAsync, position bits
                                // zero to two, Estop, Clear. Input 1 uses the separate three-entry
                                // list of Xfr, PositionRequest and General.
                                string[] listOfOptionsToUse5 = new string[] { inputConfigSettingToString(DigitalInputConfiguration.General), inputConfigSettingToString(DigitalInputConfiguration.IndexerProfile), inputConfigSettingToString(DigitalInputConfiguration.FaultReset), inputConfigSettingToString(DigitalInputConfiguration.HomeExt), inputConfigSettingToString(DigitalInputConfiguration.Increment), inputConfigSettingToString(DigitalInputConfiguration.PositionAsync), inputConfigSettingToString(DigitalInputConfiguration.PositionBitZero), inputConfigSettingToString(DigitalInputConfiguration.PositionBitOne), inputConfigSettingToString(DigitalInputConfiguration.PositionBitTwo), inputConfigSettingToString(DigitalInputConfiguration.Estop), inputConfigSettingToString(DigitalInputConfiguration.Clear) };
                                string[] listOfOptionsToUse6 = new string[] { inputConfigSettingToString(DigitalInputConfiguration.Xfr), inputConfigSettingToString(DigitalInputConfiguration.PositionRequest), inputConfigSettingToString(DigitalInputConfiguration.General) };
                                // When indexer-on-powerup is supported and stored true, the shared
                                // list drops IndexerProfile and Increment and goes from eleven to
                                // nine entries. Input 1's list shrinks to General alone.
                                if (DriveRuleSet.Instance.IndexerOnPowerupSupport == DriveRuleSet.Support.Supported)
                                {
                                    checkBoxIndexerOnPowerup.Visible = true;
                                    checkBoxIndexerOnPowerup.Checked = ioConfig.IndexerOnStartup.Value;
                                    if (ioConfig.IndexerOnStartup.Value)
                                    {
                                        listOfOptionsToUse5 = new string[] { inputConfigSettingToString(DigitalInputConfiguration.General), inputConfigSettingToString(DigitalInputConfiguration.FaultReset), inputConfigSettingToString(DigitalInputConfiguration.HomeExt), inputConfigSettingToString(DigitalInputConfiguration.PositionAsync), inputConfigSettingToString(DigitalInputConfiguration.PositionBitZero), inputConfigSettingToString(DigitalInputConfiguration.PositionBitOne), inputConfigSettingToString(DigitalInputConfiguration.PositionBitTwo), inputConfigSettingToString(DigitalInputConfiguration.Estop), inputConfigSettingToString(DigitalInputConfiguration.Clear) };
                                        listOfOptionsToUse6 = new string[] { inputConfigSettingToString(DigitalInputConfiguration.General) };
                                    }
                                }
                                if (DriveRuleSet.Instance.DigitalInputFourSupport == DriveRuleSet.Support.Supported)
                                {
                                    // Input 1 takes its own list and inputs 2 to 4 take the shared
                                    // list. Each again gets the list before its stored value.
                                    this.hardwireIOConfigurations(comboBoxInput1, listOfOptionsToUse6);
                                    this.hardwireIOConfigurations(comboBoxInput2, listOfOptionsToUse5);
                                    this.hardwireIOConfigurations(comboBoxInput3, listOfOptionsToUse5);
                                    this.hardwireIOConfigurations(comboBoxInput4, listOfOptionsToUse5);

                                    this.updateConfigurableInputControl(comboBoxInput1, ioConfig.DigIn1, listOfOptionsToUse6);
                                    this.updateConfigurableInputControl(comboBoxInput2, ioConfig.DigIn2, listOfOptionsToUse5);
                                    this.updateConfigurableInputControl(comboBoxInput3, ioConfig.DigIn3, listOfOptionsToUse5);
                                    this.updateConfigurableInputControl(comboBoxInput4, ioConfig.DigIn4, listOfOptionsToUse5);
                                }
                                if (DriveRuleSet.Instance.DigitalInputEightSupport == DriveRuleSet.Support.Supported)
                                {
                                    this.hardwireIOConfigurations(comboBoxInput5, listOfOptionsToUse5);
                                    this.hardwireIOConfigurations(comboBoxInput6, listOfOptionsToUse5);
                                    this.hardwireIOConfigurations(comboBoxInput7, listOfOptionsToUse5);
                                    this.hardwireIOConfigurations(comboBoxInput8, listOfOptionsToUse5);

                                    this.updateConfigurableInputControl(comboBoxInput5, ioConfig.DigIn5, listOfOptionsToUse5);
                                    this.updateConfigurableInputControl(comboBoxInput6, ioConfig.DigIn6, listOfOptionsToUse5);
                                    this.updateConfigurableInputControl(comboBoxInput7, ioConfig.DigIn7, listOfOptionsToUse5);
                                    this.updateConfigurableInputControl(comboBoxInput8, ioConfig.DigIn8, listOfOptionsToUse5);
                                }
                                // In this branch outputs 1, 2 and 3 also need
                                // DigitalOutputAnyMapSupport, and output 4 needs only four-output
                                // support. Example: four outputs supported but no output any-map
                                // support means only output 4 is refreshed.
                                if (DriveRuleSet.Instance.DigitalOutputTwoSupport == DriveRuleSet.Support.Supported)
                                {
                                    if (DriveRuleSet.Instance.DigitalOutputAnyMapSupport == DriveRuleSet.Support.Supported)
                                    {
                                        this.updateConfigurableOutputControl(this.comboBoxOutput1, ioConfig.DigOut1);
                                        this.updateConfigurableOutputControl(this.comboBoxOutput2, ioConfig.DigOut2);
                                    }
                                }
                                if (DriveRuleSet.Instance.DigitalOutputFourSupport == DriveRuleSet.Support.Supported)
                                {
                                    if (DriveRuleSet.Instance.DigitalOutputAnyMapSupport == DriveRuleSet.Support.Supported)
                                    {
                                        this.updateConfigurableOutputControl(this.comboBoxOutput3, ioConfig.DigOut3);
                                    }
                                    this.updateConfigurableOutputControl(this.comboBoxOutput4, ioConfig.DigOut4);
                                }
                            }
                            // Clearing the flag before calling updateIndexerConfig lets that call
                            // run with the silence turned off, after every control in this mode
                            // has been filled.
                            silenceIndexerUpdateConfig = false;
                            // In this method, updateIndexerConfig is called only from this mode.
                            updateIndexerConfig();
                            break;
                        // The index modes fill inputs 2 to 8 and output 4 from the drive's settings,
                        // as the older main window (FormSmartActuatorSetup) does on every refresh.
                        case ModeSelectType.Index4Pos:
                        // The index modes check no rule-set flag at all. Inputs 2 to 8 and output
                        // 4 are refreshed whatever input and output counts are reported. Input 1,
                        // outputs 1 to 3 and both check boxes are untouched, so the check boxes
                        // stay hidden.
                        case ModeSelectType.Index8Pos:
                        case ModeSelectType.Index16Pos:
                            this.updateConfigurableInputControl(comboBoxInput2, ioConfig.DigIn2);
                            this.updateConfigurableInputControl(comboBoxInput3, ioConfig.DigIn3);
                            this.updateConfigurableInputControl(comboBoxInput4, ioConfig.DigIn4);
                            this.updateConfigurableInputControl(comboBoxInput5, ioConfig.DigIn5);
                            this.updateConfigurableInputControl(comboBoxInput6, ioConfig.DigIn6);
                            this.updateConfigurableInputControl(comboBoxInput7, ioConfig.DigIn7);
                            this.updateConfigurableInputControl(comboBoxInput8, ioConfig.DigIn8);
                            this.updateConfigurableOutputControl(this.comboBoxOutput4, ioConfig.DigOut4);
                            break;
                        case ModeSelectType.SMv2Analog:
                        case ModeSelectType.TorqueMode:
                        case ModeSelectType.VelocityMode:
                        case ModeSelectType.AnalogVelocity:
                        // These modes change no control. A mode not named in any case also leaves
                        // the switch without changes, and in both situations the two check boxes
                        // end the refresh hidden.
                        case ModeSelectType.DefaultList:
                            break;
                    }
                }
                finally
                {
                    // Runs on normal exit and on an exception, so the next call to this method is
                    // never blocked by a stale flag.
                    this.updateConfigurableIOControlsInProgress = false;
                }
            }
        }

        #endregion
    }
}
