/*
 * Holds a named scope color theme as color-name strings and paints a Chart with it. ApplyTheme
 * converts each name with Color.FromName, which gives a color whose ARGB components are all zero
 * for an unknown name. Background colors fall back to Transparent and axis lines to Black when
 * unset. Font, cursor and legend-text colors are left as they are when empty. The series palette
 * is applied cyclically to every series.
 */
using System.Drawing;

namespace Fenlenex.ACSModel.SoftScope
{
    /// <summary>
    /// Lets XmlSerializer read and write the three derived theme classes where a
    /// ScopeColorThemeModel is expected.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(ScopeColorTheme_Fenlenex))]
    [System.Xml.Serialization.XmlInclude(typeof(ScopeColorTheme_LowLight))]
    [System.Xml.Serialization.XmlInclude(typeof(ScopeColorTheme_BlackandWhite))]
    public class ScopeColorThemeModel
    {
        public string Backcolor { get; set; }               // Backcolor of the entire control
        public string ChartPrimaryColor { get; set; }       // backcolor of each chart area
        public string ChartSecondaryColor { get; set; }     // backcolor of each chart area
        public string AxisFontColor { get; set; }           // color of axis label and titles
        public string AxisColor { get; set; }               // the axis line color (black by default)
        public string CursorColor { get; set; }             // color of chart area cursors
        public string LegendTextColor { get; set; }         // chart legend font color
        public string LegendPrimaryColor { get; set; }      // chart legend backcolor
        public string LegendSecondaryColor { get; set; }    // chart legend secondary backcolor ( gradient eefect )
        public string[] SeriesPalette { get; set; }         // chart series color palette

