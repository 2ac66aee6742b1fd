/*
 * Edits one indexer setup record as a single row and writes every change straight back into that
 * record. The constructor fills the move-definition, next-element and time combo boxes from the
 * shared drive model. Each change handler then updates the record, sends the whole indexer list to
 * the drive if one is connected, and raises ControlIndexerDataUpdated. Callers pass in
 * launch-point numbers, and eight narrow panels at the right edge show them as color stripes. The
 * Selected, Linked and InputSelected flags together decide the border and background, and a
 * mouse-up on the row or most of its labels raises ControlIndexerSelectDetected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ACSCommLink;

namespace IxbeVik
{
    public partial class ControlIndexerItem : UserControl
    {
        /// <summary>
        /// Palette shared by every row. The entry-point label uses entry TableNum-1, so element 1
        /// gets LimeGreen. The launch-point stripes use the launch-point number itself as the
        /// index, and any number of 16 or more is skipped there.
        /// </summary>
        public static List<Color> LaunchPointColors = new List<Color> {
                Color.LimeGreen,
                Color.Cyan,
                Color.Blue,
                Color.Salmon,
                Color.Yellow,
                Color.Purple,
                Color.Brown,
                Color.Chartreuse,
                Color.MediumSlateBlue,
                Color.DeepPink,
                Color.PaleVioletRed,
                Color.DarkGoldenrod,
                Color.Linen,
                Color.Olive,
                Color.Orchid,
                Color.DimGray
            };

        /// <summary>
        /// Record edited by this row. The change handlers write PositionPointer,
        /// NextIndexerTableIndex and MinimumCycles on it directly.
        /// </summary>
        public Fenlenex.ACSModel.IndexerSetupRecord theRecord;

        /// <summary>
        /// Launch points in the order they were added, with no duplicates. That order decides which
        /// stripe panels each color gets in SetLaunchPoints.
        /// </summary>
        List<Int32> _launchPoints = new List<Int32>();
        /// <summary>
        /// Background used while InputSelected is true. It wins over both the assigned and the
        /// unassigned background.
        /// </summary>
        Color _inputSelectedBackColor = Color.CornflowerBlue;
        /// <summary>
        /// Background for a row whose move definition shows "Unassigned", when no input selection
        /// overrides it.
        /// </summary>
        Color _unassignedBackColor = SystemColors.ControlDark;
        Color _normalBackColor = SystemColors.Control;

        /// <summary>
        /// The event handlers are wired in InitializeComponent, so setting SelectedIndex and Text
        /// in the update calls below already fires the change handlers. These write the values back
        /// into the record and may send settings to the drive during construction. labelInputs is
        /// cleared first so that IsLaunchPoint stays false unless the position update fills it
        /// again.
        /// </summary>
        public ControlIndexerItem(Fenlenex.ACSModel.IndexerSetupRecord item)
        {
            InitializeComponent();
            labelInputs.Text = String.Empty;
            theRecord = item;

            UpdateIndexFromModel();
            UpdatePositionIndexSelectionsFromModel();
            UpdateNextItemIndiciesFromModel();
            UpdateMinCyclesFromModel();
        }

        void UpdateIndexFromModel()
        {
            labelTableElement.Text = "Element: " + theRecord.TableNum;
        }

        /// <summary>
        /// True only when UpdatePositionIndexSelectionsFromModel found TableNum within the
        /// entry-point range and wrote the input-bit text. This holds even when that label is
        /// hidden.
        /// </summary>
        public bool IsLaunchPoint()
        {
            return (labelInputs.Text != String.Empty);
        }

        /// <summary>
        /// Item 0 is "Unassigned" and item n is the nth mode record, so the combo index lines up
        /// with PositionPointer, where 0 means unassigned. After that the method decides whether
        /// this element is an entry point and builds its input-bit description.
        /// </summary>
        public void UpdatePositionIndexSelectionsFromModel()
        {
            comboBoxPosIndex.Items.Clear();
            comboBoxPosIndex.Items.Add("Unassigned");

            foreach (Fenlenex.ACSModel.ModeSetupRecord mode in Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.modeSetupRecords)
            {
                comboBoxPosIndex.Items.Add(mode.Num + " - " + mode.Label.Value);
            }
            // PositionPointer is used directly as a list index. Setting it fires
            // comboBoxPosIndex_SelectedIndexChanged, which writes the pointer back and sets the
            // visibility of the time field.
            comboBoxPosIndex.SelectedIndex = (int)theRecord.PositionPointer.Value;

            // Counts the position-select lines. In InverseResolverLSB mode it is the highest
            // PositionSelect number assigned to any of the eight digital inputs; for example,
            // PositionSelect3 on DigIn5 and PositionSelect1 elsewhere gives 3. Every other mode
            // uses a fixed 3.
            int numberOfDigitalLines = 0;
            if(Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.ModeSelectType == ACSCommAPI.ModeSelectType.InverseResolverLSB)
            {
                if(numberOfDigitalLines < PSPosFound(Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn1)) numberOfDigitalLines =  PSPosFound(Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn1);
                if (numberOfDigitalLines < PSPosFound(Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn2)) numberOfDigitalLines = PSPosFound(Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn2);
                if (numberOfDigitalLines < PSPosFound(Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn3)) numberOfDigitalLines = PSPosFound(Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn3);
                if (numberOfDigitalLines < PSPosFound(Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn4)) numberOfDigitalLines = PSPosFound(Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn4);
                if (numberOfDigitalLines < PSPosFound(Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn5)) numberOfDigitalLines = PSPosFound(Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn5);
                if (numberOfDigitalLines < PSPosFound(Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn6)) numberOfDigitalLines = PSPosFound(Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn6);
                if (numberOfDigitalLines < PSPosFound(Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn7)) numberOfDigitalLines = PSPosFound(Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn7);
                if (numberOfDigitalLines < PSPosFound(Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn8)) numberOfDigitalLines = PSPosFound(Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.DigIn8);
            }
            else
            {
                numberOfDigitalLines = 3;
            }

            labelInputs.Text = string.Empty;
            // Sets the low n bits, so maxTableSize is 2^n - 1. For n = 3 it becomes 0b111 = 7.
            // With no lines it stays 0.
            int maxTableSize = 0;
            if(numberOfDigitalLines > 0)
            {
                for (int nIndex = 0; nIndex < numberOfDigitalLines; nIndex++)
                {
                    maxTableSize |= (1 << nIndex);
                }
            }
            // Elements 1 to maxTableSize+1 are entry points, one for each binary input combination
            // with element = combination + 1. With n = 3 that is elements 1 to 8. With n = 0 only
            // element 1 qualifies.
            if(theRecord.TableNum <= (maxTableSize + 1))
            {
                string textADD = String.Empty;
                bool displayLabel = false;
                // Only InverseResolverLSB mode adds the "Digital Input " prefix and shows the bit
                // line. In other modes labelInputs is still filled but hidden, so IsLaunchPoint
                // still reports true.
                if (Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.ModeSelectType == ACSCommAPI.ModeSelectType.InverseResolverLSB)
                {
                    textADD = "Digital Input ";
                    displayLabel = true;
                }
                labelEntryPoint.Text = textADD + "Entry Point: " + theRecord.TableNum;
                labelEntryPoint.BackColor = LaunchPointColors[theRecord.TableNum-1];
                labelEntryPoint.Visible = true;
                labelInputs.Visible = displayLabel;
                labelInputs.Text = "Digital Input ";
                // The combination is TableNum-1 in binary, read from the least significant end, so
                // MS1 is the lowest bit. Missing high bits print as '0'. For example, TableNum 6
                // gives "101" and the text "MS1:1  MS2:0  MS3:1". TableNum 2 gives "1" and the
                // text MS1:1, MS2:0, MS3:0.
                string bits = Convert.ToString(theRecord.TableNum-1, 2);
                for (int msIdx = 1; msIdx <= numberOfDigitalLines; msIdx++)
                {
                    char val = '0';
                    if(bits.Length >= msIdx)
                    {
                        val = bits[bits.Length-msIdx];
                    }
                    labelInputs.Text += "MS" + msIdx + ":" + val + "  ";
                }
            }
            else
            {
                labelEntryPoint.Visible = false;
                labelInputs.Visible = false;
            }
        }

        /// <summary>
        /// Maps an input's function to its position-select line number, 1 to 4, and returns 0 for
        /// any other function. The caller keeps the largest result as the line count.
        /// </summary>
        int PSPosFound(ACSCommAPI.DigitalInputConfiguration iConfig)
        {
            if (iConfig == ACSCommAPI.DigitalInputConfiguration.PositionSelect1)
            {
                return 1;
            }
            else if (iConfig == ACSCommAPI.DigitalInputConfiguration.PositionSelect2)
            {
                return 2;
            }
            else if (iConfig == ACSCommAPI.DigitalInputConfiguration.PositionSelect3)
            {
                return 3;
            }
            else if (iConfig == ACSCommAPI.DigitalInputConfiguration.PositionSelect4)
            {
                return 4;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Adds one "Element n" entry per indexer record, numbered from 1 by list position, so
        /// combo index = NextIndexerTableIndex - 1.
        /// </summary>
        void UpdateNextItemIndiciesFromModel()
        {
            comboBoxNextItemIdx.Items.Clear();
            int idx = 1;
            foreach (Fenlenex.ACSModel.IndexerSetupRecord indexer in Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.IndexerSetupRecordList.indexerSetupRecords)
            {
                comboBoxNextItemIdx.Items.Add("Element " + idx);
                idx++;
            }

            // A value of 0, or one past the end of the list, gives -1. The code then falls back to
            // index 0, and that change fires the handler, which writes 1 back into
            // NextIndexerTableIndex.
            int sel = (int)(theRecord.NextIndexerTableIndex.Value-1);
            if (sel >= comboBoxNextItemIdx.Items.Count)
            {
                sel = -1;
            }
            comboBoxNextItemIdx.SelectedIndex = sel;
            if(comboBoxNextItemIdx.SelectedIndex < 0)
            {
                comboBoxNextItemIdx.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Offers "Continuous" and then 0, 500, and so on up to 9500. Both "Continuous" and "0"
        /// store 0. The box is editable and not a drop-down list, so the user can type any other
        /// number. Setting Text at the end fires comboBoxMinCycles_TextChanged with the record's
        /// own value.
        /// </summary>
        void UpdateMinCyclesFromModel()
        {
            comboBoxMilliseconds.Items.Clear();
            for (int cycles = 0; cycles < 10000; cycles += 500)
            {
                if (cycles == 0)
                    comboBoxMilliseconds.Items.Add("Continuous");
                comboBoxMilliseconds.Items.Add(cycles.ToString());
            }
            comboBoxMilliseconds.Text = theRecord.MinimumCycles.Value.ToString();
        }

        /// <summary>
        /// Clears the list and repaints all eight stripe panels with the row's current BackColor.
        /// </summary>
        public void ClearLaunchPoints()
        {
            _launchPoints.Clear();
            SetLaunchPoints(_launchPoints);
        }

        /// <summary>
        /// A duplicate point is ignored, but the panels are repainted on every call.
        /// </summary>
        public void AddLaunchPoint(int point)
        {
            if (!_launchPoints.Contains(point))
            {
                _launchPoints.Add(point);
            }
            SetLaunchPoints(_launchPoints);
        }

        /// <summary>
        /// Splits the eight panels among the points in list order. panelColorI1 is at the right
        /// edge and panelColorI8 is furthest left, so points[0] takes the rightmost panels. With 1
        /// point it takes all eight; with 2, four each; with 3, 3/3/2; with 4, two each; with 5,
        /// 2/2/2/1/1; with 6, 2/2/1/1/1/1; with 7, two then six singles; with 8, one each. A point
        /// of 16 or more leaves its panels unchanged. With more than eight points no branch runs
        /// and the panels keep their previous colors.
        /// </summary>
        void SetLaunchPoints(List<Int32> points)
        {
            if (points.Count == 0)
            {
                // Takes the row's current BackColor, which can be the input-selected or the
                // unassigned color at that moment.
                panelColorI8.BackColor = panelColorI7.BackColor = panelColorI6.BackColor = panelColorI5.BackColor = panelColorI4.BackColor = panelColorI3.BackColor = panelColorI2.BackColor = panelColorI1.BackColor = this.BackColor;
            }
            else if (points.Count == 1)
            {
                if(points[0] < LaunchPointColors.Count)
                {
                    panelColorI8.BackColor = panelColorI7.BackColor = panelColorI6.BackColor = panelColorI5.BackColor = panelColorI4.BackColor = panelColorI3.BackColor = panelColorI2.BackColor = panelColorI1.BackColor = LaunchPointColors[points[0]];
                }
            }
            else if (points.Count == 2)
            {
                if(points[0] < LaunchPointColors.Count)
                {
                    panelColorI4.BackColor = panelColorI3.BackColor = panelColorI2.BackColor = panelColorI1.BackColor = LaunchPointColors[points[0]];
                }
                if(points[1] < LaunchPointColors.Count)
                {
                    panelColorI8.BackColor = panelColorI7.BackColor = panelColorI6.BackColor = panelColorI5.BackColor = LaunchPointColors[points[1]];
                }
            }
            else if (points.Count == 3)
            {
                if(points[0] < LaunchPointColors.Count)
                {
                    panelColorI3.BackColor = panelColorI2.BackColor = panelColorI1.BackColor = LaunchPointColors[points[0]];
                }
                if(points[1] < LaunchPointColors.Count)
                {
                    panelColorI6.BackColor = panelColorI5.BackColor = panelColorI4.BackColor = LaunchPointColors[points[1]];
                }
                if(points[2] < LaunchPointColors.Count)
                {
                    panelColorI8.BackColor = panelColorI7.BackColor = LaunchPointColors[points[2]];
                }
            }
            else if (points.Count == 4)
            {
                if(points[0] < LaunchPointColors.Count)
                {
                    panelColorI2.BackColor = panelColorI1.BackColor = LaunchPointColors[points[0]];
                }
                if(points[1] < LaunchPointColors.Count)
                {
                    panelColorI4.BackColor = panelColorI3.BackColor = LaunchPointColors[points[1]];
                }
                if(points[2] < LaunchPointColors.Count)
                {
                    panelColorI6.BackColor = panelColorI5.BackColor = LaunchPointColors[points[2]];
                }
                if(points[3] < LaunchPointColors.Count)
                {
                    panelColorI8.BackColor = panelColorI7.BackColor = LaunchPointColors[points[3]];
                }
            }
            else if (points.Count == 5)
            {
                if(points[0] < LaunchPointColors.Count)
                {
                    panelColorI2.BackColor = panelColorI1.BackColor = LaunchPointColors[points[0]];
                }
                if(points[1] < LaunchPointColors.Count)
                {
                    panelColorI4.BackColor = panelColorI3.BackColor = LaunchPointColors[points[1]];
                }
                if(points[2] < LaunchPointColors.Count)
                {
                    panelColorI6.BackColor = panelColorI5.BackColor = LaunchPointColors[points[2]];
                }
                if(points[3] < LaunchPointColors.Count)
                {
                    panelColorI7.BackColor = LaunchPointColors[points[3]];
                }
                if(points[4] < LaunchPointColors.Count)
                {
                    panelColorI8.BackColor = LaunchPointColors[points[4]];
                }
            }
            else if (points.Count == 6)
            {
                if(points[0] < LaunchPointColors.Count)
                {
                    panelColorI2.BackColor = panelColorI1.BackColor = LaunchPointColors[points[0]];
                }
                if(points[1] < LaunchPointColors.Count)
                {
                    panelColorI4.BackColor = panelColorI3.BackColor = LaunchPointColors[points[1]];
                }
                if(points[2] < LaunchPointColors.Count)
                {
                    panelColorI5.BackColor = LaunchPointColors[points[2]];
                }
                if(points[3] < LaunchPointColors.Count)
                {
                    panelColorI6.BackColor = LaunchPointColors[points[3]];
                }
                if(points[4] < LaunchPointColors.Count)
                {
                    panelColorI7.BackColor = LaunchPointColors[points[4]];
                }
                if(points[5] < LaunchPointColors.Count)
                {
                    panelColorI8.BackColor = LaunchPointColors[points[5]];
                }
            }
            else if (points.Count == 7)
            {
                if(points[0] < LaunchPointColors.Count)
                {
                    panelColorI2.BackColor = panelColorI1.BackColor = LaunchPointColors[points[0]];
                }
                if(points[1] < LaunchPointColors.Count)
                {
                    panelColorI3.BackColor = LaunchPointColors[points[1]];
                }
                if(points[2] < LaunchPointColors.Count)
                {
                    panelColorI4.BackColor = LaunchPointColors[points[2]];
                }
                if(points[3] < LaunchPointColors.Count)
                {
                    panelColorI5.BackColor = LaunchPointColors[points[3]];
                }
                if(points[4] < LaunchPointColors.Count)
                {
                    panelColorI6.BackColor = LaunchPointColors[points[4]];
                }
                if(points[5] < LaunchPointColors.Count)
                {
                    panelColorI7.BackColor = LaunchPointColors[points[5]];
                }
                if(points[6] < LaunchPointColors.Count)
                {
                    panelColorI8.BackColor = LaunchPointColors[points[6]];
                }
            }
            else if (points.Count == 8)
            {
                if(points[0] < LaunchPointColors.Count)
                {
                    panelColorI1.BackColor = LaunchPointColors[points[0]];
                }
                if(points[1] < LaunchPointColors.Count)
                {
                    panelColorI2.BackColor = LaunchPointColors[points[1]];
                }
                if(points[2] < LaunchPointColors.Count)
                {
                    panelColorI3.BackColor = LaunchPointColors[points[2]];
                }
                if(points[3] < LaunchPointColors.Count)
                {
                    panelColorI4.BackColor = LaunchPointColors[points[3]];
                }
                if(points[4] < LaunchPointColors.Count)
                {
                    panelColorI5.BackColor = LaunchPointColors[points[4]];
                }
                if(points[5] < LaunchPointColors.Count)
                {
                    panelColorI6.BackColor = LaunchPointColors[points[5]];
                }
                if(points[6] < LaunchPointColors.Count)
                {
                    panelColorI7.BackColor = LaunchPointColors[points[6]];
                }
                if(points[7] < LaunchPointColors.Count)
                {
                    panelColorI8.BackColor = LaunchPointColors[points[7]];
                }
            }
        }

        /// <summary>
        /// Checks the displayed text, not PositionPointer, so it reflects the current combo
        /// selection.
        /// </summary>
        public bool IsAssigned()
        {
            return comboBoxPosIndex.Text != "Unassigned";
        }

        bool _selected = false;
        /// <summary>
        /// Selecting only sets the 3D border and leaves the background as it is. Deselecting
        /// restores the border and background only when the row is not linked. The background then
        /// follows InputSelected first and the "Unassigned" state second.
        /// </summary>
        public bool Selected
        {
            get
            {
                return _selected;
            }
            set
            {
                _selected = value;
                if (_selected)
                {
                    this.BorderStyle = BorderStyle.Fixed3D;
                }
                else
                {
                    if (_linked == false)
                    {
                        this.BorderStyle = BorderStyle.None;
                        if (comboBoxPosIndex.Text == "Unassigned")
                        {
                            if (_inputSelected == true)
                                this.BackColor = _inputSelectedBackColor;
                            else
                                this.BackColor = _unassignedBackColor;
                        }
                        else
                        {
                            if (_inputSelected == true)
                                this.BackColor = _inputSelectedBackColor;
                            else
                                this.BackColor = _normalBackColor;
                        }
                    }
                }
            }
        }

        bool _linked = false;
        /// <summary>
        /// A linked row gets a single border. Unlinking removes the border only if the row is not
        /// selected, and this setter never touches the background.
        /// </summary>
        public bool Linked
        {
            get
            {
                return _linked;
            }
            set
            {
                _linked = value;
                if (_linked)
                {
                    this.BorderStyle = BorderStyle.FixedSingle;
                }
                else
                {
                    if (_selected == false)
                    {
                        this.BorderStyle = BorderStyle.None;
                    }
                }
            }
        }

        bool _inputSelected = false;
        /// <summary>
        /// Changes only the background, never the border. When it turns off, the assigned or
        /// unassigned color is chosen from the combo's current text.
        /// </summary>
        public bool InputSelected
        {
            get
            {
                return _inputSelected;
            }
            set
            {
                _inputSelected = value;
                if (_inputSelected == true)
                    this.BackColor = _inputSelectedBackColor;
                else
                {
                    if (comboBoxPosIndex.Text == "Unassigned")
                        this.BackColor = _unassignedBackColor;
                    else
                        this.BackColor = _normalBackColor;
                }
            }
        }

        // Let the event get rerouted by the panel
        public void TriggerSelect(object sender, EventArgs e)
        {
            // Passes null for the mouse arguments, which the handler never reads.
            ControlIndexerItem_MouseUp(sender, null);
        }

        /// <summary>
        /// index receives the record's TableNum and linked receives its NextIndexerTableIndex
        /// value, both cast to int.
        /// </summary>
        public delegate void ControlIndexerSelectedHandler(int index, int linked);
        public event ControlIndexerSelectedHandler ControlIndexerSelectDetected;

        /// <summary>
        /// Designer wiring attaches this to MouseUp on the row and on labelTableElement, label1,
        /// label2 and labelMilliseconds. Any mouse button therefore raises the select event.
        /// </summary>
        void ControlIndexerItem_MouseUp(object sender, MouseEventArgs e)
        {
            if (ControlIndexerSelectDetected != null)
            {
                ControlIndexerSelectDetected((int)theRecord.TableNum, (int)theRecord.NextIndexerTableIndex.Value);
            }
        }

        /// <summary>
        /// Selected is cleared while Linked may still be true. In that case the background refresh
        /// in the Selected setter is skipped, and the Linked setter then resets only the border.
        /// </summary>
        public void ClearSelections()
        {
            Selected = false;
            Linked = false;
        }

        public event ControlIndexerDataUpdatedHandler ControlIndexerDataUpdated;
        public delegate void ControlIndexerDataUpdatedHandler();

        /// <summary>
        /// Items read "num - label", so the first space-separated token is the mode number.
        /// Reassigning Selected reruns its setter, which recomputes the background for the new
        /// assigned or unassigned state.
        /// </summary>
        void comboBoxPosIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            string[] str = comboBoxPosIndex.Text.Split(new char[] { ' ' });
            int val = 1;

            // Make sure we remain selected after changing position pointer
            Selected = Selected;

            if (comboBoxPosIndex.Text == "Unassigned")
            {
                theRecord.PositionPointer.Value = 0;
            }
            else if (Int32.TryParse(str[0], out val))
            {
                theRecord.PositionPointer.Value = val;
            }

            // Sends the whole indexer list, not just this record, and only while a drive is
            // connected; otherwise the change stays in the model.
            if (Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.DriveConnected())
                Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.IndexerSetupRecordList.SendSettingsToDrive();
            // Index 0 hides the time field. Wait, home and touch move types label the value as
            // active time, and every other type labels it as post-move dwell. Any exception, such
            // as an index beyond the mode list, is swallowed, and visibility is left as it was.
            try
            {
                if (comboBoxPosIndex.SelectedIndex == 0)
                {
                    comboBoxMilliseconds.Visible = labelMilliseconds.Visible = false;
                }
                else
                if ((Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.modeSetupRecords[comboBoxPosIndex.SelectedIndex - 1].Type == ACSCommAPI.MoveType.AbsoluteInPosition) ||
                    (Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.modeSetupRecords[comboBoxPosIndex.SelectedIndex - 1].Type == ACSCommAPI.MoveType.VelocityWait) ||
                    (Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.modeSetupRecords[comboBoxPosIndex.SelectedIndex - 1].Type == ACSCommAPI.MoveType.SyncMoveAddToQueuePosWait) ||
                    (Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.modeSetupRecords[comboBoxPosIndex.SelectedIndex - 1].Type == ACSCommAPI.MoveType.Home) ||
                    (Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.modeSetupRecords[comboBoxPosIndex.SelectedIndex - 1].Type == ACSCommAPI.MoveType.MoveTouch))
                {
                    comboBoxMilliseconds.Visible = labelMilliseconds.Visible = true;
                    labelMilliseconds.Text = "Active (ms):";
                }
                else
                {
                    comboBoxMilliseconds.Visible = labelMilliseconds.Visible = true;
                    labelMilliseconds.Text = "Post Move Dwell (ms):";
                }
            }
            catch
            {
            }
            // Raised after the record is written and sent, so subscribers see the updated values.
            if (ControlIndexerDataUpdated != null)
            {
                ControlIndexerDataUpdated();
            }
        }

        void comboBoxNextItemIdx_SelectedIndexChanged(object sender, EventArgs e)
        {
            int val = 1;
            // Removes the "Element " prefix before parsing. If parsing fails, for example with
            // empty text when nothing is selected, the record is unchanged, but it is still sent
            // and the event is still raised.
            if (Int32.TryParse(comboBoxNextItemIdx.Text.Replace("Element ", ""), out val))
            {
                theRecord.NextIndexerTableIndex.Value = val;
            }
            if (Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.DriveConnected())
                Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.IndexerSetupRecordList.SendSettingsToDrive();
            if (ControlIndexerDataUpdated != null)
            {
                ControlIndexerDataUpdated();
            }              
        }

        /// <summary>
        /// Handles text changes in the dwell/active time box.
        /// </summary>
        void comboBoxMinCycles_TextChanged(object sender, EventArgs e)
        {
            long val = 0;
            comboBoxMilliseconds.BackColor = Color.White;
            if (comboBoxMilliseconds.Text == "Continuous")
            {
                val = 0;
            }
            else if (!Int64.TryParse(comboBoxMilliseconds.Text, out val))
            {
                comboBoxMilliseconds.BackColor = Color.Pink;
            }
            else
            {
                comboBoxMilliseconds.BackColor = Color.White;
            }
            theRecord.MinimumCycles.Value = val;
            if (Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.DriveConnected())
                Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.IndexerSetupRecordList.SendSettingsToDrive();
            if (ControlIndexerDataUpdated != null)
            {
                ControlIndexerDataUpdated();
            }              
        }

        private void labelTableElement_Click(object sender, EventArgs e)
        {

        }

    }
}
