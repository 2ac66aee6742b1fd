/*
 * Builds a readable method call sequence from a stack trace, outermost caller first, skipping
 * System.Windows.Forms frames. It writes the result to the log before returning it.
 */
using System;
using System.Diagnostics;
using System.Reflection;

using System.Windows.Forms;

namespace TFUTCommon
{
  public static class CurrentWinForm
  {
    // Static WinForm Handle...
    public static IntPtr handle { get; set; }

    public static string StackTraceToMSC()
    {
      return StackTraceToMSC(new StackTrace(true));
    }
    public static string StackTraceToMSC(Exception e)
    {
      return StackTraceToMSC(new StackTrace(e));
    
    }
    private static string StackTraceToMSC(StackTrace st)
    {
      string msc = "Method Call Sequence:\n";
      // Walks from the last frame (the outermost caller) down to frame 0, so the text reads from
      // caller to callee.
      for (int i = st.FrameCount - 1; i >= 0; i--)
      {
        MethodBase mb = st.GetFrame(i).GetMethod();
        if (!mb.DeclaringType.FullName.StartsWith("System.Windows.Forms"))

          msc += string.Format("  {0} {1}\n", mb.DeclaringType.FullName, mb.ToString());
      }
      LogFile.Log(msc);
      return msc;
    }
  }
}
