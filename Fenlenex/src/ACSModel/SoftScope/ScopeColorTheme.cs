/*
 * Defines three scope colour themes by filling the inherited ScopeColorThemeModel properties with
 * System.Drawing colour names. Each theme sets the background, chart and legend colours, axis
 * font, cursor and an eight-entry series palette, and the themes differ only in the values they
 * assign.
 */
using System;
using System.Drawing;

namespace Fenlenex.ACSModel.SoftScope
{
    #region Fenlenex Theme
    public class ScopeColorTheme_Fenlenex : ScopeColorThemeModel
    {
        public ScopeColorTheme_Fenlenex()
        {
            // Colours are held as names taken from Color.Name, so the model stores strings such as
            // "LightSteelBlue" rather than Color values.
            Backcolor = Color.LightSteelBlue.Name;
            ChartPrimaryColor = String.Empty;
            ChartSecondaryColor = Color.Black.Name;

            AxisFontColor = Color.White.Name;
            CursorColor = Color.Red.Name;
            LegendTextColor = Color.White.Name;
            LegendPrimaryColor = String.Empty;
            LegendSecondaryColor = Color.Black.Name;

            // Eight series colours, kept in the order listed.
            SeriesPalette = new string[]{
                Color.Chartreuse.Name,
                Color.Cyan.Name,
                Color.DarkOrange.Name,
                Color.Indigo.Name,
                Color.Peru.Name,
                Color.LightSlateGray.Name,
                Color.Blue.Name,
                Color.MediumAquamarine.Name};
        }
    }
    #endregion

    #region Back & White Theme
    public class ScopeColorTheme_BlackandWhite : ScopeColorThemeModel
    {
        public ScopeColorTheme_BlackandWhite()
        {
            // Greyscale variant: a white background with black axis font, cursor and legend text,
            // and a palette of greys ending in black.
            Backcolor = Color.White.Name;
            ChartPrimaryColor = String.Empty;
            ChartSecondaryColor = String.Empty;

            AxisFontColor = Color.Black.Name;
            CursorColor = Color.Black.Name;
            LegendTextColor = Color.Black.Name;
            LegendPrimaryColor = String.Empty;
            LegendSecondaryColor = Color.White.Name;

            SeriesPalette = new string[]{
                Color.DimGray.Name,
                Color.LightSlateGray.Name,
                Color.DarkGray.Name,
                Color.Gray.Name,
                Color.Gainsboro.Name,
                Color.SlateGray.Name,
                Color.LightGray.Name,
                Color.Black.Name};
        }
    }
    #endregion

    #region Low Light Theme
    public class ScopeColorTheme_LowLight : ScopeColorThemeModel
    {
        public ScopeColorTheme_LowLight()
        {
            // Only this theme assigns AxisColor; the other two themes leave it unset in their
            // constructors.
            Backcolor = Color.Black.Name;
            ChartPrimaryColor = String.Empty;
            ChartSecondaryColor = Color.Black.Name;

            AxisFontColor = Color.White.Name;
            AxisColor = Color.DimGray.Name;
            CursorColor = Color.Red.Name;
            LegendTextColor = Color.White.Name;
            LegendPrimaryColor = String.Empty;
            LegendSecondaryColor = Color.Black.Name;


            // Saturated series colours chosen against the black background.
            SeriesPalette = new string[]{
                Color.Lime.Name,
                Color.OrangeRed.Name,
                Color.DeepPink.Name,
                Color.Cyan.Name,
                Color.MediumSpringGreen.Name,
                Color.Chocolate.Name,
                Color.Bisque.Name,
                Color.Magenta.Name};
        }
    }
    #endregion

}
