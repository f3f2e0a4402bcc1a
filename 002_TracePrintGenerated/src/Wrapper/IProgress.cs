/*
 * Declares IProgress, a progress-window contract: SetText and SetTextLoc with a button caption, a
 * bar whose maximum and value are set, read or incremented, a busy indicator, cancel-button
 * visibility, size and location, and modeless or modal display over a CommonForm.
 */
using System;
using System.Windows.Forms;

namespace Wrapper {
	public interface IProgress {
		void SetText ( string text, string text_butt, bool progress );
		void SetTextLoc ( string text, string text_butt, bool progress );
		void SetProgress ( bool visible );
		void SetProgressBarValue ( int value );
		void SetProgressBarMaximum ( int value );
		void SetBusyIndicatorVisible ( bool value );
		int GetProgressBarMaximum ();
		int GetProgressBarValue ();
		void IncProgressBarValue ();
		void SetCancelButtonVisibility ( bool value );
		void Hide ();
		bool Visible { get; set; }
		int Width { get; set; }
		int Height { get; set; }
		bool ControlBox { get; set; }
		DialogResult Result { get; set; }
		void SetTexts ();
		void SetLocation ( int x, int y );
		void Refresh ();
		void Show ( CommonUtils.Proxies.CommonForm form );
		/// <summary>
		/// Both ShowDialog overloads return a DialogResult, and the Result property holds one as
		/// well.
		/// </summary>
		DialogResult ShowDialog ( CommonUtils.Proxies.CommonForm form );
		DialogResult ShowDialog ();
	}
}
