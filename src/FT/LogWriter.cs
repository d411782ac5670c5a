/*
 * Records error entries in one shared file, stamped with the server's local time; only
 * Environment.NewLine in the message becomes a space, so other line breaks still split an entry.
 */
using System;
using System.IO;
using System.Web;
namespace FT
{
    public static class LogWriter
    {
        // Appends one dated line to App_Data/Error.log.
        public static void WriteLog(string page, string method, string message)
        {
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss} {1} {2} {3}", DateTime.Now, page, method, message.Replace(Environment.NewLine, " "));
            File.AppendAllText(Path.Combine(HttpRuntime.AppDomainAppPath, "App_Data", "Error.log"), line + Environment.NewLine);
        }
    }
}
