/*
 * Holds an interop event structure with sequential layout and 4-byte packing, and small enums; in
 * AudioEvent, SoundFinished starts at 1.
 */
using System.Runtime.InteropServices;

namespace Wrapper
{
[StructLayout(LayoutKind.Sequential, Pack=4)]
struct AudioEventData
{
	public int m_Handle;
	public int Event;
	public int Size;
};

	internal enum AddressTime {
		Start,
		End,
		Time
	}
	internal enum AudioEvent {
		SoundFinished = 1,
		SoundFill,
	}	
	public enum AudioState {
		Stop,
		Play,		
	}	
}