        /// <summary>
        /// Update the look of a chart based on what is in this color theme
        /// </summary>
        /// <param name="myChart"></param>
        public void ApplyTheme( ref System.Windows.Forms.DataVisualization.Charting.Chart myChart )
        {
            // set the chart background color
            if (!string.IsNullOrEmpty(Backcolor))
            { myChart.BackColor = Color.FromName( Backcolor ); }
            else
            { myChart.BackColor = Color.Transparent; }

            // chart area color
            Color backColor = System.Drawing.Color.Transparent;
            // A null or empty primary color paints every chart area Transparent. backColor is
            // reused below for each colour that has a fallback.
            if (!string.IsNullOrEmpty(ChartPrimaryColor))
            { backColor = Color.FromName( ChartPrimaryColor ); }
            foreach (System.Windows.Forms.DataVisualization.Charting.ChartArea ca in myChart.ChartAreas)
            { ca.BackColor = backColor; }

            // chart area 2 color
            if (!string.IsNullOrEmpty(ChartSecondaryColor))
            { backColor = Color.FromName( ChartSecondaryColor ); }
            else
            { backColor = Color.Transparent; }
            // The secondary color also resets to Transparent when empty, which clears any gradient
            // partner left by an earlier theme.
            foreach (System.Windows.Forms.DataVisualization.Charting.ChartArea ca in myChart.ChartAreas)
            { ca.BackSecondaryColor = backColor; }

            // AxisFontColor
            if (!string.IsNullOrEmpty(AxisFontColor))
            { 
                // axis labels
                foreach (System.Windows.Forms.DataVisualization.Charting.ChartArea ca in myChart.ChartAreas)
                { ca.AxisX.LabelStyle.ForeColor = Color.FromName( AxisFontColor );  
                    // One color covers labels and titles on all four axes, primary and secondary.
                    ca.AxisY.LabelStyle.ForeColor = Color.FromName( AxisFontColor );
                    ca.AxisX2.LabelStyle.ForeColor = Color.FromName( AxisFontColor );
                    ca.AxisY2.LabelStyle.ForeColor = Color.FromName( AxisFontColor );
                    ca.AxisX.TitleForeColor = Color.FromName( AxisFontColor );
                    ca.AxisY.TitleForeColor = Color.FromName( AxisFontColor );
                    ca.AxisX2.TitleForeColor = Color.FromName( AxisFontColor );
                    ca.AxisY2.TitleForeColor = Color.FromName( AxisFontColor );
                }
                // this changes the text that appears below the X titles
                foreach (System.Windows.Forms.DataVisualization.Charting.Annotation an in myChart.Annotations)
                { an.ForeColor = Color.FromName(AxisFontColor); }
            }

            // AxisColor
            if (!string.IsNullOrEmpty(AxisColor))
            { backColor = Color.FromName( AxisColor ); }
            else
            { backColor = Color.Black; }
            // Axis lines fall back to Black, not Transparent, when AxisColor is empty.
            foreach (System.Windows.Forms.DataVisualization.Charting.ChartArea ca in myChart.ChartAreas) 
            { ca.AxisX.LineColor = backColor; 
                ca.AxisY.LineColor = backColor;
                ca.AxisX2.LineColor = backColor;
                ca.AxisY2.LineColor = backColor;
            }

            // Cursor color
            if (!string.IsNullOrEmpty(CursorColor))
            {
                // Cursor colors change only when CursorColor is set, so switching to a theme
                // without it keeps the previous theme's cursors.
                foreach (System.Windows.Forms.DataVisualization.Charting.ChartArea ca in myChart.ChartAreas)
                {
                    ca.CursorX.LineColor = Color.FromName( CursorColor );
                    ca.CursorY.LineColor = Color.FromName( CursorColor );
                }
            }

            // LegendTextColor
            if (!string.IsNullOrEmpty(LegendTextColor))
            {
                // Legend text keeps its current color when LegendTextColor is empty.
                foreach (System.Windows.Forms.DataVisualization.Charting.Legend lg in myChart.Legends)
                { lg.ForeColor = Color.FromName( LegendTextColor ); }
            }

            // Legend backcolor
            if (!string.IsNullOrEmpty(LegendPrimaryColor))
            { backColor = Color.FromName( LegendPrimaryColor ); }
            else
            { backColor = Color.Transparent; }
            // Legend background resets to Transparent when unset, like the chart areas.
            foreach (System.Windows.Forms.DataVisualization.Charting.Legend lg in myChart.Legends)
            { lg.BackColor = backColor; }

            // Legend secondary backcolor
            if (!string.IsNullOrEmpty(LegendSecondaryColor))
            { backColor = Color.FromName( LegendSecondaryColor ); }
            else
            { backColor = Color.Transparent; }
            foreach (System.Windows.Forms.DataVisualization.Charting.Legend lg in myChart.Legends)
            { lg.BackSecondaryColor = backColor; }

            // The chart palette is replaced only by a non-empty SeriesPalette. A null or empty one
            // keeps whatever custom palette the chart already has.
            if ((SeriesPalette != null) && (SeriesPalette.Length > 0))
            {
                System.Drawing.Color[] palette = new Color[SeriesPalette.Length];
                for (int x = 0; x < SeriesPalette.Length; x++)
                { palette[x] = Color.FromName(SeriesPalette[x]); }
                myChart.PaletteCustomColors = palette;
            }
            // Coloring also runs with a palette left from before. With 3 colors and 5 series, the
            // series take colors 0, 1, 2, 0, 1.
            if (myChart.PaletteCustomColors != null)
            {
                int arrayIdx = 0;
                if (myChart.PaletteCustomColors.Length >= 1)
                {
                    foreach(System.Windows.Forms.DataVisualization.Charting.Series s in myChart.Series )
                    {
                        s.Color = myChart.PaletteCustomColors[arrayIdx];
                        // increment series palette array index
                        arrayIdx++;
                        // wrap around to the beginning of the array
                        if (arrayIdx>=myChart.PaletteCustomColors.Length)
                        { arrayIdx = 0; }   
                    }
                }
            }
        }
    }
}
