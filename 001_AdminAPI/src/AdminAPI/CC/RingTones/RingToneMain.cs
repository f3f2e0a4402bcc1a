namespace AdminAPI.CC.RingTones
{
	/// <summary>
	/// Ring tones (CCT_RING_PATTERNS): the ring pattern, by the name the phone knows it by, that
	/// phones play for calls from the callers its destination names (CCDest.TD_RingPatterns).
	/// </summary>
	public class RingToneMain : DestNamesGrid
	{
		public RingToneMain()
			: base("CCT_RING_PATTERNS", "Name", "RING_TONE_NAME", CCDest.TD_RingPatterns)
		{
		}
	}
}
