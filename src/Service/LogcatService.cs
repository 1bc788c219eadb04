/*
 * Sends text to a native WriteLogcat function in Logcat.dll as an ANSI string, and adds an
 * overload that logs an exception as two separate entries: message first, then stack trace.
 */
using System;
using System.Runtime.InteropServices;

namespace QRCode_Reader.Service
{
    class LogcatService
    {
        [DllImport("Logcat.dll",
            CharSet = CharSet.Ansi,
            CallingConvention = CallingConvention.StdCall,
            EntryPoint = "WriteLogcat")]
        public static extern int WriteLogcat(string logcat);

        public static void WriteLogcat(Exception e)
        {
            LogcatService.WriteLogcat("异常信息： " + e.Message);
            LogcatService.WriteLogcat("异常堆栈信息： " + e.StackTrace);
        }
    }
}
