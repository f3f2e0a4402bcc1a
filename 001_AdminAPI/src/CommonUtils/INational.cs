using System.Resources;
using System.Windows.Forms;

namespace CommonUtils
{
	//-----------------------------------------------------------------
	/// <summary>
	/// Defines interface of object's public functions.
	/// </summary>
	public interface INational
	{
		/// <summary>
		/// Change national strings of object to new setting of CurrentLanguage.
		/// </summary>
		void ChangeLanguage();
	}
}
