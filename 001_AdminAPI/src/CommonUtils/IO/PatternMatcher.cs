namespace CommonUtils.IO
{
	/// <summary>
	/// File name patterns: '*' stands for any run of characters, '?' for one character;
	/// several patterns may be given separated by ';' (e.g. "*.wav;*.mp3").
	/// </summary>
	public static class PatternMatcher
	{
		public static bool Match(string pattern, string name)
		{
			foreach (string p in pattern.Split(';'))
				if (p.Trim().Length > 0 && Match(p.Trim(), 0, name, 0))
					return true;
			return false;
		}

		static bool Match(string p, int pi, string s, int si)
		{
			while (pi < p.Length)
			{
				if (p[pi] == '*')
				{
					for (int k = si; k <= s.Length; k++)
						if (Match(p, pi + 1, s, k))
							return true;
					return false;
				}
				if (si >= s.Length || (p[pi] != '?' && p[pi] != s[si]))
					return false;
				pi++;
				si++;
			}
			return si == s.Length;
		}
	}
}
