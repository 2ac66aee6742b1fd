/*
 * Appends error reports to a text log file. Initialize sets the shared file name and resets the
 * start time; otherwise the defaults apply. Each Log overload opens the file for appending, writes
 * a header with the time and product version, then the exception's message and full text, and
 * closes the file.
 */
using System;
using System.IO;
using System.Windows.Forms;


namespace IxbeVik
{
    public class ErrorLog
    {
        private static StreamWriter errorLog;
        /// <summary>
        /// Set when the type is first used and reset by Initialize; only the Exception overload
        /// reports it.
        /// </summary>
        private static DateTime startTime = DateTime.Now;
        private static string ErrorLogFilename = "__TMIError.log";
        

        //=====================================
        public static void Initialize(string filename = "__TMIError.log")
        //=====================================
        {
            startTime = DateTime.Now;
            ErrorLogFilename = filename;
            return;
        }


        //=====================================
        public static void Log(Exception err)
        //=====================================
        {
            // log 'err'

            errorLog = new StreamWriter(ErrorLogFilename, true);
            // The writer appends, creating the file if needed, and is closed at the end of each
            // call, so no handle stays open between calls.
            errorLog.AutoFlush = true;
            
            errorLog.WriteLine(string.Format("TMI Application error: start time {0}, error time {1}, version {2}", 
                startTime.ToString(), DateTime.Now, Application.ProductVersion.ToString()));
            errorLog.WriteLine(string.Format("\terr.Message: {0}", err.Message));
            errorLog.WriteLine(string.Format("\terr.ToString: {0}\n", err.ToString()));

            // Together with the trailing newline above, this separates entries.
            errorLog.WriteLine(" ");

            errorLog.Close();
            return;
        }
        

        //=====================================
        public static void Log(System.Threading.ThreadExceptionEventArgs e)
        //=====================================
        {
            // log the Application's ThreadException for debugging

            errorLog = new StreamWriter(ErrorLogFilename, true);
            errorLog.AutoFlush = true;
            // Unlike the other overload, this header gives the error time but no start time.
            errorLog.WriteLine(string.Format("TMI Application error {0}:, version {1}",
                DateTime.Now, Application.ProductVersion.ToString()));
            errorLog.WriteLine( string.Format( "\terr.Message: {0}", e.Exception.Message ) );
            errorLog.WriteLine(string.Format("\terr.ToString: {0}\n", e.Exception.ToString()));
            errorLog.WriteLine(" ");

            errorLog.Close();
            return;
        }

    }
}
