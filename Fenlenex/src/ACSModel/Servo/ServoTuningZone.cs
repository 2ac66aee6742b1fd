/*
 * Describes a rectangular region of a chart by its X and Y bounds, with border and two background
 * colors and a label. The width and height are derived from the bounds on each read. Both
 * constructors apply the same default colors and text, so a default-built zone has all bounds at
 * zero.
 */
using System.Drawing;


namespace Fenlenex.ACSModel.Servo
{
   public class ServoTuningZone
   {
       #region Constructors
       public ServoTuningZone()
       {
           initialize();
       }

       /// <summary>
       /// The arguments are given as xMin, yMin, xMax, yMax, not grouped by axis.
       /// </summary>
       public ServoTuningZone(double xMin, 
                              double yMin, 
                              double xMax, 
                              double yMax)
       {
           X_Min = xMin;
           X_Max = xMax;
           Y_Min = yMin;
           Y_Max = yMax;

           // Runs after the bounds are set; it only touches colors and text.
           initialize();
       }
       #endregion

       #region Methods
       private void initialize()
       {
           BorderColor = Color.DarkGray;
           BackColor1 = Color.LightGray;
		   BackColor2 = Color.White;
           ZoneText = "Tuning Zone";
       }
       #endregion // Methods

       #region Accessors
       public double X_Min;
       public double X_Max;
       public double Y_Min;
       public double Y_Max;
       /// <summary>
       /// Negative when X_Max is below X_Min; nothing reorders the bounds.
       /// </summary>
       public double X_Range 
       {
           get { return X_Max - X_Min; }
       }

       public double Y_Range
       {
           // Max minus Min, like X_Range, so this is positive whenever Y_Max is above Y_Min.
           get { return Y_Max - Y_Min; }
       }

       public Color BorderColor { get; set; }
       public Color BackColor1 { get; set; }
       public Color BackColor2 { get; set; }
       /// <summary>
       /// Zone text
       /// </summary>
       public string ZoneText { get; set; }
	    #endregion //Accessors
   }
}
