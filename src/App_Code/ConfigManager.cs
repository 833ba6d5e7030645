/*
 * Exposes four app settings as static fields, read once when the class is first used; a missing
 * key leaves its field null.
 */
using System.Configuration;

namespace FT
{
	public class ConfigManager
	{
		public static readonly string MELMENIX_BACKOFFICE_URL = ConfigurationManager.AppSettings["MELMENIX_BACKOFFICE_URL"];
		public static readonly string BACKOFFICE_URL_CONSTANT = ConfigurationManager.AppSettings["BACKOFFICE_URL_CONSTANT"];
		public static readonly string MELMENIX_BACKOFFICE2_URL = ConfigurationManager.AppSettings["MELMENIX_BACKOFFICE2_URL"];
		public static readonly string BACKOFFICE2_URL_CONSTANT = ConfigurationManager.AppSettings["BACKOFFICE2_URL_CONSTANT"];
	}
}
