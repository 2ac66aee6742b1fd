/*
 * Appends timestamped lines to a text log file. Initialize truncates the file, writes a header and
 * starts the shared stopwatch. Each Log call then reopens the file in append mode and prefixes the
 * line with the seconds elapsed since the stopwatch started.
 */
using System;
using System.IO;
using System.Diagnostics;

namespace TFUTCommon
{
	public class LogFile
	{
    private static readonly Stopwatch _stopwatch = new Stopwatch();
    private static string logFilename = "__TMI.log";
		private static StreamWriter logStream;
    private static object logLock = new object();

    public static void Initialize( string filename = "__TMI.log" )
    {
      DateTime startTime = DateTime.Now;
      // Set the filename
      logFilename = filename;

      // Clear the file
      logStream = new StreamWriter(logFilename, false);
      logStream.AutoFlush = true;
      logStream.WriteLine(string.Format("LogFile Initialized: {0}, {1}, ApplicationVersion={2}", startTime.ToString(), DateTime.Now, System.Windows.Forms.Application.ProductVersion.ToString()));
      logStream.Close();
      _stopwatch.Start();
    }

		public static void Log( string value )
		{
      lock (logLock)
      {
        // Opening and closing the file on each call keeps no handle open between writes, and the
        // lock keeps concurrent callers' appends apart.
        logStream = new StreamWriter(logFilename, true);
        logStream.AutoFlush = true;
        logStream.WriteLine(string.Format("{0}, {1}", _stopwatch.Elapsed.TotalSeconds.ToString("#.###0"), value));
        logStream.Close();
      }
		}
	}
}
