/*
 * A static logger that keeps one shared StreamWriter, opened by assigning a path to dirStart, and
 * appends timestamped messages, exception details or the current call stack to it. Every write
 * method does nothing while the writer is null. Any exception while opening or writing sets the
 * writer to null, so all later calls are silently skipped. Each write is flushed at once.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace writeLogFile
{
    public static class writeLogFile
    {
        public static StreamWriter sw; // declarations

        /// <summary>
        /// If opening the path throws, the writer becomes null and logging stays off.
        /// </summary>
        public static string dirStart { set { try { sw = new StreamWriter(value); } catch { sw = null; } } }

        public static System.Object WriteLog { get; private set; }

        public static void write(string str)
        {
            // this overload will always write to the .log
            if (sw != null)
            {
                try
                {
                    // The prefix is month/day/two-digit year, then 24-hour time with milliseconds,
                    // then " | " and the message.
                    sw.WriteLine(DateTime.Now.ToString("MM/dd/yy HH:mm:ss:fff") + " | " + str);
                    sw.Flush();
                }
                catch { sw = null; }
            }
        }
        public static void write(string str, bool isDebug)
        {
            // This overload will only write a log if the debugger is attached 
            // and the value of isDebug is True.
            if (System.Diagnostics.Debugger.IsAttached & isDebug)
            {
                if (sw != null)
                {
                    try
                    {
                        sw.WriteLine(DateTime.Now.ToString("MM/dd/yy HH:mm:ss:fff") + " | " + str);
                        sw.Flush();
                    }
                    catch { sw = null; }
                }
            }
        }

        public static void writeException(Exception e)
        {
            // write a log about an exception
            if (sw != null)
            {
                try
                {
                    sw.WriteLine();
                    sw.WriteLine("---Exception Data---");
                    sw.WriteLine("---StackTrace---");
                    // This is the stack of the logging call itself, not of the exception, so frame
                    // 0 is writeException; the exception's own trace is written below from
                    // e.StackTrace.
                    StackTrace st = new StackTrace(true);
                    for (int i = 0; i < st.FrameCount; i++)
                    {
                        StackFrame sf = st.GetFrame(i);
                        sw.WriteLine(sf.GetMethod());
                    }
                    sw.WriteLine("---End StackTrace---");
                    sw.WriteLine(e.TargetSite);
                    sw.WriteLine(e.Message);
                    sw.WriteLine(e.Source);
                    sw.WriteLine(e.StackTrace);
                    sw.WriteLine("---End Exception Data---");
                    sw.Flush();
                }

                catch { sw = null; }
            }
        }

        public static void writeStackTrace()
        {
            if (sw != null)
            {
                try
                {
                    sw.WriteLine();
                    sw.WriteLine("---StackTrace---");
                    StackTrace st = new StackTrace(true);
                    for (int i = 0; i < st.FrameCount; i++)
                    {
                        StackFrame sf = st.GetFrame(i);
                        // Only the method of each frame is written.
                        sw.WriteLine(sf.GetMethod());
                    }
                    sw.WriteLine("---End StackTrace---");
                    sw.Flush();
                }
                catch { sw = null; }
            }
        }
    }
}
