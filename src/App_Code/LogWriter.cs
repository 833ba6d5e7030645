/*
 * Appends a tab-separated, timestamped line to App_Data/Error.log under the application root,
 * creating the file if it is absent.
 */
using System;
using System.IO;
using System.Web;

namespace FT.GenericBL
{
	public class LogWriter
	{
		public static void WriteLog(string PageName, string MethodName, string Message)
		{
			string LogLine = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + PageName + "\t" + MethodName + "\t" + Message + Environment.NewLine;
			File.AppendAllText(Path.Combine(HttpRuntime.AppDomainAppPath, "App_Data", "Error.log"), LogLine);
		}
	}
}
