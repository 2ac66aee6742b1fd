/*
 * Checks the digital input setup of the form's IO tab against the rules of the drive's current
 * mode select type, and fills the lookups that pair display text with digital input and output
 * configuration values. The check method reads the eight digital input assignments DigIn1 through
 * DigIn8 from the drive's IO configuration. It tests them with small predicates that each match
 * one input function, joined with || for "some input has it" or && for "no input has it". The
 * first rule that fails writes its message into a shared reason label, shows the label and returns
 * false. On success it returns true and uses the same label to report why IO editing is locked, if
 * it is. The same method also enables or disables the IO group boxes and refreshes the brake
 * settings control on every call.
 */
using System;
using System.Windows.Forms;

using System.Diagnostics;

using Fenlenex.ACSModel;
using System.Management.Instrumentation;
using static ACSCommLink.ACSCommAPI;

namespace IxbeVik
{
  partial class FormIxbeVik
  {
    #region Validation rules
    /// <summary>
    /// Returns whether the input assignments meet the current mode's rules. It also changes the
    /// form: group box enabled state, brake control contents, and the reason label's text and
    /// visibility.
    /// </summary>
    private bool isConfigured_tabPageIO()
    {
      // Starting from empty means a passing run has no leftover reason, and the lock messages near
      // the end can append with += without carrying text from an earlier call.
      labelIO_IsNotConfiguredReason.Text = string.Empty;

      //IO settings may only be modified while in control and with the drive disabled
      bool enableMotionSettings = (DriveActuatorMotorAssembly.Instance.MotionManager.HostInControl && !DriveActuatorMotorAssembly.Instance.MotionManager.isEnabled) || _isOfflineMode;
      // Group boxes are switched on or off here, before any mode rule can return early, so a
      // failing rule still leaves them matching the current control and enable state.
      groupBoxDigitalInputControl.Enabled = enableMotionSettings;
      groupBoxDigitalInputs.Enabled = enableMotionSettings;
      groupBoxDigitalOutputs.Enabled = enableMotionSettings;
      groupBoxIOCommands.Enabled = enableMotionSettings;
      groupBoxBrakeConfig.Enabled = enableMotionSettings;

      //................................................................
      //Brake Settings
      //................................................................
      if (DriveRuleSet.Instance.BrakeOutput == DriveRuleSet.Support.Yes)
      {
        // Refreshes the brake control only when the rule set supports a brake output. This runs
        // before the mode checks, so it happens whether or not the IO rules pass.
        controlBrakeSettingsUser.UpdateSettings(DriveActuatorMotorAssembly.Instance.Drive.BrakeSettings);
      }

      // Each case ends in break when its rules pass, or in return false at the first rule that
      // fails. Only one reason is shown even when several rules are broken, and the lock-state
      // section after the switch is skipped on failure.
      switch (DriveActuatorMotorAssembly.Instance.Drive.ModeSelectType)
      {
        case ModeSelectType.Pneumatic2Pos2Input:
        case ModeSelectType.Pneumatic3Pos3Input:
        case ModeSelectType.Pneumatic4PosMode:
        case ModeSelectType.Pneumatic8PosMode:
          // Passes if any of the eight inputs holds any of the four move select bits. Which input
          // or which bit does not matter: DigIn6 set to MoveSelectBit3 alone is enough.
          if (isPositionSelect(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn1) || isPositionSelect(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn2)
            || isPositionSelect(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn3) || isPositionSelect(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn4)
            || isPositionSelect(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn5) || isPositionSelect(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn6)
            || isPositionSelect(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn7) || isPositionSelect(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn8))
          {
            break;
          }
          //Errors
          labelIO_IsNotConfiguredReason.Text = "Pneumatic Modes must have at least one Move Select Input line defined...";
          // Each failure sets the text and then makes the label visible, because an earlier
          // passing call may have hidden it.
          labelIO_IsNotConfiguredReason.Visible = true;
          return false;

        // Index modes check three rules in a fixed order: move select, then Enable, then Start
        // Motion. The message names the first one missing, so a setup lacking all three reports
        // only the move select message at the bottom.
        case ModeSelectType.Index4Pos:
        case ModeSelectType.Index8Pos:
        case ModeSelectType.Index16Pos:
          if (isPositionSelect(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn1) || isPositionSelect(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn2)
            || isPositionSelect(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn3) || isPositionSelect(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn4)
            || isPositionSelect(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn5) || isPositionSelect(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn6)
            || isPositionSelect(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn7) || isPositionSelect(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn8))
          {
            // Needs a plain Enable input. An Enable/Start Motion input does not count here.
            if (isEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn1) || isEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn2)
              || isEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn3) || isEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn4)
              || isEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn5) || isEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn6)
              || isEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn7) || isEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn8))
            {
              // Needs a plain Start Motion input, and is reached only once both move select and
              // Enable were found.
              if (isStartMotion(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn1) || isStartMotion(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn2)
               || isStartMotion(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn3) || isStartMotion(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn4)
               || isStartMotion(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn5) || isStartMotion(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn6)
               || isStartMotion(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn7) || isStartMotion(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn8))
              {
                break;
              }
              // Reached when move select and Enable exist but no input is Start Motion.
              labelIO_IsNotConfiguredReason.Text = "Index Modes must have Start Motion Input line defined...";
              labelIO_IsNotConfiguredReason.Visible = true;
              return false;
            }
            // Reached when a move select input exists but no input is Enable.
            labelIO_IsNotConfiguredReason.Text = "Index Modes must have Enable Input line defined...";
            labelIO_IsNotConfiguredReason.Visible = true;
            return false;

          }
          labelIO_IsNotConfiguredReason.Text = "Index Modes must have at least one Move Select Input line defined...";
          labelIO_IsNotConfiguredReason.Visible = true;
          return false;

        // The Indexer rules split on IndexerOnStartup. With it set, Enable, Enable/Start Motion
        // and Start Motion are all forbidden. Otherwise the drive needs either a plain Enable
        // input or an Enable/Start Motion input, each with its own companion rules.
        case ModeSelectType.Indexer:
          if (DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.IndexerOnStartup.Value)
          {
            // The nested checks run Enable first, then Enable/Start Motion, then Start Motion, and
            // the first one found on any input picks the message.
            if (!isEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn1)
              && !isEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn2)
              && !isEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn3)
              && !isEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn4)
              && !isEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn5)
              && !isEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn6)
              && !isEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn7)
              && !isEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn8))
            {
              if (!isStartMotEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn1)
                && !isStartMotEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn2)
                && !isStartMotEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn3)
                && !isStartMotEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn4)
                && !isStartMotEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn5)
                && !isStartMotEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn6)
                && !isStartMotEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn7)
                && !isStartMotEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn8))
              {
                if (!isStartMotion(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn1) &&
                  !isStartMotion(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn2) &&
                  !isStartMotion(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn3) &&
                  !isStartMotion(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn4) &&
                  !isStartMotion(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn5) &&
                  !isStartMotion(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn6) &&
                  !isStartMotion(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn7) &&
                  !isStartMotion(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn8))
                {
                  // Passes only when no input carries any of the three functions. Home, stop,
                  // limit and move select assignments are not looked at in this branch.
                  break;
                }
                // Reached when Enable and Enable/Start Motion are absent but some input is Start
                // Motion.
                labelIO_IsNotConfiguredReason.Text = "Indexer On Powerup must not have a start motion line defined";
                labelIO_IsNotConfiguredReason.Visible = true;
                return false;
              }
              // Reached when no input is Enable but at least one is Enable/Start Motion.
              labelIO_IsNotConfiguredReason.Text = "Indexer On Powerup must not have a Enable/Start Motion line defined";
              labelIO_IsNotConfiguredReason.Visible = true;
              return false;
            }
            // Reached when any input is Enable, whatever the other inputs hold.
            labelIO_IsNotConfiguredReason.Text = "Indexer On Powerup must not have a Enable line defined (Auto Enables)";
            labelIO_IsNotConfiguredReason.Visible = true;
            return false;

          }
          else
          {
            // Plain Enable branch: it must not be combined with Enable/Start Motion, and then a
            // Start Motion input is required. For example, DigIn1 Enable plus DigIn2 Start Motion
            // passes; adding DigIn3 Enable/Start Motion fails with the mutually exclusive message.
            if (isEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn1) || isEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn2) || isEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn3) || isEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn4) || isEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn5) || isEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn6) || isEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn7) || isEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn8))
            {
              if (!(isStartMotEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn1) ||
                isStartMotEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn2) ||
                isStartMotEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn3) ||
                isStartMotEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn4) ||
                isStartMotEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn5) ||
                isStartMotEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn6) ||
                isStartMotEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn7) ||
                isStartMotEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn8)))
              {
                if (isStartMotion(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn1) || isStartMotion(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn2) || isStartMotion(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn3) || isStartMotion(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn4) || isStartMotion(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn5) || isStartMotion(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn6) || isStartMotion(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn7) || isStartMotion(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn8))
                {
                  break;
                }
                labelIO_IsNotConfiguredReason.Text = "Indexer Mode must have Start Motion line defined...";
                labelIO_IsNotConfiguredReason.Visible = true;
                return false;
              }
              labelIO_IsNotConfiguredReason.Text = "Indexer Mode Enable and Enable/Start Motion inputs are mutually exclusive";
              labelIO_IsNotConfiguredReason.Visible = true;
              return false;

            }
            // Reached only when no input is Enable. An Enable/Start Motion input then stands in
            // for it, but no input may also be Start Motion or Home.
            if (isStartMotEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn1) || isStartMotEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn2) || isStartMotEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn3) || isStartMotEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn4) || isStartMotEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn5) || isStartMotEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn6) || isStartMotEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn7) || isStartMotEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn8))
            {
              if (!(isStartMotion(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn1) ||
                isStartMotion(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn2) ||
                isStartMotion(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn3) ||
                isStartMotion(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn4) ||
                isStartMotion(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn5) ||
                isStartMotion(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn6) ||
                isStartMotion(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn7) ||
                isStartMotion(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn8)))
              {
                // Home is tested only after Start Motion was ruled out, so inputs holding both
                // Start Motion and Home report the Start Motion conflict instead.
                if (!(isHome(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn1) ||
                  isHome(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn2) ||
                  isHome(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn3) ||
                  isHome(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn4) ||
                  isHome(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn5) ||
                  isHome(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn6) ||
                  isHome(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn7) ||
                  isHome(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn8)))
                {
                  break;
                }
                // The two sentences are joined with CRLF so the label shows them on separate
                // lines.
                labelIO_IsNotConfiguredReason.Text = "Indexer Mode Enable/Start Motion and Home inputs are mutually exclusive\r\n" +
                                                     "It is recommended to home using an Indexed Move if Enable/Start Motion input is used";
                labelIO_IsNotConfiguredReason.Visible = true;
                return false;
              }
              labelIO_IsNotConfiguredReason.Text = "Indexer Mode Start Motion and Enable/Start Motion inputs are mutually exclusive";
              labelIO_IsNotConfiguredReason.Visible = true;
              return false;
            }
            // Reached when no input is Enable or Enable/Start Motion. Every path in this case ends
            // in break or return, so control never reaches the analog case.
            labelIO_IsNotConfiguredReason.Text = "Indexer Mode must have Enable Input line defined...";
            labelIO_IsNotConfiguredReason.Visible = true;
            return false;

          }

        // Analog modes need only a plain Enable input; an input set to Enable/Start Motion alone
        // does not satisfy this rule.
        case ModeSelectType.AnalogPosition:
        case ModeSelectType.AnalogVelocity:
          if (isEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn1) || isEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn2)
            || isEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn3) || isEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn4)
            || isEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn5) || isEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn6)
            || isEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn7) || isEnable(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn8))
          {
            break;
          }
          labelIO_IsNotConfiguredReason.Text = "Analog Modes must have Enable Input line defined...";
          labelIO_IsNotConfiguredReason.Visible = true;
          return false;

        // Mode types not listed above pass with no input checks.
        default:
          break;
      }

      // Reached only after the mode rules pass. When editing is locked the label explains why, yet
      // the method still returns true, so the lock affects only the group boxes and the label, not
      // the result.
      if (false == enableMotionSettings)
      {
        // In offline mode enableMotionSettings is true, so this block is skipped even without host
        // control.
        if (!DriveActuatorMotorAssembly.Instance.MotionManager.HostInControl)
        {
          // Assigned with = and the next message with +=. When the host lacks control and the
          // drive is enabled, both lines appear, control first and enable second.
          labelIO_IsNotConfiguredReason.Text = @"Drive must be in Software Control to modify IO" + "\r\n";
        }
        if (DriveActuatorMotorAssembly.Instance.MotionManager.isEnabled)
        {
          labelIO_IsNotConfiguredReason.Text += @"Drive must be disabled in order to modify IO" + "\r\n";
        }
        labelIO_IsNotConfiguredReason.Visible = true;
      }
      else
      {
        // Hides the label when editing is allowed, which clears a reason left visible by a
        // previous call.
        labelIO_IsNotConfiguredReason.Visible = false;
      }


      // True means the mode rules passed; it does not say whether IO can be edited right now.
      return true;
    }

    /// <summary>
    /// Matches any of the four move select bits, so the "at least one move select input" rules
    /// accept any bit on any input.
    /// </summary>
    private bool isPositionSelect(DigitalInputConfiguration config)
    {
      return (config == DigitalInputConfiguration.MoveSelectBit1 || config == DigitalInputConfiguration.MoveSelectBit2 || config == DigitalInputConfiguration.MoveSelectBit3 || config == DigitalInputConfiguration.MoveSelectBit4);
    }

    /// <summary>
    /// Matches only the plain Enable function. Enable/Start Motion is a separate value, tested by
    /// isStartMotEnable.
    /// </summary>
    private bool isEnable(DigitalInputConfiguration config)
    {
      return (config == DigitalInputConfiguration.Enable);
    }

    /// <summary>
    /// Matches the combined Enable/Start Motion function, which the Indexer rules accept in place
    /// of a plain Enable input but never together with one.
    /// </summary>
    private bool isStartMotEnable(DigitalInputConfiguration config)
    {
      return (config == DigitalInputConfiguration.EnableAndStartMotion);
    }
    /// <summary>
    /// Matches only plain Start Motion. The rules use it both to require the function (Index modes,
    /// and Indexer with Enable) and to forbid it (Indexer on startup, and Indexer with Enable/Start
    /// Motion).
    /// </summary>
    private bool isStartMotion(DigitalInputConfiguration config)
    {
      return (config == DigitalInputConfiguration.StartMotion);
    }
    /// <summary>
    /// Matches Home; only the Indexer branch with an Enable/Start Motion input looks at it.
    /// </summary>
    private bool isHome(DigitalInputConfiguration config)
    {
      return (config == DigitalInputConfiguration.Home);
    }
    /// <summary>
    /// Fills the input and output maps from display text to configuration value. The texts are the
    /// keys, so each must be unique within its map.
    /// </summary>
    private void InitializeIOTab()
    {
      // Cleared before filling, so calling this again rebuilds the same entries instead of adding
      // them a second time.
      digitalInputConfigMap.Clear();
      digitalInputConfigMap.Add("Not Configured", DigitalInputConfiguration.NotConfigured);
      digitalInputConfigMap.Add("Enable", DigitalInputConfiguration.Enable);
      digitalInputConfigMap.Add("Start Motion", DigitalInputConfiguration.StartMotion);
      digitalInputConfigMap.Add("Home", DigitalInputConfiguration.Home);
      // "Software Stop" maps to Stop and "Stop Motion" maps to StopMotion; these are two distinct
      // values.
      digitalInputConfigMap.Add("Software Stop", DigitalInputConfiguration.Stop);
      digitalInputConfigMap.Add("Stop Motion", DigitalInputConfiguration.StopMotion);
      digitalInputConfigMap.Add("Negative Limit Switch", DigitalInputConfiguration.NegativeLimitSW);
      digitalInputConfigMap.Add("Positive Limit Switch", DigitalInputConfiguration.PositiveLimitSW);
      digitalInputConfigMap.Add("Move Select 1 (MS1)", DigitalInputConfiguration.MoveSelectBit1);
      digitalInputConfigMap.Add("Move Select 2 (MS2)", DigitalInputConfiguration.MoveSelectBit2);
      digitalInputConfigMap.Add("Move Select 3 (MS3)", DigitalInputConfiguration.MoveSelectBit3);
      digitalInputConfigMap.Add("Move Select 4 (MS4)", DigitalInputConfiguration.MoveSelectBit4);
      digitalInputConfigMap.Add("Pause Indexer", DigitalInputConfiguration.PauseIndexer);
      // This entry pairs with the value that isStartMotEnable tests in the Indexer rules.
      digitalInputConfigMap.Add("Enable/Start Motion", DigitalInputConfiguration.EnableAndStartMotion);

      digitalOutputConfigMap.Clear();
      digitalOutputConfigMap.Add("Not Configured", DigitalOutputConfiguration.NotConfigured);
      // "Zone" maps to InPosition, while the "In Position" text at the end maps to InPosition2, so
      // the display text does not follow the enum names.
      digitalOutputConfigMap.Add("Zone", DigitalOutputConfiguration.InPosition);
      digitalOutputConfigMap.Add("Motion Complete", DigitalOutputConfiguration.MotionComplete);
      digitalOutputConfigMap.Add("Home Complete", DigitalOutputConfiguration.HomeComplete);
      digitalOutputConfigMap.Add("Fault", DigitalOutputConfiguration.Fault);
      digitalOutputConfigMap.Add("Brake", DigitalOutputConfiguration.Brake);
      digitalOutputConfigMap.Add("Indexer Complete", DigitalOutputConfiguration.IndexComplete);
      digitalOutputConfigMap.Add("In Position", DigitalOutputConfiguration.InPosition2);
    }
  }
  #endregion
}
