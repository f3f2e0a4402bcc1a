using System;
using Wrapper;

namespace AdminAPI.Bill
{
	/// <summary>
	/// Helpers of the tariff pages shared with the credit views of other pages.
	/// </summary>
	public class TarifsMain
	{
		/// <summary>
		/// The id of the object a credit view stands on, from its parameter definition (e.g.
		/// "Par(PortId)"); null when the parameter is empty or not a number.
		/// </summary>
		public static decimal? GetParId(DbAccessor accessor, string par_def)
		{
			if (accessor == null || string.IsNullOrEmpty(par_def))
				return null;
			string s = accessor.FormatParam(par_def);
			decimal id;
			if (string.IsNullOrEmpty(s) || !decimal.TryParse(s, System.Globalization.NumberStyles.Number,
				System.Globalization.CultureInfo.InvariantCulture, out id))
				return null;
			return id;
		}
	}
}
