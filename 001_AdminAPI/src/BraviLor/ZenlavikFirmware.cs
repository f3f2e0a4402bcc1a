/*
 * Component that uploads a local firmware image: FirmwareUpgrade closes any earlier transfer,
 * opens the file, creates a firmware stream sized to it and opens that stream to start the
 * transfer.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Wrapper;

namespace BraviLor
{
    /// <summary>
    /// CDR Inovery Manager firmware file management component
    /// </summary>
    public class ZenlavikFirmware : ZenlavikFile
    {
        //-------------------------------------- CONSTRUCTOR
        public ZenlavikFirmware(IContainer container)
            : base(container)
        {
        }

        //-------------------------------------- UPGRADE FIRMWARE

        public void FirmwareUpgrade(string source)
        {
            // Close
            Close();

            // Set source
            SourceName = source;

            // Local stream
            try
            {
                // If the file cannot be opened, the exception text becomes the reason and the
                // state becomes SourceError.
                FileStream = new FileStream(SourceName, FileMode.Open, FileAccess.Read);
            }
            catch (Exception ex)
            {
                FailureReason = ex.Message;
                State = ZenlavikFileState.SourceError;
                Close();
                return;
            }

            // PBX storage stream
            try
            {
                // The stream is sized from the file length, and UploadStarted receives its state
                // events.
                ZenlavikStream = new FirmwareStream(FileStream.Length);
                ZenlavikStream.StateEvent += UploadStarted;
            }
            catch (Exception ex)
            {
                FailureReason = ex.Message;
                State = ZenlavikFileState.DestinationError;
                Close();
                return;
            }

            // Start transfer
            State = ZenlavikFileState.Connecting;
            // Connecting is set before Open so listeners see it before any event the stream
            // raises.
            ZenlavikStream.Open();
        }
    }
}
