/*
 * Names of the settings files and their folder. Main places Ini, Views and CustomConfigs inside
 * IniDir under the user's Personal folder, and opens Hix by its bare name.
 */
namespace AdminAPI
{
	public static class AppConsts
	{
		public static string IniDir = "IniDir";
		public static string IniName = "Ini.xml";
		public static string LangName = "Lang.ini";
		public static string HixName = "Hix.xml";
		public static string ViewsName = "Views.xml";
		public static string CustomConfigName = "CustomConfigs.xml";
	}
}
