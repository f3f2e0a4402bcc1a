using System;

namespace Wrapper
{
	/// <summary>
	/// Stream of a firmware image to the exchange; the exchange is told the image's size first.
	/// </summary>
	public class ZenlavikFirmwareStream : ZenlavikStream
	{
		public ZenlavikFirmwareStream(long size)
			: base(ZenlavikId.Firmware, ZenlavikMode.TxOnly)
		{
			ExternalEntryPoints.WZenlavikFwConfig(Handle, (int)size, DataWindow, DataGrid);
		}
	}
}
