/*
 * Declares event, info-type and trace-mode enums, a parameterless callback delegate, and
 * IConnecting, whose members start or cancel a dialog on a given window, set a progress maximum
 * then update its value, log typed messages and enable or disable try-again.
 */
using System.Windows.Forms;
using Wrapper;

namespace Wrapper {
	public delegate void OnEventDelegate ();

	public enum SpEvent {
		None,
		Display,
		Led,
		RingStart,
		RingStop,
		RingOneShot,
		KeyLabel,
		KeyLabelClearAll,
		Audio,
		Peer,
		Chann,
		Logout
	}

	public enum EInfoType {
		Init,
		Info,
		Error,
		PeerVersion,
		Disconnected,
		Status,
		ConType,
		BytesRead,
		TimeRemain
	}

	public enum DeviceTrace {
		Never,
		Whole,
		New
	}

	public interface IConnecting {
		void StartDialog ( System.Windows.Forms.IWin32Window win );
		void CancelDialog ();
		void ShowProgress ( int maximum );
		void UpdateProgress ( int value );
		void LogInfo ( EInfoType type, string str, bool is_loc );
		void TryAgainEnabled ( bool enabled );
	}
}
