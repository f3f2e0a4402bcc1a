/*
 * Declares the ILogin contract of login callbacks and chosen-device properties, and the LoginState
 * values passed to its LoginInfoEvent, with None as the default.
 */
namespace Wrapper {
	public interface ILogin {
		void AuthenticationFailed ();
		void OnDevicesImported ();
		void Init ();
		void Logged ();
		void Exit ();
		void LoginInfoEvent ( LoginState state, object value );
		DevicePref ChosenDevice { get; set; }
		DeviceConnection ChosenDeviceConnection { get; set; }
		bool ChosenIsOnline { get; set; }
		bool RememberPasswordFromAuth { get; set; }
	}

	public enum LoginState {
		None,
		Logouted,
		Logged,
		UnsuccesfullTryToLog
	}
}
