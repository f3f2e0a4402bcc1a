/*
 * Handles wave files for the Zenlavik file transfer dialog. An uploaded .wav is converted into a
 * temporary binary G.711 A-law file, and that file is sent in its place. A remote .alaw file is
 * downloaded to a temporary file, and DownloadEnd then converts between that file and the chosen
 * local file. DownloadChange carries this decision from GetDownloadLocalFileName to DownloadEnd.
 */
using System;
using System.Windows.Forms;

using CommonUtils;
using CommonUtils.Wave;

namespace AdminAPI.Zenlavik
{
    public class ZenlavikWaveFileProgressDialog : ZenlavikFileProgressDialog
    {
        bool DownloadChange;

        public ZenlavikWaveFileProgressDialog() : base()
        {
            LocalDefaultExt = ".wav";
            LocalFilter = National.GetText("ZENLAVIK_FILE_FILTER_WAVE") + "(*.wav)|*.wav|" + National.GetText("ZENLAVIK_FILE_FILTER_ANY") + "(*.*)|*.*";
        }

        protected override string ValidateLocalFileName(string UploadFileName)
        {
            // The check is case-sensitive, so a name ending in ".WAV" goes to the base handling.
            if (!UploadFileName.EndsWith(".wav"))
                return base.ValidateLocalFileName(UploadFileName);

            BuildTemporaryFileName(UploadFileName, ".alaw");

            if (!WaveConvertor.ConvertToBinaryG711ALaw(UploadFileName, m_TemporaryFileName))
                return null;

            return m_TemporaryFileName;
        }

        protected override string GetDownloadLocalFileName()
        {
            DownloadChange = false;

            if (!m_RemoteFileName.EndsWith(".alaw"))
                return base.GetDownloadLocalFileName();

            DownloadChange = true;
            return BuildTemporaryFileName(m_LocalFileName, ".alaw");
        }

        protected override DialogResult DownloadEnd()
        {
            if (DownloadChange)
            {
                if (!WaveConvertor.ConvertFromBinaryG711ALaw(m_LocalFileName, m_TemporaryFileName))
                    return DialogResult.Abort;
            }

            return DialogResult.Yes;
        }
    }
}
