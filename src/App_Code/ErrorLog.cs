/*
 * Appends one timestamped line per call to an App_Data error file, with a shared static lock
 * serializing concurrent writers.
 */
using System;
using System.IO;
using System.Web.Hosting;

namespace FT.GenericBL
{
    public class ErrorLog
    {
        static readonly object objLock = new object();

        public static void WriteLog(string strSource, string strTitle, string strMessage)
        {
            lock (objLock)
            {
                // Title and message are concatenated without a separator.
                File.AppendAllText(HostingEnvironment.MapPath("~/App_Data/ErrorLog.txt"), DateTime.Now + " " + strSource + " " + strTitle + strMessage + Environment.NewLine);
            }
        }
    }
}
