/*
 * Adds WAV conversion to the progress dialog. When a .wav file is uploaded with the WAV filter, it
 * is first converted to an 8000 Hz mono G.711 A-law temporary file, and that file is uploaded.
 * When a storage name ending in .alaw is downloaded with the WAV filter, it goes to a temporary
 * file and is then converted to PCM WAV at the chosen path. Other files transfer unchanged through
 * the base class. The Close override closes the converter and deletes the temporary file.
 */
using System;
using System.Text;
using System.Windows.Forms;
using CommonUtils.Wave;
using System.IO;

namespace Wrapper
{
	public class ZenlavikWaveFileProgressDialog : ZenlavikFileProgressDialog
	{
		private WaveConvertor Convertor;
		private String Filter;
		private String TemporaryFileName;

		public ZenlavikWaveFileProgressDialog()
		{
			Convertor = new WaveConvertor();
			// Use the same version for both directions - it will help with future changes
			Filter = CommonUtils.National.GetText("ZENLAVIK_PROGRESS_DIALOG_FILE_WAVE") + "(*.wav)|*.wav|" + CommonUtils.National.GetText("ZENLAVIK_PROGRESS_DIALOG_FILE_ANY") + "(*.*)|*.*";
		}

		/// <summary>
		/// Declared new, so a call made through a ZenlavikFileProgressDialog reference runs the
		/// base version, with no conversion. Every exit goes through Close, so state is reset even
		/// on cancel.
		/// </summary>
		public new DialogResult ShowUploadFileDialog()
		{
			OpenFileDialog file = new OpenFileDialog();
			DialogResult result;

			file.Filter = Filter;
			file.RestoreDirectory = true;
			file.AddExtension = true;
			file.DefaultExt = "wav";
			result = file.ShowDialog();
			if (result != DialogResult.OK)
				return Close(result);
			// FilterIndex is one-based, so 1 is the WAV entry of Filter. The test is
			// case-sensitive, so a name ending ".WAV", or any file picked under the any-file
			// entry, uploads unchanged.
			if (file.FileName.EndsWith(".wav") && (file.FilterIndex == 1))
			{
				ZenlavikFileDialog.SafeFileName = file.FileName.Replace(".wav", ".alaw");
				// TemporaryFileName is set before converting, so Close deletes the file even when
				// the conversion fails.
				TemporaryFileName = Path.GetTempPath() + "\\" + ZenlavikFileDialog.SafeFileName;
				Convertor.OpenSrc(file.FileName);
				Convertor.OpenDst(TemporaryFileName, false, WaveCompression.G711ALaw, 1, 8000);
				if (Convertor.Convert() == false)
				{
					Convertor.ShowResult();
					return Close(DialogResult.Abort);
				}
				LocalFileName = TemporaryFileName;
			}
			else
			{
				LocalFileName = file.FileName;
				ZenlavikFileDialog.SafeFileName = file.FileName;
			}

			result = this.ZenlavikFileDialog.ShowSaveFileDialog();
			if (result != DialogResult.OK)
				return Close(result);
			Storage = this.ZenlavikFileDialog.Storage;
			StorageFileName = this.ZenlavikFileDialog.FileName;
			return ShowUploadDialog();
		}
		/// <summary>
		/// Callers must set Storage, StorageFileName and ZenlavikFileDialog.SafeFileName first. The
		/// save dialog suggests the same name with .wav in place of .alaw.
		/// </summary>
		private DialogResult _ShowDownloadFileDialog()
		{
			SaveFileDialog file = new SaveFileDialog();
			DialogResult result;

			file.FileName = ZenlavikFileDialog.SafeFileName.Replace(".alaw", ".wav");
			file.Filter = Filter;
			file.RestoreDirectory = true;
			file.AddExtension = true;
			file.DefaultExt = "wav";
			result = file.ShowDialog();
			if (result != DialogResult.OK)
				return Close(result);
			if (ZenlavikFileDialog.SafeFileName.EndsWith(".alaw") &&
				(file.FilterIndex == 1))
			{
				LocalFileName = Path.GetTempPath() + "\\" + ZenlavikFileDialog.SafeFileName;
				result = ShowDownloadDialog();
				if (result != DialogResult.OK)
					return Close(result);
				// Recorded only after the download returns OK, so the final Close deletes the
				// downloaded A-law file.
				TemporaryFileName = LocalFileName;
				Convertor.OpenSrc(TemporaryFileName, WaveCompression.G711ALaw, 1, 8000);
				Convertor.OpenDst(file.FileName, true, WaveCompression.Pcm, 1, 8000);
				if (Convertor.Convert() == false)
				{
					Convertor.ShowResult();
					return Close(DialogResult.Abort);
				}
				return Close(DialogResult.OK);
			}
			else
			{
				LocalFileName = file.FileName;
				return ShowDownloadDialog();
			}
		}
		/// <summary>
		/// The remote name also serves as the starting name for the local save dialog.
		/// </summary>
		public DialogResult ShowDownloadFileDialog(ZenlavikAddr Addr, String Name)
		{
			this.Storage = Addr;
			this.StorageFileName = Name;
			this.ZenlavikFileDialog.SafeFileName = Name;
			return _ShowDownloadFileDialog();
		}
		new public DialogResult ShowDownloadFileDialog()
		{
			DialogResult result;

			result = this.ZenlavikFileDialog.ShowOpenFileDialog();
			if (result != DialogResult.OK)
				return Close(result);
			Storage = this.ZenlavikFileDialog.Storage;
			StorageFileName = this.ZenlavikFileDialog.FileName;
			return _ShowDownloadFileDialog();
		}
		/// <summary>
		/// The converter is closed before the temporary file is deleted. A failed delete is ignored
		/// and the name is kept, so a later Close tries again.
		/// </summary>
		protected override DialogResult Close(DialogResult result)
		{
			Convertor.Close();
			result = base.Close(result);
			if (TemporaryFileName != null)
			{
				try
				{
					File.Delete(TemporaryFileName);
					TemporaryFileName = null;
				}
				catch { }
			}
			return result;
		}
	}
}
