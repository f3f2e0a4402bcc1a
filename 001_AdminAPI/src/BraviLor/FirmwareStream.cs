/*
 * Transmit stream of the firmware type whose constructor passes the image size, cast to int,
 * together with the stream's data window and grid to the native firmware configuration.
 */
using System.Windows.Forms;
using Wrapper;

namespace BraviLor
{
    #region FirmwareStream class

    public class FirmwareStream : ZenlavikStream
    {
        /// <summary>
        /// ZENLAVIK stream for firmware.
        /// </summary>
        public FirmwareStream(long Size)
            : base(TracePrintGenerated.ZENLAVIK_E_TYPE.FW, TracePrintGenerated.ZENLAVIK_E_MODE.TX)
        {
            ExternalEntryPoints.WZenlavikFwConfig(this.Handle, (int)Size, this.DataWindow, this.DataGrid);
        }
    }

    #endregion
}
