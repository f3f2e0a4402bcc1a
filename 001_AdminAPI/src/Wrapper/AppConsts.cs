/*
 * Public static, assignable strings naming a cache directory, an ini directory and the database
 * file.
 */
namespace Wrapper
{
	public static class AppConsts
	{
		public static string CacheDir = "DatabaseCache";
		public static string IniDir = "IniDir";
		public static string DbFileName = "Db.xml";
	}

}
