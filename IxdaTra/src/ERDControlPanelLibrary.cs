/*
 * Turns a CSV log of commands sent to a drive and the responses that came back into chart series,
 * one per command, that can be plotted over time. The first line is skipped as a header. Each
 * later line with exactly five comma-separated fields is split into a timestamp, a ';'-joined list
 * of commands and a ';'-joined list of responses. Commands and responses are paired by position.
 * Each pair adds one point: X is the seconds since the first timestamp that parsed, and Y is the
 * response as a number.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms.DataVisualization.Charting;

namespace IxdaTra
{
    public class ERDControlPanelLibrary
    {
        /// <summary>
        /// The values are column positions within a row. RESPONSE_SIZE, which is 5, also serves as
        /// the exact number of fields a row must have.
        /// </summary>
        public enum CP_CSVIndexNum
        {
            // ERD CONTROL PANEL ----------
            TIMESTAMP = 0,
            ITERATION,
            LINE,
            TODRIVE,
            FROMDRIVE,
            RESPONSE_SIZE
        }

        /// <summary>
        /// Example: the row "t,1,2,POS?;VEL?,10;3" on the first data line adds (0,10) to the series
        /// "POS" and (0,3) to the series "VEL". Points are added in file order, and an empty file
        /// or a header alone gives an empty dictionary.
        /// </summary>
        public static Dictionary<string, Series> ImportCPanelCSV(string filename)
        {
            // Series should be named uniquely by command (and order contains them)
            Dictionary<string, Series> CommandHist_dict = new Dictionary<string, Series>();

            bool isFirstLine = true;
            bool hasSetZeroTime = false;
            // This value is overwritten by the first timestamp that parses. If that parse throws,
            // hasSetZeroTime stays false and the next attempt tries again.
            DateTime minDateTime = DateTime.Now;

            using (StreamReader fileStream = File.OpenText(filename))
            {
                string fileLine = fileStream.ReadLine();
                while (fileLine != null)
                {
                    if (isFirstLine)
                    {
                        isFirstLine = false; // don't parse label header line
                    }
                    else
                    {
                        string[] rowContents = fileLine.Split(','); // split on comma (CSV)
                        // Rows with more or fewer fields are dropped silently, including rows
                        // whose fields contain extra commas.
                        if (rowContents.Length == (int)(CP_CSVIndexNum.RESPONSE_SIZE))
                        {
                            // Parse out command and response strings
                            string timeStampStr = rowContents[(int)CP_CSVIndexNum.TIMESTAMP];
                            // The commands and responses are paired by index. Extra responses are
                            // ignored, and a command with no matching response throws on
                            // responseAry[i], so that command is skipped by the catch.
                            string[] commandAry = rowContents[(int)CP_CSVIndexNum.TODRIVE].Split(';'); // legacy use ';', otherwise ',' gets confused with CSV separator
                            string[] responseAry = rowContents[(int)CP_CSVIndexNum.FROMDRIVE].Split(';');

                            for (int i = 0; i < commandAry.Length; i++) // for each command
                            {
                                // Any failure, such as a bad timestamp or a response that is not a
                                // number, drops only this command's point and moves on to the next
                                // one.
                                try
                                {
                                    // init the start time to be used later to normalize subsequent timestamps
                                    if (!hasSetZeroTime)
                                    {
                                        minDateTime = DateTime.Parse(timeStampStr);
                                        hasSetZeroTime = true;
                                    }

                                    // The timestamp is parsed again for each command. Example:
                                    // with a zero time of 12:00:00, a row at 12:00:01.5 gets an X
                                    // of 1.5.
                                    TimeSpan ts = DateTime.Parse(timeStampStr) - minDateTime; // time passed since min time (first response)

                                    DataPoint timeStampedPoint = new DataPoint(ts.TotalSeconds, Convert.ToDouble(responseAry[i]));

                                    // Every '?' is removed, so the query "POS?" and the command
                                    // "POS" share one series.
                                    string seriesName = commandAry[i].Replace("?", "");
                                    if (CommandHist_dict.ContainsKey(seriesName))
                                    {
                                        // add to existing series
                                        CommandHist_dict[seriesName].Points.Add(timeStampedPoint);
                                    }
                                    else
                                    {
                                        // create new series
                                        Series series = new Series();
                                        series.Points.Add(timeStampedPoint);
                                        series.Name = seriesName;
                                        CommandHist_dict.Add(series.Name, series);
                                    }
                                }
                                catch { }
                            }
                        }
                    }
                    fileLine = fileStream.ReadLine();
                }
            }

            return CommandHist_dict;
        }
    }
}
