/*
 * Prepares the tuning form's scope for a new capture. It resets the capture buffer and the chart
 * series, then picks one of eleven signal sets from whichever radio button is checked. For that
 * set it writes four selector values and a sample rate through the ACSCommAPI singleton, and
 * labels the chart's series, axes and title to match. The fields index, points, numSeries_,
 * seriesUnits and sampleRate are all set here, and the chart must hold at least four series
 * because Series[3] is indexed in every branch.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Fenlenex.Units;
using Fenlenex.ACSModel;
using ACSCommLink;


namespace IxbeVik
{
    public partial class FormTuningFilter : Form,IInstanceControl
    {
        /// <summary>
        /// Rebuilds the scope configuration from the current radio-button and sample-rate
        /// selections; calling it again fully replaces the previous mode's labels and selector
        /// values for whichever branch matches.
        /// </summary>
        private void setUpScope()
        {
            // Restart the capture from an empty buffer so points from the previous mode are not
            // mixed with the new signals.
            index = 0;
            points = new List<float>();

            // Paired with ResumeLayout at the end so the many property changes below are applied
            // as one layout pass instead of one per change.
            chart1.SuspendLayout();
            int i = 0;
            // These unit objects are used only for their UnitsAbbreviation strings in labels and
            // axis titles.
            UserVelocityMeasurement speed = new UserVelocityMeasurement();
            UserCurrentMeasurement current = new UserCurrentMeasurement();
            UserDistanceMeasurement pos = new UserDistanceMeasurement();

            // Every series, including the ones the new mode leaves unused, is emptied and renamed.
            foreach (Series s in chart1.Series)
            {
                ClearPoints(s.Points);
                // Giving each series a temporary unique name like "Series0", "Series1" first
                // matters because the chart rejects two series with the same name; without it,
                // renaming Series[0] to "Actual Current ..." could collide with a Series[1] still
                // carrying that name from the current-output mode.
                s.Name = "Series" + i.ToString();
                ++i;
            }

            // The else-if chain tests the buttons in this fixed order, so only the first checked
            // one applies; if none is checked, numSeries_, the selector values, the axis titles
            // and seriesUnits keep their previous values while the series keep the temporary names
            // set above.
            if (radioButtonCurrent.Checked) // current vs current cmd
            {
                // numSeries_ is the count of series this mode fills, here 2, so only Series[0] and
                // Series[1] carry data.
                numSeries_ = 2;
                // Each mode writes all four selector slots; slots the mode does not use are
                // written as 0 so a value from the previous mode does not linger.
                ACSCommAPI.Instance.SUBONE.Set(22096);
                ACSCommAPI.Instance.SUBTWO.Set(22112);
                ACSCommAPI.Instance.SUBTHREE.Set(0);
                ACSCommAPI.Instance.SUBFOUR.Set(0);

                // Name and LegendText receive the same string, for example "Actual Current "
                // followed by the current unit abbreviation.
                chart1.Series[0].Name = chart1.Series[0].LegendText = "Actual Current " + current.UnitsAbbreviation();
                chart1.Series[1].Name = chart1.Series[1].LegendText= "Commanded Current " + current.UnitsAbbreviation();
                // Series 2 and 3 are unused in a two-series mode, so they are kept out of the
                // legend.
                chart1.Series[2].IsVisibleInLegend = false;
                chart1.Series[3].IsVisibleInLegend = false;

                chart1.ChartAreas[0].AxisY.Title  = current.UnitsAbbreviation();
                // Nothing in this mode is put on the secondary axis, so its title is blanked to
                // drop any title left by a previous mode.
                chart1.ChartAreas[0].AxisY2.Title = "";
                chart1.Series[0].YAxisType = AxisType.Primary;
                chart1.Series[1].YAxisType = AxisType.Primary;

                // seriesUnits is indexed in the same order as the chart series, so entry 0
                // describes Series[0]; entries past numSeries_ are left unchanged.
                seriesUnits[0] = scopeUnits.current;
                seriesUnits[1] = scopeUnits.current;
            }
            else if (radioButtonPositionError.Checked) // position error vs profile vel and actual vel
            {
                // Three-series mode: SUBTHREE gets a real selector value and only SUBFOUR is
                // zeroed.
                numSeries_ = 3;
                ACSCommAPI.Instance.SUBONE.Set(22080);
                ACSCommAPI.Instance.SUBTWO.Set(22192);
                ACSCommAPI.Instance.SUBTHREE.Set(22016);
                ACSCommAPI.Instance.SUBFOUR.Set(0);

                chart1.Series[0].Name = chart1.Series[0].LegendText = "Position Error " + pos.UnitsAbbreviation();
                chart1.Series[1].Name = chart1.Series[1].LegendText = "Profile Velocity " + speed.UnitsAbbreviation();
                chart1.Series[2].Name = chart1.Series[2].LegendText = "Actual Velocity " + speed.UnitsAbbreviation();
                // Series 2 is set visible again explicitly because an earlier two-series mode may
                // have hidden it from the legend.
                chart1.Series[2].IsVisibleInLegend = true;
                chart1.Series[3].IsVisibleInLegend = false;

                chart1.ChartAreas[0].AxisY.Title = "Velocity " + speed.UnitsAbbreviation();
                chart1.ChartAreas[0].AxisY2.Title = "Position Error " + pos.UnitsAbbreviation();
                // Position error is drawn against AxisY2, which is titled for it, while both
                // velocities share the primary axis.
                chart1.Series[0].YAxisType = AxisType.Secondary;
                chart1.Series[1].YAxisType = AxisType.Primary;
                chart1.Series[2].YAxisType = AxisType.Primary;

                seriesUnits[0] = scopeUnits.distance;
                seriesUnits[1] = scopeUnits.speed;
                seriesUnits[2] = scopeUnits.speed;
            }
            else if (radioButtonPositionCmdvsError.Checked)// cmd position vs actual and error
            {
                numSeries_ = 3;
                ACSCommAPI.Instance.SUBONE.Set(22064);
                ACSCommAPI.Instance.SUBTWO.Set(22144);
                ACSCommAPI.Instance.SUBTHREE.Set(22080);
                ACSCommAPI.Instance.SUBFOUR.Set(0);

                chart1.Series[0].Name = chart1.Series[0].LegendText = "Actual Position " + pos.UnitsAbbreviation();
                chart1.Series[1].Name = chart1.Series[1].LegendText = "Commanded Position " + pos.UnitsAbbreviation();
                chart1.Series[2].Name = chart1.Series[2].LegendText = "Position Error " + pos.UnitsAbbreviation();
                chart1.Series[2].IsVisibleInLegend = true;
                chart1.Series[3].IsVisibleInLegend = false;

                chart1.ChartAreas[0].AxisY.Title = "Position " + pos.UnitsAbbreviation();
                chart1.ChartAreas[0].AxisY2.Title = "Position Error " + pos.UnitsAbbreviation();
                chart1.Series[0].YAxisType = AxisType.Primary;
                chart1.Series[1].YAxisType = AxisType.Primary;
                // Here the error is the series moved to the secondary axis, so its scale is kept
                // apart from the two position traces on AxisY.
                chart1.Series[2].YAxisType = AxisType.Secondary;

                seriesUnits[0] = scopeUnits.distance;
                seriesUnits[1] = scopeUnits.distance;
                seriesUnits[2] = scopeUnits.distance;
            }
            else if (radioButtonVelocityProfilevsCommanded.Checked) //velocity profile and cmdvel and actual
            {
                // All three velocity traces share one unit, so they all go on the primary axis and
                // AxisY2 stays untitled.
                numSeries_ = 3;
                ACSCommAPI.Instance.SUBONE.Set(22016);
                ACSCommAPI.Instance.SUBTWO.Set(22192);
                ACSCommAPI.Instance.SUBTHREE.Set(22128);
                ACSCommAPI.Instance.SUBFOUR.Set(0);

                chart1.Series[0].Name = chart1.Series[0].LegendText = "Actual Velocity " + speed.UnitsAbbreviation();
                chart1.Series[1].Name = chart1.Series[1].LegendText = "Profile Velocity " + speed.UnitsAbbreviation();
                chart1.Series[2].Name = chart1.Series[2].LegendText = "Commanded Velocity " + speed.UnitsAbbreviation();
                chart1.Series[2].IsVisibleInLegend = true;
                chart1.Series[3].IsVisibleInLegend = false;

                chart1.ChartAreas[0].AxisY.Title = speed.UnitsAbbreviation();
                chart1.ChartAreas[0].AxisY2.Title = "";
                chart1.Series[0].YAxisType = AxisType.Primary;
                chart1.Series[1].YAxisType = AxisType.Primary;
                chart1.Series[2].YAxisType = AxisType.Primary;

                seriesUnits[0] = scopeUnits.speed;
                seriesUnits[1] = scopeUnits.speed;
                seriesUnits[2] = scopeUnits.speed;
            }
            else   if (radioButtonVelocityCmd.Checked) // vel vs vel_cmd
            {
                // Two-series velocity mode; its first two selector values are the same as the
                // actual and commanded velocity entries in the profile mode above.
                numSeries_ = 2;
                ACSCommAPI.Instance.SUBONE.Set(22016);
                ACSCommAPI.Instance.SUBTWO.Set(22128);
                ACSCommAPI.Instance.SUBTHREE.Set(0);
                ACSCommAPI.Instance.SUBFOUR.Set(0);

                chart1.Series[0].Name = chart1.Series[0].LegendText = "Actual Velocity " + speed.UnitsAbbreviation();
                chart1.Series[1].Name = chart1.Series[1].LegendText = "Commanded Velocity " + speed.UnitsAbbreviation(); ;
                chart1.Series[2].IsVisibleInLegend = false;
                chart1.Series[3].IsVisibleInLegend = false;

                chart1.ChartAreas[0].AxisY.Title = speed.UnitsAbbreviation();
                chart1.ChartAreas[0].AxisY2.Title = "";
                chart1.Series[0].YAxisType = AxisType.Primary;
                chart1.Series[1].YAxisType = AxisType.Primary;

                seriesUnits[0] = scopeUnits.speed;
                seriesUnits[1] = scopeUnits.speed;
            }
            else if (radioButtonPositionCmd.Checked) // position vs position_cmd
            {
                // Two-series position mode using the same first two selectors as the
                // commanded-versus-error mode.
                numSeries_ = 2;
                ACSCommAPI.Instance.SUBONE.Set(22064);
                ACSCommAPI.Instance.SUBTWO.Set(22144);
                ACSCommAPI.Instance.SUBTHREE.Set(0);
                ACSCommAPI.Instance.SUBFOUR.Set(0);

                chart1.Series[0].Name = chart1.Series[0].LegendText = "Actual Position " + pos.UnitsAbbreviation();
                chart1.Series[1].Name = chart1.Series[1].LegendText = "Commanded Position " + pos.UnitsAbbreviation();
                chart1.Series[2].IsVisibleInLegend = false;
                chart1.Series[3].IsVisibleInLegend = false;

                chart1.ChartAreas[0].AxisY.Title = pos.UnitsAbbreviation();
                chart1.ChartAreas[0].AxisY2.Title = "";
                chart1.Series[0].YAxisType = AxisType.Primary;
                chart1.Series[1].YAxisType = AxisType.Primary;

                seriesUnits[0] = scopeUnits.distance;
                seriesUnits[1] = scopeUnits.distance;
            }
            else if (radioButtonPhaseAvsPhaseB.Checked)
            {
                numSeries_ = 2;
                ACSCommAPI.Instance.SUBONE.Set(41120);
                ACSCommAPI.Instance.SUBTWO.Set(41136);
                ACSCommAPI.Instance.SUBTHREE.Set(0);
                ACSCommAPI.Instance.SUBFOUR.Set(0);

                // The phase-current labels carry no unit suffix; the unit appears only in the
                // primary axis title.
                chart1.Series[0].Name = chart1.Series[0].LegendText = "Phase A Current";
                chart1.Series[1].Name = chart1.Series[1].LegendText = "Phase B Current";
                chart1.Series[2].IsVisibleInLegend = false;
                chart1.Series[3].IsVisibleInLegend = false;

                chart1.ChartAreas[0].AxisY.Title = current.UnitsAbbreviation();
                chart1.ChartAreas[0].AxisY2.Title = "";
                chart1.Series[0].YAxisType = AxisType.Primary;
                chart1.Series[1].YAxisType = AxisType.Primary;

                seriesUnits[0] = scopeUnits.current;
                seriesUnits[1] = scopeUnits.current;
            }
            else if (radioButtonBusVoltage.Checked)
            {
                numSeries_ = 2;
                // Position and bus voltage are plotted together, with the voltage on AxisY2 under
                // the fixed title "Bus Voltage (V)" and recorded as scopeUnits.voltage.
                ACSCommAPI.Instance.SUBONE.Set(22064);
                ACSCommAPI.Instance.SUBTWO.Set(41104);
                ACSCommAPI.Instance.SUBTHREE.Set(0);
                ACSCommAPI.Instance.SUBFOUR.Set(0);

                // These two labels carry no unit suffix, unlike the other position labels.
                chart1.Series[0].Name = chart1.Series[0].LegendText = "Actual Position";
                chart1.Series[1].Name = chart1.Series[1].LegendText = "Bus Voltage";
                chart1.Series[2].IsVisibleInLegend = false;
                chart1.Series[3].IsVisibleInLegend = false;

                chart1.ChartAreas[0].AxisY.Title = "Position " + pos.UnitsAbbreviation();
                chart1.ChartAreas[0].AxisY2.Title = "Bus Voltage (V)";
                chart1.Series[0].YAxisType = AxisType.Primary;
                chart1.Series[1].YAxisType = AxisType.Secondary;

                seriesUnits[0] = scopeUnits.distance;
                seriesUnits[1] = scopeUnits.voltage;
            }
            else if (radioButtonPWM.Checked)
            {
                numSeries_ = 3;
                // The three duty-cycle traces share the primary axis titled "Percent" and are all
                // recorded as scopeUnits.percent.
                ACSCommAPI.Instance.SUBONE.Set(23632);
                ACSCommAPI.Instance.SUBTWO.Set(23648);
                ACSCommAPI.Instance.SUBTHREE.Set(23664);
                ACSCommAPI.Instance.SUBFOUR.Set(0);

                chart1.Series[0].Name = chart1.Series[0].LegendText = "Duty Cycle A";
                chart1.Series[1].Name = chart1.Series[1].LegendText = "Duty Cycle B";
                chart1.Series[2].Name = chart1.Series[2].LegendText = "Duty Cycle C";
                chart1.Series[2].IsVisibleInLegend = true;
                chart1.Series[3].IsVisibleInLegend = false;

                chart1.ChartAreas[0].AxisY.Title = "Percent";
                chart1.ChartAreas[0].AxisY2.Title = "";
                chart1.Series[0].YAxisType = AxisType.Primary;
                chart1.Series[1].YAxisType = AxisType.Primary;
                chart1.Series[2].YAxisType = AxisType.Primary;

                seriesUnits[0] = scopeUnits.percent;
                seriesUnits[1] = scopeUnits.percent;
                seriesUnits[2] = scopeUnits.percent;
            }
            else if (radioButtonPositionOutput.Checked) // commanded position, error and position loop output
            {
                numSeries_ = 3;
                // Position-loop mode: the loop output is labelled and recorded in distance units
                // and shares the primary axis with the commanded position, while the error goes to
                // AxisY2.
                ACSCommAPI.Instance.SUBONE.Set(22144);
                ACSCommAPI.Instance.SUBTWO.Set(22080);
                ACSCommAPI.Instance.SUBTHREE.Set(23696);
                ACSCommAPI.Instance.SUBFOUR.Set(0);

                chart1.Series[0].Name = chart1.Series[0].LegendText = "Commanded Position " + pos.UnitsAbbreviation();
                chart1.Series[1].Name = chart1.Series[1].LegendText = "Position Error " + pos.UnitsAbbreviation();
                chart1.Series[2].Name = chart1.Series[2].LegendText = "Position Loop Output " + pos.UnitsAbbreviation();
                chart1.Series[2].IsVisibleInLegend = true;
                chart1.Series[3].IsVisibleInLegend = false;

                chart1.ChartAreas[0].AxisY.Title = "Position " + pos.UnitsAbbreviation();
                chart1.ChartAreas[0].AxisY2.Title = "Position Error " + pos.UnitsAbbreviation();
                chart1.Series[0].YAxisType = AxisType.Primary;
                chart1.Series[1].YAxisType = AxisType.Secondary;
                chart1.Series[2].YAxisType = AxisType.Primary;

                seriesUnits[0] = scopeUnits.distance;
                seriesUnits[1] = scopeUnits.distance;
                seriesUnits[2] = scopeUnits.distance;
            }
            else if (radioButtonCurrentOutput.Checked) // commanded current, actual current and current loop output
            {
                numSeries_ = 3;
                // Current-loop mode: all three traces are in current units on the primary axis.
                ACSCommAPI.Instance.SUBONE.Set(22112);
                ACSCommAPI.Instance.SUBTWO.Set(22096);
                ACSCommAPI.Instance.SUBTHREE.Set(23680);
                ACSCommAPI.Instance.SUBFOUR.Set(0);

                chart1.Series[0].Name = chart1.Series[0].LegendText = "Commanded Current " + current.UnitsAbbreviation();
                chart1.Series[1].Name = chart1.Series[1].LegendText = "Actual Current " +current.UnitsAbbreviation();
                chart1.Series[2].Name = chart1.Series[2].LegendText = "Current Loop Output " + current.UnitsAbbreviation();
                chart1.Series[2].IsVisibleInLegend = true;
                chart1.Series[3].IsVisibleInLegend = false;

                chart1.ChartAreas[0].AxisY.Title = "Current " + current.UnitsAbbreviation();
                chart1.ChartAreas[0].AxisY2.Title = "";
                chart1.Series[0].YAxisType = AxisType.Primary;
                chart1.Series[1].YAxisType = AxisType.Primary;
                chart1.Series[2].YAxisType = AxisType.Primary;

                seriesUnits[0] = scopeUnits.current;
                seriesUnits[1] = scopeUnits.current;
                seriesUnits[2] = scopeUnits.current;
            }

            // 10000 is both the default and the fallback rate, used whenever the combo box text
            // cannot be converted.
            sampleRate = 10000;
            try
            {
                // Convert.ToDecimal parses with the current culture, so text "5000" gives 5000;
                // empty or non-numeric text throws, and the empty catch keeps the 10000 set above.
                sampleRate = Convert.ToDecimal(comboBoxSampleRate.Text);
            }
            catch { }
            
            // The rate is written after the selectors, using whichever of the parsed or default
            // values survived.
            ACSCommAPI.Instance.SUBRATE.Set(sampleRate);

            chart1.ChartAreas[0].AxisX.Title = "Time in Seconds";
            // With the default rate the title reads "Sample Frequency:10000 hz".
            chart1.Titles[0].Text = "Sample Frequency:" + sampleRate.ToString() + " hz";
            
            // Applies all the deferred layout changes made since SuspendLayout at the top of the
            // method.
            chart1.ResumeLayout();
        }
    }
}
