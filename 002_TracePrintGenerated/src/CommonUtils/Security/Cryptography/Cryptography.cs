/*
 * Encrypts strings with Windows DPAPI under the current user's scope, so Unprotect succeeds only
 * for that user. Text is UTF-16 encoded, and the protected bytes are carried as Base64. The same
 * entropy must be used on both sides.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace CommonUtils.Security.Cryptography
{
	public static class Cryptography
	{
		// placeholder entropy, replace with the application's own value
		private static byte[] entropy = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15 };

		public static string EncryptString(string str)
		{
			byte[] encrBytes = ProtectedData.Protect(System.Text.Encoding.Unicode.GetBytes(str), entropy, DataProtectionScope.CurrentUser);
			return Convert.ToBase64String(encrBytes);
		}

		public static string DecryptString(string str)
		{
			try
			{
				byte[] decrBytes = ProtectedData.Unprotect(Convert.FromBase64String(str), entropy, DataProtectionScope.CurrentUser);
				return System.Text.Encoding.Unicode.GetString(decrBytes);
			}
			catch
			{
				// Bad Base64, data protected for another user or a different entropy all end here
				// and return an empty string instead of throwing.
				return "";
			}
		}
	}
}
