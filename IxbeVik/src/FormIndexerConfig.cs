/*
 * Edits an indexer table of linked records and keeps it in step with the drive model, with one row
 * control per record. Each record has a 1-based TableNum, a PositionPointer where 0 means free and
 * n means sequencer entry n - 1, and a NextIndexerTableIndex naming the element that follows; a
 * record that points to itself ends its chain. Edits never rebuild the rows directly: UpdateAll or
 * the VisibleChanged handler restarts a 100 ms timer, and the rows, LEDs, launch-point chains and
 * hide filter are rebuilt once about a second passes with no new request. A 250 ms poller copies
 * the drive's current index into the selection while the host is not in control, and closes the
 * form when the drive is gone outside simulation. A one-second walker steps the selection along a
 * chain for Play, and import and export copy a chain to and from the motion sequencer list, where
 * -1 marks an unused entry.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using CustomControls;
using Fenlenex.ACSModel;

namespace IxbeVik 
{
    public partial class FormIndexerConfig : Form
    {

        /// <summary>
        /// Raised from the selection handler with the selected element's PositionPointer value
        /// converted to int, so subscribers get 0 when the selected element is free.
        /// </summary>
        public delegate void ControlIndexerMoveSelectedHandler(int MoveNum);
        public event ControlIndexerMoveSelectedHandler ControlIndexerMoveSelectDetected;

        /// <summary>
        /// Drives the debounced reload in UpdateOneShot_Tick; it starts disabled and is switched on
        /// by UpdateAll.
        /// </summary>
        System.Windows.Forms.Timer UpdateTimer = new System.Windows.Forms.Timer() { Enabled = false, Interval = 100 }; //fast timer

        /// <summary>
        /// Milliseconds counted since the last UpdateAll; each call resets it to 0, so a burst of
        /// requests keeps pushing the reload back.
        /// </summary>
        int UpdateTicks = 0;
        /// <summary>
        /// The reload runs on the first tick where UpdateTicks is above this, which with the 100 ms
        /// interval is the eleventh tick, about 1.1 s after the last request.
        /// </summary>
        const int UpdateMaxMS = 1000; //set to 1 second
        /// <summary>
        /// Guards UpdateOneShot_Tick so a tick that arrives while a reload is still in progress
        /// does nothing except add its interval.
        /// </summary>
        bool Updating = false;
        /// <summary>
        /// TableNum of the element selected last, whether by a row, the poller or the walker; 0
        /// means nothing has been selected yet, and the selection-dependent buttons stay disabled
        /// or return early.
        /// </summary>
        int _lastSelectedIndex = 0;
        /// <summary>
        /// Last 1-based index read from the drive by the poller; because it starts at 1, a first
        /// reading of raw 0 (table 1) is not treated as a change.
        /// </summary>
        int prevIdx = 1;

        /// <summary>
        /// Set by Stop and read by the next walker tick, which clears it and leaves the walker off.
        /// </summary>
        private bool setStop = false;

        /// <summary>
        /// Starts true, so the first reload hides every unassigned element; Hide Inactive and Show
        /// All switch it, and every reload reapplies the hide while it is true.
        /// </summary>
        private bool _hideInactive = true;

        public FormIndexerConfig()
        {
            InitializeComponent();
            // Wires the debounced reload; the poller and walker timers are hooked up in
            // InitializeComponent.
            UpdateTimer.Tick += new EventHandler(UpdateOneShot_Tick);
        }

        /// <summary>
        /// Launch chains, one list per record: position j holds the TableNums reached from the
        /// launch element with TableNum j + 1 and stays empty when that element is not a launch
        /// point. It is rebuilt from scratch on each UpdateLaunchPoints.
        /// </summary>
        List<List<int>> controlLaunchPoints = new List<List<int>>();

        private void FormIndexerConfig_VisibleChanged(object sender, EventArgs e)
        {
            // Showing or hiding the form, and every edit in this class that calls this handler
            // directly, only schedules a reload; the rebuild itself happens later on UpdateTimer.
            UpdateAll();
        }

        public void UpdateAll()
        {
            // While hidden nothing is scheduled, and a tick that fires after the form was hidden
            // turns the timer off without loading.
            if (Visible)
            {
                // Restarting the count without restarting the timer is what debounces: each call
                // moves the reload to about a second after the most recent request.
                UpdateTicks = 0;
                if (!UpdateTimer.Enabled)
                {
                    UpdateTimer.Enabled = true;
                }
            }
        }

        void UpdateOneShot_Tick(object sender, EventArgs e)
        {
            // The interval is added even while a reload is running, so the count keeps advancing.
            UpdateTicks += UpdateTimer.Interval;
            if (!Updating)
            {
                Updating = true;
                // Until the threshold is passed the tick just returns, leaving the timer running.
                if (UpdateTicks > UpdateMaxMS)
                {
                    // The timer is stopped before the rebuild so one burst of requests produces
                    // one reload.
                    UpdateTimer.Enabled = false;
                    UpdateTicks = 0;
                    if (Visible)
                    {
                        this.SuspendLayout();
                        // The panel is hidden while its rows are replaced so they are not laid out
                        // and drawn one at a time. The launch chains and the hide filter read the
                        // rows, so they must run after LoadItemsFromModel.
                        panelIndexerItems.Visible = false;
                        LoadItemsFromModel();
                        UpdateLEDsFromModel();
                        UpdateLaunchPoints();
                        if (_hideInactive)
                        {
                            // Newly created rows are visible by default, so the filter has to be
                            // applied again to every fresh set of rows.
                            toolStripButtonHideInactive_Click(this, new EventArgs());
                        }
                        panelIndexerItems.Visible = true;
                        this.ResumeLayout();
                    }
                }
                Updating = false;
            }
        }

        //Form LOAD
        public void LoadItemsFromModel()
        {
            // The rows of the last load are disposed, not only removed, so their handles go.
            foreach (Control oldItem in panelIndexerItems.Controls.Cast<Control>().ToList())
            {
                oldItem.Dispose();
            }
            panelIndexerItems.Controls.Clear();
            //load all index positions to the panel
            for (int i = 0; i < DriveActuatorMotorAssembly.Instance.Drive.IndexerSetupRecordList.indexerSetupRecords.Count; i++)
            {
                // One row per record, created in table order from the model's record list.
                ControlIndexerItem item = new ControlIndexerItem(DriveActuatorMotorAssembly.Instance.Drive.IndexerSetupRecordList.indexerSetupRecords[i]);
                // Row selections go to item_ControlIndexerSelectDetected with the row's table
                // number and linked number, the same handler the poller calls.
                item.ControlIndexerSelectDetected += new ControlIndexerItem.ControlIndexerSelectedHandler(item_ControlIndexerSelectDetected);
                item.Dock = DockStyle.Top;
                // Any data edit in a row recomputes all launch chains, so every row's launch-point
                // markers follow the new links.
                item.ControlIndexerDataUpdated += new ControlIndexerItem.ControlIndexerDataUpdatedHandler(item_ControlIndexerDataUpdated);
                // Since each new row is brought to the front, Controls ends up in reverse record
                // order, with Controls[0] holding the last record; Add Element relies on this when
                // it walks Controls from the back.
                panelIndexerItems.Controls.Add(item);
                item.BringToFront(); //add in reverse order so that they will dock properly
                // All rows share one context menu, and its Move Up and Move Down act on
                // _lastSelectedIndex rather than on the row that was clicked.
                item.ContextMenuStrip = contextMenuStripOptions;
            }

            // Reset All is not in this list; the selection-dependent buttons are enabled only if a
            // selection survives from before the reload.
            toolStripButtonResetSingle.Enabled = toolStripButtonImport.Enabled = toolStripButtonExport.Enabled = toolStripButtonSequence.Enabled = toolStripButtonPlay.Enabled = (_lastSelectedIndex != 0);
        }
        void item_ControlIndexerDataUpdated()
        {
            // All chains are recomputed, not just the edited one, because a changed Next or
            // pointer can move elements into or out of several chains.
            UpdateLaunchPoints();
        }
        public void UpdatePositionIndexCB()
        {
            
            // Go through all controls and tell them to check if their pos index choices have changed
            foreach (Control item in panelIndexerItems.Controls)
            {
                // The test is an exact type match, so only ControlIndexerItem rows are asked to
                // refresh their position choices and other controls are passed over.
                if (item.GetType() == typeof(ControlIndexerItem))
                {
                    ((ControlIndexerItem)item).UpdatePositionIndexSelectionsFromModel();
                }
            }

        }
        private void timerIndexPoller_Tick(object sender, EventArgs e)
        {

            // Polling is skipped while the host is in control or the form is hidden; the toolbar
            // update below runs on every tick regardless.
            if (!DriveActuatorMotorAssembly.Instance.MotionManager.HostInControl && Visible)
            {
                // The logging flag of idxPTR is saved, switched off for this one read and
                // restored, so a poll every 250 ms does not fill the log.
                bool isLogging = ACSCommLink.ACSCommAPI.Instance.idxPTR.logThis;
                ACSCommLink.ACSCommAPI.Instance.idxPTR.logThis = false;//comment this out to debug the idx commands
                ACSCommLink.ACSCommandResponse ret = ACSCommLink.ACSCommAPI.Instance.idxPTR.Get();
                ACSCommLink.ACSCommAPI.Instance.idxPTR.logThis = isLogging;

                if (ret.WasSuccessful())
                {
                    // The drive reports the index zero-based; adding 1 gives the table number, so
                    // a reading of 4 selects element 5.
                    int GetIdx = (int)ret.ResponseValueLong() + 1;
                    // Only a change is acted on, so a selection the user makes by hand is not
                    // overwritten on every tick while the drive stays on the same index.
                    if (prevIdx != GetIdx)
                    {
                        foreach (IndexerSetupRecord idx in DriveActuatorMotorAssembly.Instance.Drive.IndexerSetupRecordList.indexerSetupRecords)
                        {
                            // The record with this table number is selected and its Next element
                            // marked as linked; if no record matches, nothing is selected but
                            // prevIdx still moves on.
                            if (idx.TableNum == GetIdx)
                            {
                                item_ControlIndexerSelectDetected(idx.TableNum, (int)idx.NextIndexerTableIndex.Value);
                                break;
                            }
                        }
                        prevIdx = GetIdx;
                    }

                }

            }

            //Disable interactions when DAMA is in control
            //Disable interactions when the drive is running
            toolStripTools.Enabled = toolStripTools2.Enabled = contextMenuStripOptions.Enabled = (DriveActuatorMotorAssembly.Instance.MotionManager.HostInControl && DriveActuatorMotorAssembly.Instance.MotionManager.isMotionComplete) || DriveActuatorMotorAssembly.Instance.isSimulated;
            // With no connected drive and no simulation, the form closes itself on the next poll.
            if (!DriveActuatorMotorAssembly.Instance.DriveConnected() && !DriveActuatorMotorAssembly.Instance.isSimulated)
            {
                Close();
            }
        }


        public void UpdateLaunchPoints()
        {

            int counter = 0;
            // A new list replaces the old one each time, with one empty entry per record, so
            // WalkSequence can store a chain at launch TableNum - 1.
            controlLaunchPoints = new List<List<int>>();
            for(int i = 0; i < DriveActuatorMotorAssembly.Instance.Drive.IndexerSetupRecordList.indexerSetupRecords.Count; i++)
            {
                controlLaunchPoints.Add(new List<int>());
            }

            // First pass: every launch row's chain is walked into controlLaunchPoints. The markers
            // are set only in the second pass, once all chains are known, because one row can
            // belong to several chains.
            for (int i = 0; i < panelIndexerItems.Controls.Count; i++)
            {
                if (panelIndexerItems.Controls[i].GetType() == typeof(ControlIndexerItem))
                {
                    if (((ControlIndexerItem)panelIndexerItems.Controls[i]).IsLaunchPoint())
                    {
                        //walk sequence
                        counter++;
                        int launchNum = ((ControlIndexerItem)panelIndexerItems.Controls[i]).theRecord.TableNum;
                        // WalkSequence treats a record's list position as TableNum - 1, both when
                        // starting and when storing the result.
                        WalkSequence(launchNum);
                    }
                }
            }

            for (int i = 0; i < panelIndexerItems.Controls.Count; i++)
            {
                if (panelIndexerItems.Controls[i].GetType() == typeof(ControlIndexerItem))
                {
                    ((ControlIndexerItem)panelIndexerItems.Controls[i]).ClearLaunchPoints();
                    // j is the zero-based list position, so a row lying in the chain that starts
                    // at element 3 receives AddLaunchPoint(2).
                    for(int j = 0; j < controlLaunchPoints.Count; j++)
                    {
                        if (controlLaunchPoints[j].Contains(((ControlIndexerItem)panelIndexerItems.Controls[i]).theRecord.TableNum))
                        {
                            ((ControlIndexerItem)panelIndexerItems.Controls[i]).AddLaunchPoint(j);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Follows Next links from launchElement and records the table numbers visited, in order,
        /// as that element's chain.
        /// </summary>
        void WalkSequence(int launchElement)
        {
            List<int> chainTableNumbers = new List<int>();
            bool walkDone = false;
            // Array position of the start record; throughout the walk list positions and table
            // numbers are taken to differ by one.
            int currNum = launchElement - 1;

            while (!walkDone)
            {
                // A repeat visit ends the walk, which is how a self-linked end element stops it:
                // element 7 with Next 7 is added once and then seen again.
                if (!chainTableNumbers.Contains(DriveActuatorMotorAssembly.Instance.Drive.IndexerSetupRecordList.indexerSetupRecords[currNum].TableNum))
                {
                    chainTableNumbers.Add(DriveActuatorMotorAssembly.Instance.Drive.IndexerSetupRecordList.indexerSetupRecords[currNum].TableNum);
                }
                else
                {
                    walkDone = true;
                }
                // Next is 1-based, so a Next of 0 gives -1 and ends the walk too. Example: 1
                // points to 3 and 3 points to itself, giving the chain [1, 3].
                currNum = (int)DriveActuatorMotorAssembly.Instance.Drive.IndexerSetupRecordList.indexerSetupRecords[currNum].NextIndexerTableIndex.Value - 1;
                if (currNum == -1)
                {
                    walkDone = true;
                }
            }

            // Replaces the empty list created for this launch element in UpdateLaunchPoints.
            controlLaunchPoints[launchElement - 1] = chainTableNumbers;
        }

        #region LED control

        /// <summary>
        /// The Start and MS updaters are public and only forward the given state to their LED
        /// controls.
        /// </summary>
        public void UpdateStartMotionLED(bool enabled)
        {
            userControlLEDStartMotion.UpdateImage(enabled);
        }

        public void UpdateMS1LED(bool enabled)
        {
            pictureBoxModeSetupMS1.UpdateImage(enabled);
        }

        public void UpdateMS2LED(bool enabled)
        {
            pictureBoxModeSetupMS2.UpdateImage(enabled);
        }

        public void UpdateMS3LED(bool enabled)
        {
            pictureBoxModeSetupMS3.UpdateImage(enabled);
        }

        public void UpdateMS4LED(bool enabled)
        {
            pictureBoxModeSetupMS4.UpdateImage(enabled);
        }

        private void UpdateLEDsFromModel()
        {
            // The Start LED and its label are shown or hidden together, only when
            // startMotionInputRequired finds a matching input.
            labelStartMotionLable.Visible = userControlLEDStartMotion.Visible = startMotionInputRequired(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration);
            // Whatever state it was left in, the Start LED is reset to off on every reload.
            userControlLEDStartMotion.UpdateImage(false);  //we should never get a poll response that StartMotion == on, so set it off always
            // MS LED visibility follows the input configuration as it stands at reload time.
            showHideMSControls(DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration);
        }

        private static void showHideMSLED(bool isVisible, UserControlLED led, Label label)
        {
            // Visibility is set on the LED and its label together so a hidden bit never leaves a
            // stray caption.
            led.Visible = isVisible;
            if (!isVisible) led.UpdateImage(UserControlLED.LEDState.Off); //turn it off so we don't accidentally send that command later
            label.Visible = isVisible; //turn on the text near the LED
        }

        private void showHideMSControls(Fenlenex.ACSModel.IOConfiguration iOConfiguration)
        {
            //hide all first
            showHideMSLED(false, pictureBoxModeSetupMS1, labelModeSetupMS1);
            showHideMSLED(false, pictureBoxModeSetupMS2, labelModeSetupMS2);
            showHideMSLED(false, pictureBoxModeSetupMS3, labelModeSetupMS3);
            showHideMSLED(false, pictureBoxModeSetupMS4, labelModeSetupMS4);

            // Make each one visible on demand
            if (   iOConfiguration.DigIn1 == ACSCommLink.ACSCommAPI.DigitalInputConfiguration.ModeSetup1
                || iOConfiguration.DigIn2 == ACSCommLink.ACSCommAPI.DigitalInputConfiguration.ModeSetup1
                || iOConfiguration.DigIn3 == ACSCommLink.ACSCommAPI.DigitalInputConfiguration.ModeSetup1
                || iOConfiguration.DigIn4 == ACSCommLink.ACSCommAPI.DigitalInputConfiguration.ModeSetup1
                || iOConfiguration.DigIn5 == ACSCommLink.ACSCommAPI.DigitalInputConfiguration.ModeSetup1
                || iOConfiguration.DigIn6 == ACSCommLink.ACSCommAPI.DigitalInputConfiguration.ModeSetup1
                || iOConfiguration.DigIn7 == ACSCommLink.ACSCommAPI.DigitalInputConfiguration.ModeSetup1
                || iOConfiguration.DigIn8 == ACSCommLink.ACSCommAPI.DigitalInputConfiguration.ModeSetup1
                )
            {
                // MS1 appears when any of the eight inputs is set to ModeSetup1; MS2 below uses
                // ModeSetup2, while MS3 and MS4 are driven by inputs set to Jog5 and Jog6.
                showHideMSLED(true, pictureBoxModeSetupMS1, labelModeSetupMS1);
            }

            if (iOConfiguration.DigIn1 == ACSCommLink.ACSCommAPI.DigitalInputConfiguration.ModeSetup2
                || iOConfiguration.DigIn2 == ACSCommLink.ACSCommAPI.DigitalInputConfiguration.ModeSetup2
                || iOConfiguration.DigIn3 == ACSCommLink.ACSCommAPI.DigitalInputConfiguration.ModeSetup2
                || iOConfiguration.DigIn4 == ACSCommLink.ACSCommAPI.DigitalInputConfiguration.ModeSetup2
                || iOConfiguration.DigIn5 == ACSCommLink.ACSCommAPI.DigitalInputConfiguration.ModeSetup2
                || iOConfiguration.DigIn6 == ACSCommLink.ACSCommAPI.DigitalInputConfiguration.ModeSetup2
                || iOConfiguration.DigIn7 == ACSCommLink.ACSCommAPI.DigitalInputConfiguration.ModeSetup2
                || iOConfiguration.DigIn8 == ACSCommLink.ACSCommAPI.DigitalInputConfiguration.ModeSetup2
                )
            {
                showHideMSLED(true, pictureBoxModeSetupMS2, labelModeSetupMS2);
            }

            if (iOConfiguration.DigIn1 == ACSCommLink.ACSCommAPI.DigitalInputConfiguration.Jog5
                || iOConfiguration.DigIn2 == ACSCommLink.ACSCommAPI.DigitalInputConfiguration.Jog5
                || iOConfiguration.DigIn3 == ACSCommLink.ACSCommAPI.DigitalInputConfiguration.Jog5
                || iOConfiguration.DigIn4 == ACSCommLink.ACSCommAPI.DigitalInputConfiguration.Jog5
                || iOConfiguration.DigIn5 == ACSCommLink.ACSCommAPI.DigitalInputConfiguration.Jog5
                || iOConfiguration.DigIn6 == ACSCommLink.ACSCommAPI.DigitalInputConfiguration.Jog5
                || iOConfiguration.DigIn7 == ACSCommLink.ACSCommAPI.DigitalInputConfiguration.Jog5
                || iOConfiguration.DigIn8 == ACSCommLink.ACSCommAPI.DigitalInputConfiguration.Jog5
                )
            {
                showHideMSLED(true, pictureBoxModeSetupMS3, labelModeSetupMS3);
            }

            if (iOConfiguration.DigIn1 == ACSCommLink.ACSCommAPI.DigitalInputConfiguration.Jog6
                || iOConfiguration.DigIn2 == ACSCommLink.ACSCommAPI.DigitalInputConfiguration.Jog6
                || iOConfiguration.DigIn3 == ACSCommLink.ACSCommAPI.DigitalInputConfiguration.Jog6
                || iOConfiguration.DigIn4 == ACSCommLink.ACSCommAPI.DigitalInputConfiguration.Jog6
                || iOConfiguration.DigIn5 == ACSCommLink.ACSCommAPI.DigitalInputConfiguration.Jog6
                || iOConfiguration.DigIn6 == ACSCommLink.ACSCommAPI.DigitalInputConfiguration.Jog6
                || iOConfiguration.DigIn7 == ACSCommLink.ACSCommAPI.DigitalInputConfiguration.Jog6
                || iOConfiguration.DigIn8 == ACSCommLink.ACSCommAPI.DigitalInputConfiguration.Jog6
                )
            {
                showHideMSLED(true, pictureBoxModeSetupMS4, labelModeSetupMS4);
            }
        }

        private static bool isLEDOn(UserControlLED led)
        {
            // A hidden LED reads as off even if its State is On, so hidden LEDs never add their
            // weight in UpdateStartIndex.
            return led.Visible && led.State == UserControlLED.LEDState.On;
        }

        //click events
        private void toggleLED(UserControlLED led)
        {
            // The new state is the opposite of what isLEDOn reports.
            led.UpdateImage(!isLEDOn(led));
            Refresh(); //for some reason the image won't update after it's changed
        }

        private void pictureBoxModeSetupMS1_Click(object sender, EventArgs e)
        {
            // In monitor-only mode clicks leave the LEDs and the input selection untouched; the
            // same check guards all four MS clicks.
            if (!DriveActuatorMotorAssembly.Instance.monitorOnly)
            {
                toggleLED(pictureBoxModeSetupMS1);
                UpdateStartIndex();
            }
        }

        private void pictureBoxModeSetupMS2_Click(object sender, EventArgs e)
        {
            if (!DriveActuatorMotorAssembly.Instance.monitorOnly)
            {
                toggleLED(pictureBoxModeSetupMS2);
                UpdateStartIndex();
            }
        }

        private void pictureBoxModeSetupMS3_Click(object sender, EventArgs e)
        {
            if (!DriveActuatorMotorAssembly.Instance.monitorOnly)
            {
                toggleLED(pictureBoxModeSetupMS3);
                UpdateStartIndex();
            }
        }

        private void pictureBoxModeSetupMS4_Click(object sender, EventArgs e)
        {
            if (!DriveActuatorMotorAssembly.Instance.monitorOnly)
            {
                toggleLED(pictureBoxModeSetupMS4);
                UpdateStartIndex();
            }
        }

        public void UpdateStartIndex()
        {
            // The four visible LEDs form a binary number with MS1 as the lowest bit, offset by one
            // to match 1-based table numbers. Example: MS1 and MS3 on gives 1 + 1 + 4 = 6; all off
            // gives 1 and all on gives 16.
            int newIndex = 1;

            newIndex += isLEDOn(pictureBoxModeSetupMS1) ? 1 : 0;
            newIndex += isLEDOn(pictureBoxModeSetupMS2) ? 2 : 0;
            newIndex += isLEDOn(pictureBoxModeSetupMS3) ? 4 : 0;
            newIndex += isLEDOn(pictureBoxModeSetupMS4) ? 8 : 0;

            foreach (Control c in panelIndexerItems.Controls)
            {
                if (c.GetType() == typeof(ControlIndexerItem))
                {
                    // Only the row whose table number equals the computed value gets
                    // InputSelected; if no row has that number, every row is cleared.
                    if (((ControlIndexerItem)c).theRecord.TableNum == newIndex)
                    {
                        ((ControlIndexerItem)c).InputSelected = true;
                    }
                    else
                    {
                        ((ControlIndexerItem)c).InputSelected = false;
                    }
                }
            }
        }
        #endregion LED control

        /// <summary>
        /// Shared selection path for row clicks and the poller: index is the element to select and
        /// linkedIndex the element it links to.
        /// </summary>
        void item_ControlIndexerSelectDetected(int index, int linkedIndex)
        {
            // Stored first, so the walker, the move commands and the toolbar buttons afterwards
            // act on this element.
            _lastSelectedIndex = index;
            foreach (Control c in panelIndexerItems.Controls)
            {
                if (c.GetType() == typeof(ControlIndexerItem))
                {
                    // The selected test comes first, so an element that links to itself is marked
                    // Selected rather than Linked.
                    if (((ControlIndexerItem)c).theRecord.TableNum == index)
                    {
                        ((ControlIndexerItem)c).Selected = true;
                        if (ControlIndexerMoveSelectDetected != null)
                        {
                            // Raised only when a handler is attached, with the selected element's
                            // PositionPointer converted to int.
                            ControlIndexerMoveSelectDetected(Convert.ToInt32(((ControlIndexerItem)c).theRecord.PositionPointer.Value));
                        }
                    }
                    else if (((ControlIndexerItem)c).theRecord.TableNum == linkedIndex)
                    {
                        ((ControlIndexerItem)c).Linked = true;
                    }
                    else
                    {
                        ((ControlIndexerItem)c).Linked = ((ControlIndexerItem)c).Selected = false;
                    }
                }
            }

            // The sequence view is created with the form and only recreated when the diagram
            // button is pressed, so once it has been closed this check skips the highlight.
            if (!sv.IsDisposed)
            {
                sv.HighlightIndex(index);
            }

            // Chains are rebuilt so the launch markers match the links as they stand now.
            UpdateLaunchPoints();
            // Unlike LoadItemsFromModel, this also enables Reset All, because a selection now
            // exists.
            toolStripButtonReset.Enabled = toolStripButtonResetSingle.Enabled = toolStripButtonImport.Enabled = toolStripButtonExport.Enabled =
            toolStripButtonSequence.Enabled = toolStripButtonPlay.Enabled = true;
        }

        private bool startMotionInputRequired(Fenlenex.ACSModel.IOConfiguration ioConfiguration)
        {
            // True when input 1 is configured as StartMotion, or when any of inputs 2 to 8 is
            // configured as PositionBit1.
            return (ioConfiguration.DigIn1 == ACSCommLink.ACSCommAPI.DigitalInputConfiguration.StartMotion
                || ioConfiguration.DigIn2 == ACSCommLink.ACSCommAPI.DigitalInputConfiguration.PositionBit1
                || ioConfiguration.DigIn3 == ACSCommLink.ACSCommAPI.DigitalInputConfiguration.PositionBit1
                || ioConfiguration.DigIn4 == ACSCommLink.ACSCommAPI.DigitalInputConfiguration.PositionBit1
                || ioConfiguration.DigIn5 == ACSCommLink.ACSCommAPI.DigitalInputConfiguration.PositionBit1
                || ioConfiguration.DigIn6 == ACSCommLink.ACSCommAPI.DigitalInputConfiguration.PositionBit1
                || ioConfiguration.DigIn7 == ACSCommLink.ACSCommAPI.DigitalInputConfiguration.PositionBit1
                || ioConfiguration.DigIn8 == ACSCommLink.ACSCommAPI.DigitalInputConfiguration.PositionBit1);
        }

        /// <summary>
        /// Copies the sequencer list into the indexer from element index onward, writing pointers
        /// and chaining the elements with Next links. With skipLaunchpoints true, every entry after
        /// the first avoids launch points and elements that already hold a pointer.
        /// </summary>
        void insertSequenceAtIndex(int index, bool skipLaunchpoints)
        {
            // Counts every entry that is not -1 anywhere in the list, while the copy loop below
            // stops at the first -1.
            int seqLength = 0;
            bool first = true;
            for (int i = 0; i < DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.SequenceList.Length; i++)
            {
                if (DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.SequenceList[i] != -1)
                {
                    seqLength++;
                }
            }

            // Find out how big the sequence is from the selected element
            int maxSeqLength = 0, free = 0;
            // An element whose PositionPointer is 0 counts as free. The free counter tallies free
            // launch points, matched by their 1-based table number.
            for (int i = 0; i < DriveActuatorMotorAssembly.Instance.Drive.IndexerSetupRecordList.indexerSetupRecords.Count; i++)
            {
                if (DriveActuatorMotorAssembly.Instance.Drive.IndexerSetupRecordList.indexerSetupRecords[i].PositionPointer.Value == 0)
                {
                    maxSeqLength++;
                    foreach (Control c in panelIndexerItems.Controls)
                    {
                        if (c.GetType() == typeof(ControlIndexerItem))
                        {
                            if (((ControlIndexerItem)c).IsLaunchPoint())
                            {
                                if (((ControlIndexerItem)c).theRecord.TableNum == i + 1)
                                {
                                    free++;
                                }
                            }
                        }
                    }
                }
            }

            // The first entry goes into the selected element without any free check, hence the +1:
            // five entries need at least four free elements, so with maxSeqLength 3 the import is
            // refused.
            if (seqLength > maxSeqLength + 1)
            {
                MessageBox.Show("Need " + seqLength + " open spaces, but only " + maxSeqLength + " exist.", 
                "Not enough free elements available", 
                MessageBoxButtons.OK, 
                MessageBoxIcon.Error);
                return;
            }
            else if (seqLength > maxSeqLength - free + 1)
            {
                // The second check leaves out free launch points: with 6 free elements of which 2
                // are launch points, up to 5 entries fit without them. Answering Yes turns
                // skipping off entirely, so entries then go into consecutive elements from index,
                // whatever those hold.
                if (MessageBox.Show("There are not enough free elements available.  Would you like to use Entry Points as elements to support this sequence?",
                    "Use Entry Points?",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question)
                    ==
                    DialogResult.Yes)
                {
                    skipLaunchpoints = false;
                }
                else
                {
                    return;
                }
            }

            // skipped counts elements jumped over since index, skipBranch records that the current
            // entry had to jump, and prevPos keeps the array position of the previous entry's
            // element.
            int skipped = 0;
            bool skipBranch = false;
            int prevPos = 0;
            IndexerSetupRecord prevIS = null;

            // idxCntr counts the entries placed, so each entry's table number is idxCntr + index +
            // skipped.
            int idxCntr = 0;

            // True whenever index is at most the record count.
            if (DriveActuatorMotorAssembly.Instance.Drive.IndexerSetupRecordList.indexerSetupRecords.Count - index + 1 > 0)
            {
                //populate the sequence from top to bottom
                for (int i = 0; i < DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.SequenceList.Length; i++)
                {
                    // Entries after the first -1 are not copied.
                    if (DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.SequenceList[i] == -1)
                    {
                        break;
                    }
                    
                    //if we want to skip entry points
                    if (skipLaunchpoints && !first)
                    {
                        // The scan over the rows restarts after every skip, since the next
                        // candidate may also be taken.
                        bool validSpot = false;
                        while (!validSpot)
                        {
                            //ok to "found" the space by default
                            validSpot = true;
                            // then only set to not-found if the element is taken and is a Launch Point
                            foreach (Control c in panelIndexerItems.Controls)
                            {
                                if (c.GetType() == typeof(ControlIndexerItem))
                                {
                                    if (((ControlIndexerItem)c).IsLaunchPoint() || ((ControlIndexerItem)c).theRecord.PositionPointer.Value != 0)//if the spot is free, but a launchpoint
                                    {
                                        // Example: index 5, one entry placed, element 6 a launch
                                        // point; 1 + 5 + 0 = 6 is rejected, skipped becomes 1 and
                                        // element 7 is tried next.
                                        if (((ControlIndexerItem)c).theRecord.TableNum == idxCntr + index + skipped)
                                        {
                                            skipped++;
                                            validSpot = false;
                                            skipBranch = true;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Running past the end of the table wraps back to element 1 once, and this entry
                    // looks for its free slot again from there. If the start was already 1, the rest
                    // of the sequence is dropped.
                    if (idxCntr + index + skipped > DriveActuatorMotorAssembly.Instance.Drive.IndexerSetupRecordList.indexerSetupRecords.Count)
                    {
                        if (index == 1)
                        {
                            break;
                        }
                        index = 1;
                        idxCntr = 0;
                        skipped = 0;
                        i--;
                        continue;
                    }

                    //For each entry, select a free spot if available
                    DriveActuatorMotorAssembly.Instance.Drive.IndexerSetupRecordList.indexerSetupRecords[idxCntr + index + skipped - 1].PositionPointer.Value = DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.SequenceList[i] + 1;

                    // Set the next pointers for our sequence
                    if (prevIS != null && prevIS.NextIndexerTableIndex.Value != DriveActuatorMotorAssembly.Instance.Drive.IndexerSetupRecordList.indexerSetupRecords[idxCntr + index + skipped - 1].TableNum)
                    {
                        // The previous element is repointed here whenever the slot chosen differs
                        // from its provisional Next, which happens after a skip or after wrapping
                        // back to element 1.
                        prevIS.NextIndexerTableIndex.Value = DriveActuatorMotorAssembly.Instance.Drive.IndexerSetupRecordList.indexerSetupRecords[idxCntr + index + skipped - 1].TableNum;
                    }

                    // Kept so the next entry can link this element to wherever that entry lands.
                    prevIS = DriveActuatorMotorAssembly.Instance.Drive.IndexerSetupRecordList.indexerSetupRecords[idxCntr + index + skipped - 1];

                    if (i + 1 < DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.SequenceList.Length)
                    {
                        if (DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.SequenceList[i + 1] != -1)
                        {
                            // With more entries to come, Next is set provisionally to the
                            // following consecutive element; the next iteration repoints it if
                            // that element is skipped.
                            DriveActuatorMotorAssembly.Instance.Drive.IndexerSetupRecordList.indexerSetupRecords[idxCntr + index + skipped - 1].NextIndexerTableIndex.Value = (idxCntr + index + skipped) + 1;
                            if (skipBranch)
                            {
                                skipBranch = false;
                                // prevPos is the array position of the previous entry's element,
                                // so this redirects it to the element actually used.
                                DriveActuatorMotorAssembly.Instance.Drive.IndexerSetupRecordList.indexerSetupRecords[prevPos].NextIndexerTableIndex.Value = DriveActuatorMotorAssembly.Instance.Drive.IndexerSetupRecordList.indexerSetupRecords[idxCntr + index + skipped - 1].TableNum;
                            }
                            prevPos = idxCntr + index + skipped - 1; //hold the pos that needs the jump
                        }
                        else
                        {
                            // The last entry links to itself, the end marker that
                            // exportIndexToSequence, the reset walk and the Play walker look for.
                            // Example: index 5, list [2, 7, -1], element 6 a launch point: element
                            // 5 gets pointer 3 and Next 6, element 6 is skipped, element 7 gets
                            // pointer 8 and Next 7, and element 5 is repointed to 7.
                            DriveActuatorMotorAssembly.Instance.Drive.IndexerSetupRecordList.indexerSetupRecords[idxCntr + index + skipped - 1].NextIndexerTableIndex.Value = (idxCntr + index + skipped);
                        }
                    }
                    else
                    {
                        // The same self-link is written when the entry fills the last place of the
                        // sequencer list.
                        DriveActuatorMotorAssembly.Instance.Drive.IndexerSetupRecordList.indexerSetupRecords[idxCntr + index + skipped - 1].NextIndexerTableIndex.Value = (idxCntr + index + skipped);
                    }
                    first = false;
                    idxCntr++;
                }
                // Schedules the reload that rebuilds the rows and chains from the edited records.
                FormIndexerConfig_VisibleChanged(this, new EventArgs());
            }
            else
            {
                MessageBox.Show("Error: Sequence is longer than available Indexer Length at selected index", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void importSequenceFromModeSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With nothing selected there is no element to start from.
            if (_lastSelectedIndex == 0)
                return;

            if (MessageBox.Show("Import sequence from Mode Setup Sequencer?  This will overwrite the existing entries.",
                                "Overwrite?", 
                                MessageBoxButtons.YesNo, 
                                MessageBoxIcon.Question) 
                == DialogResult.Yes)
            {
                // Imports avoid launch points by default; insertSequenceAtIndex asks the user
                // before using them.
                insertSequenceAtIndex(_lastSelectedIndex, true);
            }
            // Runs even when the user declines; it only schedules a reload.
            UpdateAll();
        }

        /// <summary>
        /// Rebuilds the sequencer list from the chain that starts at index, the reverse of
        /// insertSequenceAtIndex.
        /// </summary>
        void exportIndexToSequence(int index)
        {
            int counter = 0;

            for (int i = 0; i < DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.SequenceList.Length; i++)
            {
                // The whole list is reset to -1 first, so every place beyond the chain's length
                // reads as unused.
                DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.SequenceList[i] = -1;
            }

            int tracker = index;
            bool walkDone = false;

            while (!walkDone)
            {
                // The test comes before the write, so the self-linked end element is still
                // written. Example: chain 5 to 7, with 7 linking to itself and pointers 3 and 8,
                // gives [2, 7, -1, ...].
                if (DriveActuatorMotorAssembly.Instance.Drive.IndexerSetupRecordList.indexerSetupRecords[tracker - 1].NextIndexerTableIndex.Value == tracker)
                {
                    walkDone = true;
                }

                // PositionPointer n becomes entry n - 1, undoing the +1 applied on import.
                DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.SequenceList[counter] = (int)DriveActuatorMotorAssembly.Instance.Drive.IndexerSetupRecordList.indexerSetupRecords[tracker - 1].PositionPointer.Value - 1;
                tracker = (int)DriveActuatorMotorAssembly.Instance.Drive.IndexerSetupRecordList.indexerSetupRecords[tracker - 1].NextIndexerTableIndex.Value;

                counter++;
                // A chain that loops without a self-linked end stops here once the list is full.
                if (counter >= DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.SequenceList.Length)
                {
                    break; //added so that it will be limited to the Motion Sequence size.
                }
            }

            // Called once, after the whole list has been rewritten.
            DriveActuatorMotorAssembly.Instance.Drive.MotionSequencer.TriggerMotionSequencerEvent();
        }

        private void exportSelectedSequenceToModeSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (_lastSelectedIndex == 0)
                return;

            if (MessageBox.Show("Export Indexer Sequence to Mode Setup Sequencer?  This will overwrite the existing entries.",
                                "Overwrite?", 
                                MessageBoxButtons.YesNo, 
                                MessageBoxIcon.Question) 
                == DialogResult.Yes)
            {
                exportIndexToSequence(_lastSelectedIndex);
            }

            // Export changes only the sequencer list, so the rows just get their launch markers
            // recomputed instead of a full reload.
            UpdateLaunchPoints();
        }

        /// <summary>
        /// Created together with the form and replaced by a fresh instance when found disposed,
        /// since a disposed form cannot be shown again.
        /// </summary>
        FormIndexerSequenceView sv = new FormIndexerSequenceView();
        private void viewSequenceAsDiagramToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_lastSelectedIndex == 0)
                return;

            if (sv.IsDisposed)
            {
                sv = new FormIndexerSequenceView();
            }
            // The view is given its start element before it is shown.
            sv.StartIndex = _lastSelectedIndex;
            sv.Show();
        }

        private void toolStripButtonReset_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("This will clear ALL of your sequences.  Do you wish to continue?",
                                "Warning",
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                // counter tracks the 1-based position, so each record ends up free, with zero
                // minimum cycles and linked to itself, the same state the single reset leaves in
                // one chain.
                int counter = 1;

                foreach(IndexerSetupRecord record in DriveActuatorMotorAssembly.Instance.Drive.IndexerSetupRecordList.indexerSetupRecords)
                {
                    record.MinimumCycles.Value = 0;
                    record.NextIndexerTableIndex.Value = counter;
                    record.PositionPointer.Value = 0;
                    counter++;
                }

                FormIndexerConfig_VisibleChanged(sender, e);
            }
        }

        private void toolStripButtonImport_Click(object sender, EventArgs e)
        {
            importSequenceFromModeSetupToolStripMenuItem_Click(sender, e);
        }

        private void toolStripButtonExport_Click(object sender, EventArgs e)
        {
            exportSelectedSequenceToModeSetupToolStripMenuItem_Click(sender, e);
        }

        private void toolStripButtonSequence_Click(object sender, EventArgs e)
        {
            viewSequenceAsDiagramToolStripMenuItem_Click(sender, e);
        }

        private void toolStripButtonResetSingle_Click(object sender, EventArgs e)
        {
            if (_lastSelectedIndex == 0)
                return;

            if (MessageBox.Show("This will clear your selected sequence.  Do you wish to continue?",
                                "Warning",
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                bool walkDone = false;
                int tracker = _lastSelectedIndex;

                while (!walkDone)
                {
                    // Checked before clearing, so the walk ends after clearing an element that
                    // already linked to itself.
                    if (tracker == DriveActuatorMotorAssembly.Instance.Drive.IndexerSetupRecordList.indexerSetupRecords[tracker - 1].NextIndexerTableIndex.Value)
                    {
                        walkDone = true;
                    }

                    // Next is read before the record is overwritten, since clearing sets Next to
                    // the element's own number.
                    int nextIndex = (int)DriveActuatorMotorAssembly.Instance.Drive.IndexerSetupRecordList.indexerSetupRecords[tracker - 1].NextIndexerTableIndex.Value;

                    DriveActuatorMotorAssembly.Instance.Drive.IndexerSetupRecordList.indexerSetupRecords[tracker - 1].MinimumCycles.Value = 0;
                    // Cleared elements point to themselves, so a chain that loops back, such as 1
                    // to 2 to 1, ends when the walk reaches element 1 again.
                    DriveActuatorMotorAssembly.Instance.Drive.IndexerSetupRecordList.indexerSetupRecords[tracker - 1].NextIndexerTableIndex.Value = DriveActuatorMotorAssembly.Instance.Drive.IndexerSetupRecordList.indexerSetupRecords[tracker - 1].TableNum;
                    DriveActuatorMotorAssembly.Instance.Drive.IndexerSetupRecordList.indexerSetupRecords[tracker - 1].PositionPointer.Value = 0;

                    tracker = nextIndex;
                }

                FormIndexerConfig_VisibleChanged(sender, e);
            }
        }

        private void resetSelectedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripButtonResetSingle_Click(sender, e);
        }

        private void FormIndexerConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (sv != null)
            {
                if (!sv.IsDisposed)
                {
                    // Closing this form also closes the sequence view if it is still open.
                    sv.Close();
                }
            }
        }

        private void timerIndexWalker_Tick(object sender, EventArgs e)
        {
            // The walker switches itself off on every tick and is re-enabled only after a step, so
            // Stop or the end of a chain just leaves it off.
            timerIndexWalker.Enabled = false;
            int idx = 0;//PositionInput for new index
            if (setStop)
            {
                // A pending Stop is consumed here: the flag is cleared and the timer stays off.
                setStop = false;
                toolStripButtonPlay.Enabled = true;
                toolStripButtonStop.Enabled = false;
            }
            else
            {

                bool loop = false;
                foreach (Control c in panelIndexerItems.Controls)
                {
                    if (c.GetType() == typeof(ControlIndexerItem))
                    {
                        if (((ControlIndexerItem)c).theRecord.TableNum == _lastSelectedIndex)
                        {
                            // An element that links to itself ends its chain, so the walk stops
                            // there.
                            if (((ControlIndexerItem)c).theRecord.TableNum == Convert.ToInt32(((ControlIndexerItem)c).theRecord.NextIndexerTableIndex.Value))
                            {
                                loop = true;
                            }
                            else //capture next idx colum number
                            {
                                // Otherwise the Next number becomes the element to select; if no
                                // row matches _lastSelectedIndex, idx stays 0, no row is selected
                                // and the timer keeps ticking without moving.
                                idx = Convert.ToInt32(((ControlIndexerItem)c).theRecord.NextIndexerTableIndex.Value);
                            }
                        }
                    }
                }

                if (!loop)
                {
                    foreach (Control c in panelIndexerItems.Controls)
                    {
                        if (c.GetType() == typeof(ControlIndexerItem))
                        {
                            if (((ControlIndexerItem)c).theRecord.TableNum == idx)
                            {
                                ((ControlIndexerItem)c).TriggerSelect(this, new EventArgs());
                                // The next tick starts from _lastSelectedIndex, which is set only
                                // in item_ControlIndexerSelectDetected, so the walk advances only
                                // when this selection reaches that handler.
                                break; //we don't have to look anymore
                            }
                        }
                    }
                    timerIndexWalker.Enabled = true;
                }
                else
                {
                    // The end of a chain goes through the Stop handler, which sets setStop; with
                    // the timer already off, the flag stays set until Play clears it.
                    toolStripButtonStop_Click(this, new EventArgs());
                }


            }

        }

        private void toolStripButtonPlay_Click(object sender, EventArgs e)
        {
            // Clearing setStop first keeps a Stop left over from an earlier run from ending this
            // one on its first tick.
            setStop = false;
            // Stepping starts from _lastSelectedIndex and moves one element per second.
            timerIndexWalker.Enabled = true;
            toolStripButtonPlay.Enabled = false;
            toolStripButtonStop.Enabled = true;
        }

        private void toolStripButtonStop_Click(object sender, EventArgs e)
        {
            setStop = true;
            toolStripButtonPlay.Enabled = true;
            toolStripButtonStop.Enabled = false;
        }

        private void toolStripButtonHideInactive_Click(object sender, EventArgs e)
        {
            foreach (Control c in panelIndexerItems.Controls)
            {
                if (c.GetType() == typeof(ControlIndexerItem))
                {
                    // Assigned rows are shown and the rest hidden; the hidden rows are the pool
                    // Add Element draws from.
                    if (((ControlIndexerItem)c).IsAssigned())
                    {
                        c.Visible = true;
                    }
                    else
                    {
                        c.Visible = false;
                    }
                }
            }
            // Remembered so every later reload hides the inactive rows again.
            _hideInactive = true;
        }

        private void toolStripButtonShowAll_Click(object sender, EventArgs e)
        {
            foreach (Control c in panelIndexerItems.Controls)
            {
                if (c.GetType() == typeof(ControlIndexerItem))
                {
                    c.Visible = true;
                }
            }
            // Cleared so later reloads leave every row visible.
            _hideInactive = false;
        }

        private void toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            bool isEntryPoint = false, found = false;
            // The answer picks the pool to draw from: launch-point elements for Yes, ordinary
            // elements for No.
            if (MessageBox.Show("New Element as a Digital Input Entry Point?", "Add Element", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                isEntryPoint = true;
            }

            ControlIndexerItem target = null;
            // Walks Controls from the back, which is record order because rows were inserted at
            // the front, and keeps the lowest table number among the unassigned, hidden rows of
            // the requested kind.
            for (int i = panelIndexerItems.Controls.Count - 1; i >= 0; i--)//find first open, get the lowest open index, highest index position
            {

                // Only hidden rows count, so after Show All nothing is found and the out-of
                // message appears.
                if (panelIndexerItems.Controls[i].GetType() == typeof(ControlIndexerItem) && !((ControlIndexerItem)panelIndexerItems.Controls[i]).IsAssigned() && !panelIndexerItems.Controls[i].Visible)
                {
                    if (((ControlIndexerItem)panelIndexerItems.Controls[i]).IsLaunchPoint() && isEntryPoint)
                    {
                        if (target == null)
                        {
                            target = ((ControlIndexerItem)panelIndexerItems.Controls[i]);
                        }
                        else
                        {
                            if (((ControlIndexerItem)panelIndexerItems.Controls[i]).theRecord.TableNum < target.theRecord.TableNum)
                            {
                                target = ((ControlIndexerItem)panelIndexerItems.Controls[i]);
                            }
                        }
                        found = true;
                    }
                    else if (!((ControlIndexerItem)panelIndexerItems.Controls[i]).IsLaunchPoint() && !isEntryPoint)
                    {

                        if (target == null)
                        {
                            target = ((ControlIndexerItem)panelIndexerItems.Controls[i]);
                        }
                        else
                        {
                            if (((ControlIndexerItem)panelIndexerItems.Controls[i]).theRecord.TableNum < target.theRecord.TableNum)
                            {
                                target = ((ControlIndexerItem)panelIndexerItems.Controls[i]);
                            }
                        }
                        found = true;
                    }
                }
            }

            if (found)
            {
                // Bringing the row to the front of the z-order makes it dock last under
                // DockStyle.Top, so it appears below the rows already shown.
                target.BringToFront();
                target.Visible = true;
            }
            else
            {
                if (isEntryPoint)
                {
                    MessageBox.Show("Out of Entry Points", "Storage Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("Out of Elements", "Storage Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void moveUpToolStripMenuItemUp_Click(object sender, EventArgs e)
        {
            //Find the selected item, and the one before it
            int targetIdx = 0;
            bool found = false;
            int selIndex = 0, targetIndex = 0;
            IndexerSetupRecord selRecord = new IndexerSetupRecord();
            IndexerSetupRecord targetRecord = new IndexerSetupRecord();
            foreach (Control c in panelIndexerItems.Controls)
            {
                if (c.GetType() == typeof(ControlIndexerItem))
                {
                    if (((ControlIndexerItem)c).theRecord.TableNum == _lastSelectedIndex)//Found Selected
                    {
                        // The target is the element with the table number one lower; for element 1
                        // that is 0, no row matches and "Could not move" is shown.
                        targetIdx = _lastSelectedIndex - 1;
                        found = true;
                        // Launch points can be neither moved nor moved onto, for both the selected
                        // and the target element.
                        if (((ControlIndexerItem)c).IsLaunchPoint())
                        {
                            MessageBox.Show("Cannot move Digital Input Entry Points", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        // The swap moves all of a record's other fields, Next included, while each
                        // list slot keeps its table number. Example: moving 4 up puts the data of
                        // 3 at table number 4 and the data of 4 at table number 3.
                        selRecord = IndexerSetupRecord.Copy(((ControlIndexerItem)c).theRecord);
                        selIndex = selRecord.TableNum;
                        break;
                    }
                }
            }

            if (!found)
            {
                MessageBox.Show("Could not find Selected Element", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            found = false;
            foreach (Control c in panelIndexerItems.Controls)
            {
                if (c.GetType() == typeof(ControlIndexerItem))
                {
                    if (((ControlIndexerItem)c).theRecord.TableNum == targetIdx)//Found Target
                    {
                        found = true;
                        if (((ControlIndexerItem)c).IsLaunchPoint())
                        {
                            MessageBox.Show("Cannot overwrite Digital Input Entry Points", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        targetRecord = IndexerSetupRecord.Copy(((ControlIndexerItem)c).theRecord);
                        targetIndex = targetRecord.TableNum;
                        break;
                    }
                }
            }

            if (!found)
            {
                MessageBox.Show("Could not move", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //hold both records, clear both target/selected records, write the target with the selected, write it back up again

            for (int i = 0; i < DriveActuatorMotorAssembly.Instance.Drive.IndexerSetupRecordList.indexerSetupRecords.Count; i++)
            {
                if (DriveActuatorMotorAssembly.Instance.Drive.IndexerSetupRecordList.indexerSetupRecords[i].TableNum == _lastSelectedIndex)
                {
                    // The held copy replaces the list entry, and its TableNum is then set back to
                    // the slot's own number.
                    DriveActuatorMotorAssembly.Instance.Drive.IndexerSetupRecordList.indexerSetupRecords[i] = targetRecord;
                    DriveActuatorMotorAssembly.Instance.Drive.IndexerSetupRecordList.indexerSetupRecords[i].TableNum = selIndex;
                }
                else if (DriveActuatorMotorAssembly.Instance.Drive.IndexerSetupRecordList.indexerSetupRecords[i].TableNum == targetIdx)
                {
                    DriveActuatorMotorAssembly.Instance.Drive.IndexerSetupRecordList.indexerSetupRecords[i] = selRecord;
                    DriveActuatorMotorAssembly.Instance.Drive.IndexerSetupRecordList.indexerSetupRecords[i].TableNum = targetIndex;
                }
            }

            // Only schedules the reload; _lastSelectedIndex still names the old table number,
            // which now holds the other element's data.
            FormIndexerConfig_VisibleChanged(sender, e);
        }

        private void moveDownToolStripMenuItemDown_Click(object sender, EventArgs e)
        {
            int targetIdx = 0;
            bool found = false;
            int selIndex = 0, targetIndex = 0;
            IndexerSetupRecord selRecord = new IndexerSetupRecord();
            IndexerSetupRecord targetRecord = new IndexerSetupRecord();
            foreach (Control c in panelIndexerItems.Controls)
            {
                if (c.GetType() == typeof(ControlIndexerItem))
                {
                    if (((ControlIndexerItem)c).theRecord.TableNum == _lastSelectedIndex)//Found Selected
                    {
                        // Moving down targets the next table number; from the last element no row
                        // matches and the move is refused.
                        targetIdx = _lastSelectedIndex + 1;
                        found = true;
                        if (((ControlIndexerItem)c).IsLaunchPoint())
                        {
                            MessageBox.Show("Cannot move Digital Input Entry Points", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        selRecord = IndexerSetupRecord.Copy(((ControlIndexerItem)c).theRecord);
                        selIndex = selRecord.TableNum;
                        break;
                    }
                }
            }

            if (!found)
            {
                MessageBox.Show("Could not find Selected Element", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            found = false;
            foreach (Control c in panelIndexerItems.Controls)
            {
                if (c.GetType() == typeof(ControlIndexerItem))
                {
                    if (((ControlIndexerItem)c).theRecord.TableNum == targetIdx)//Found Target
                    {
                        found = true;
                        if (((ControlIndexerItem)c).IsLaunchPoint())
                        {
                            MessageBox.Show("Cannot overwrite Digital Input Entry Points", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        targetRecord = IndexerSetupRecord.Copy(((ControlIndexerItem)c).theRecord);
                        targetIndex = targetRecord.TableNum;
                        break;
                    }
                }
            }

            if (!found)
            {
                MessageBox.Show("Could not move", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            for (int i = 0; i < DriveActuatorMotorAssembly.Instance.Drive.IndexerSetupRecordList.indexerSetupRecords.Count; i++)
            {
                if (DriveActuatorMotorAssembly.Instance.Drive.IndexerSetupRecordList.indexerSetupRecords[i].TableNum == _lastSelectedIndex)
                {
                    DriveActuatorMotorAssembly.Instance.Drive.IndexerSetupRecordList.indexerSetupRecords[i] = targetRecord;
                    DriveActuatorMotorAssembly.Instance.Drive.IndexerSetupRecordList.indexerSetupRecords[i].TableNum = selIndex;
                }
                else if (DriveActuatorMotorAssembly.Instance.Drive.IndexerSetupRecordList.indexerSetupRecords[i].TableNum == targetIdx)
                {
                    DriveActuatorMotorAssembly.Instance.Drive.IndexerSetupRecordList.indexerSetupRecords[i] = selRecord;
                    DriveActuatorMotorAssembly.Instance.Drive.IndexerSetupRecordList.indexerSetupRecords[i].TableNum = targetIndex;
                }
            }

            // The reload is only scheduled here, so the loop below selects among the rows that
            // were shown before the swap.
            FormIndexerConfig_VisibleChanged(sender, e);

            foreach (Control c in panelIndexerItems.Controls)//reselect the one last selected
            {
                if (c.GetType() == typeof(ControlIndexerItem))
                {
                    if (((ControlIndexerItem)c).theRecord.TableNum == _lastSelectedIndex)//Found Selected
                    {
                        ((ControlIndexerItem)c).TriggerSelect(this, e);
                        return;
                    }
                }
            }
        }
    }
}
