/*
 * Computes summary statistics over a chart Series for a software scope: each class takes the
 * Series through InputSeries and, when OutputValues is read, returns one value per Y-value column
 * of its points. InputSeries must be set before OutputValues is read. The result array is sized
 * from the first point's Y values, so every point is expected to carry at least as many. With no
 * points each getter returns whatever array its field already holds: a single 0 on first use,
 * otherwise the previous result.
 */
using System;
using System.Windows.Forms.DataVisualization.Charting;

namespace Fenlenex.ACSModel.SoftScope
{
    /// <summary>
    /// Arithmetic mean per column; a fresh zeroed array is made on each non-empty read, so sums
    /// never carry over between reads. Example: points (1, 10) and (3, 20) sum to (4, 30) and
    /// divide by 2 to give (2, 15).
    /// </summary>
    public class ScopeMathAvg : IScopeMathValue
    {
        private Series inputSeries_;

        private double[] calculatedValues_ = new double[1];

        #region IScopeMathValue Members

        public Series InputSeries
        {
            get { return inputSeries_; }
            set { inputSeries_ = value; }
        }

        public double[] OutputValues
        {
            get
            {
                // A null Points collection yields a new empty array rather than the cached one.
                if (null == inputSeries_.Points)
                {
                    return new double[0];
                }
                if (inputSeries_.Points.Count > 0)
                {
                    calculatedValues_ = new double[inputSeries_.Points[0].YValues.Length];
                }
                foreach (DataPoint inputPoint in inputSeries_.Points)
                {
                    for (int i = 0; i < inputPoint.YValues.Length; i++)
                    {
                        calculatedValues_[i] += inputPoint.YValues[i];
                    }
                }

                // The count test in the condition skips division for an empty series, leaving the
                // cached array untouched.
                for (int i = 0; inputSeries_.Points.Count > 0 && i < calculatedValues_.Length; i++)
                {
                    calculatedValues_[i] = calculatedValues_[i]/inputSeries_.Points.Count;
                }
                return calculatedValues_;
            }
        }

        #endregion
    }
}


namespace Fenlenex.ACSModel.SoftScope
{
    public class ScopeMathMedian : IScopeMathValue
    {
        private Series inputSeries_;

        private double[] calculatedValues_ = new double[1];

        #region IScopeMathValue Members

        public Series InputSeries
        {
            get { return inputSeries_; }
            set { inputSeries_ = value; }
        }

        public double[] OutputValues
        {
            get
            {
                if (null == inputSeries_.Points)
                {
                    return new double[0];
                }
                if (inputSeries_.Points.Count > 0)
                {
                    calculatedValues_ = new double[inputSeries_.Points[0].YValues.Length];
                }

                // The middle is picked by position in the series as stored, with no sorting.
                // Example: with 5 points index 2 is used; with 4 points indexes 1 and 2 are
                // averaged, so Y values 3 and 7 give 5.
                for (int i = 0; i < calculatedValues_.Length; i++)
                {
                    if (isOdd(inputSeries_.Points.Count))
                    {
                        calculatedValues_[i] = inputSeries_.Points[inputSeries_.Points.Count/2].YValues[i];
                    }
                    else if (inputSeries_.Points.Count > 0)
                    {
                        calculatedValues_[i] = (inputSeries_.Points[inputSeries_.Points.Count/2 - 1].YValues[i] +
                                                inputSeries_.Points[inputSeries_.Points.Count/2].YValues[i])/2.0;
                    }
                }
                return calculatedValues_;
            }
        }

        #endregion

        private bool isOdd(int value)
        {
            return value%2 != 0;
        }
    }
}


namespace Fenlenex.ACSModel.SoftScope
{
    public class ScopeMathMidrange : IScopeMathValue
    {
        private Series inputSeries_;

        private double[] calculatedValues_ = new double[1];

        #region IScopeMathValue Members

        public Series InputSeries
        {
            get { return inputSeries_; }
            set { inputSeries_ = value; }
        }

        public double[] OutputValues
        {
            get
            {
                // Length-1 placeholders replaced once points exist; with no points they go unused
                // and the cached array is returned.
                var min = new double[1];
                var max = new double[1];
                if (null == inputSeries_.Points)
                {
                    return new double[0];
                }
                if (inputSeries_.Points.Count > 0)
                {
                    calculatedValues_ = new double[inputSeries_.Points[0].YValues.Length];
                    min = new double[inputSeries_.Points[0].YValues.Length];
                    max = new double[inputSeries_.Points[0].YValues.Length];
                }

                // Min and max start from the first point, then each point widens them, and the
                // result is their average. Example: values 2, 7 and -1 give min -1, max 7 and a
                // midrange of 3.
                for (int i = 0; inputSeries_.Points.Count > 0 && i < min.Length; i++)
                {
                    min[i] = inputSeries_.Points[0].YValues[i];
                    max[i] = inputSeries_.Points[0].YValues[i];
                }
                foreach (DataPoint inputPoint in inputSeries_.Points)
                {
                    for (int i = 0; i < inputPoint.YValues.Length; i++)
                    {
                        if (inputPoint.YValues[i] > max[i])
                        {
                            max[i] = inputPoint.YValues[i];
                        }
                        if (inputPoint.YValues[i] < min[i])
                        {
                            min[i] = inputPoint.YValues[i];
                        }
                    }
                }

                for (int i = 0; inputSeries_.Points.Count > 0 && i < calculatedValues_.Length; i++)
                {
                    calculatedValues_[i] = (min[i] + max[i])/2.0;
                }
                return calculatedValues_;
            }
        }

        #endregion
    }
}


namespace Fenlenex.ACSModel.SoftScope
{
    public class ScopeMathRMS : IScopeMathValue
    {
        private Series inputSeries_;

        private double[] calculatedValues_ = new double[1];

        #region IScopeMathValue Members

        public Series InputSeries
        {
            get { return inputSeries_; }
            set { inputSeries_ = value; }
        }

        public double[] OutputValues
        {
            get
            {
                if (null == inputSeries_.Points)
                {
                    return new double[0];
                }
                if (inputSeries_.Points.Count > 0)
                {
                    calculatedValues_ = new double[inputSeries_.Points[0].YValues.Length];
                }
                // Root mean square per column: sum the squares, divide by the count, then take the
                // square root. Example: 3 and 4 give (9 + 16) / 2 = 12.5 and sqrt(12.5) ≈ 3.54.
                foreach (DataPoint inputPoint in inputSeries_.Points)
                {
                    for (int i = 0; i < inputPoint.YValues.Length; i++)
                    {
                        calculatedValues_[i] += inputPoint.YValues[i]*inputPoint.YValues[i];
                    }
                }

                for (int i = 0; inputSeries_.Points.Count > 0 && i < calculatedValues_.Length; i++)
                {
                    calculatedValues_[i] = calculatedValues_[i]/inputSeries_.Points.Count;
                    calculatedValues_[i] = Math.Sqrt(calculatedValues_[i]);
                }
                return calculatedValues_;
            }
        }

        #endregion
    }
}
