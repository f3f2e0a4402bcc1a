/*
 * Moves one file between the local disk and a storage address, showing a modal progress form while
 * it runs. The public Show methods fill the shared fields LocalFileName, Storage and
 * StorageFileName. They get these from local open and save dialogs, from the ZenlavikFileDialog
 * storage browser or from their parameters. ShowUploadDialog or ShowDownloadDialog then starts the
 * transfer on zenlavikFile1 and shows the form. State events from zenlavikFile1 and
 * zenlavikStorage1 update the labels, the progress bar and the error caption, and they close the
 * form on success. Close releases both components and resets the labels and the error count, so
 * the same instance can be shown again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonUtils.Wave;
using System.IO;

namespace Wrapper
{
	public partial class ZenlavikFileProgressDialog : DbModalForm
	{
		/// <summary>
		/// When true, LocalOverwrite replaces an existing local file without asking.
		/// </summary>
		protected bool ForceOverwrite;
		/// <summary>
		/// Counts SetError calls since the last Close. A storage Result event closes the form with
		/// OK only while this count is 0.
		/// </summary>
		protected int Errors;

		/// <summary>
		/// These three fields hold the transfer being set up. The Show methods fill them, and
		/// ShowUploadDialog and ShowDownloadDialog read them.
		/// </summary>
		public String LocalFileName;
		public string StorageFileName;
		public ZenlavikAddr Storage;

		/// <summary>
		/// The storage browser. Roots added through AddStorageRoot are offered by the overloads
		/// that do not clear them.
		/// </summary>
		public ZenlavikFileDialog ZenlavikFileDialog;

		/// <summary>
		/// Both constructors subscribe the two state handlers. Without them the form would never
		/// close on completion or show errors.
		/// </summary>
		public ZenlavikFileProgressDialog()
		{
			InitializeComponent();
			ZenlavikFileDialog = new ZenlavikFileDialog();
			zenlavikFile1.StateChanged += new EventHandler<EventArgs>(
				zenlavikFileComponent1_FileStateChanged);
			zenlavikStorage1.StateChanged += new EventHandler<ZenlavikStorageEventArgs>(
				zenlavikFileComponent1_StorageStateChanged);
		}
		public ZenlavikFileProgressDialog(bool forceOverwrite)
		{
			InitializeComponent();
			ZenlavikFileDialog = new ZenlavikFileDialog();
			zenlavikFile1.StateChanged += new EventHandler<EventArgs>(
				zenlavikFileComponent1_FileStateChanged);
			zenlavikStorage1.StateChanged += new EventHandler<ZenlavikStorageEventArgs>(
				zenlavikFileComponent1_StorageStateChanged);
			ForceOverwrite = forceOverwrite;
		}
		public void AddStorageRoot(ZenlavikAddr storage)
		{
			ZenlavikFileDialog.AddStorageRoot(storage);
		}
		public void AddStorageRoot(ZenlavikAddr storage, String RootDir)
		{
			ZenlavikFileDialog.AddStorageRoot(storage, RootDir);
		}

		public int GetFileId()
		{
			return -1;
		}
		/// <summary>
		/// The remote file is picked first, from the roots already added. The local save dialog
		/// then suggests that file's name. Cancelling either dialog returns its result without any
		/// transfer.
		/// </summary>
		public DialogResult ShowDownloadFileDialog()
		{
			DialogResult result;
			SaveFileDialog file;

			file = new SaveFileDialog();
			result = ZenlavikFileDialog.ShowOpenFileDialog();
			if (result != DialogResult.OK)
				return result;
			Storage = ZenlavikFileDialog.Storage;
			StorageFileName = ZenlavikFileDialog.FileName;
			file.FileName = ZenlavikFileDialog.SafeFileName;
			file.RestoreDirectory = true;
			result = file.ShowDialog();
			if (result != DialogResult.OK)
				return result;
			LocalFileName = file.FileName;
			return ShowDownloadDialog();
		}
		public DialogResult ShowDownloadFileDialog(ZenlavikAddr srcStorage)
		{
			DialogResult result;
			SaveFileDialog file;

			file = new SaveFileDialog();
			Storage = srcStorage;
			// Clearing the roots drops any roots added earlier, and later calls on this instance
			// do not get them back.
			this.ZenlavikFileDialog.ClearStorageRoots();
			this.ZenlavikFileDialog.AddStorageRoot(srcStorage);
			result = this.ZenlavikFileDialog.ShowOpenFileDialog();
			if (result != DialogResult.OK)
				return result;
			StorageFileName = this.ZenlavikFileDialog.FileName;
			file.FileName = this.ZenlavikFileDialog.SafeFileName;
			file.RestoreDirectory = true;
			result = file.ShowDialog();
			if (result != DialogResult.OK)
				return result;
			LocalFileName = file.FileName;
			return ShowDownloadDialog();
		}
		public DialogResult ShowDownloadFileDialog(ZenlavikAddr srcStorage, String srcName, String dstName, String dstFilter)
		{
			DialogResult result;
			SaveFileDialog file;

			file = new SaveFileDialog();
			Storage = srcStorage;
			StorageFileName = srcName;
			// Example: with dstFilter "*.wav" or with dstName null, the save dialog asks for the
			// path, prefilled with dstName when there is one. With dstFilter null and dstName
			// "C:\a.wav", no dialog opens, and an existing file needs the user's confirmation
			// unless ForceOverwrite is set.
			if ((dstFilter != null) ||
				(dstName == null))
			{
				if (dstFilter != null)
					file.Filter = dstFilter;
				if (dstName != null)
					file.FileName = dstName;
				file.RestoreDirectory = true;
				result = file.ShowDialog();
				if (result != DialogResult.OK)
					return result;
				LocalFileName = file.FileName;
			}
			else
			{
				result = this.LocalOverwrite(
					CommonUtils.National.GetText("ZENLAVIK_FILE_SAVE"), dstName);
				if (result != DialogResult.Yes)
					return result;
				LocalFileName = dstName;
			}
			return ShowDownloadDialog();
		}
		/// <summary>
		/// The local file is chosen first. Its full path is passed as SafeFileName so the storage
		/// save dialog can suggest it.
		/// </summary>
		public DialogResult ShowUploadFileDialog()
		{
			DialogResult result;
			OpenFileDialog file;

			file = new OpenFileDialog();
			result = file.ShowDialog();
			if (result != DialogResult.OK)
				return result;
			LocalFileName = file.FileName;
			this.ZenlavikFileDialog.SafeFileName = file.FileName;
			result = this.ZenlavikFileDialog.ShowSaveFileDialog();
			if (result != DialogResult.OK)
				return result;
			Storage = this.ZenlavikFileDialog.Storage;
			StorageFileName = this.ZenlavikFileDialog.FileName;
			return ShowUploadDialog();
		}
		public DialogResult ShowUploadFileDialog(ZenlavikAddr dstStorage)
		{
			DialogResult result;
			OpenFileDialog file;

			file = new OpenFileDialog();
			result = file.ShowDialog();
			if (result != DialogResult.OK)
				return result;
			LocalFileName = file.FileName;
			this.ZenlavikFileDialog.SafeFileName = file.FileName;
			this.ZenlavikFileDialog.ClearStorageRoots();
			this.ZenlavikFileDialog.AddStorageRoot(dstStorage);
			result = this.ZenlavikFileDialog.ShowSaveFileDialog();
			if (result != DialogResult.OK)
				return result;
			Storage = this.ZenlavikFileDialog.Storage;
			StorageFileName = this.ZenlavikFileDialog.FileName;
			return ShowUploadDialog();
		}
		/// <summary>
		/// The storage name is dstName used as a prefix plus the bare local name. Example: "rec/"
		/// and "C:\x\a.wav" give "rec/a.wav". The caller's dstFileName receives the bare name only
		/// if the caller passed a non-null string.
		/// </summary>
		public DialogResult ShowUploadFileDialog(ZenlavikAddr dstStorage, String dstName, String filter, ref String dstFileName)
		{
			OpenFileDialog file = new OpenFileDialog();
			FileInfo info;
			DialogResult result;

			file.Filter = filter;
			result = file.ShowDialog();
			if (result != DialogResult.OK)
				return result;
			Storage = dstStorage;
			LocalFileName = file.FileName;
			info = new FileInfo(LocalFileName);
			StorageFileName = dstName + info.Name;
			if (dstFileName != null)
				dstFileName = info.Name;
			return ShowUploadDialog();
		}
		public DialogResult ShowUploadFileDialog(ZenlavikAddr dstStorage, String dstName)
		{
			// A non-null string is passed so the ref branch runs, but the name it receives is
			// thrown away.
			String dstFileName = "";
			return ShowUploadFileDialog(dstStorage, dstName, "", ref dstFileName);
		}
		/// <summary>
		/// No dialogs open here. A missing local file shows a message and returns No before any
		/// transfer starts.
		/// </summary>
		public DialogResult ShowUploadFileDialog(String srcName, ZenlavikAddr dstStorage, String dstName)
		{
			DialogResult result;

			result = LocalExistence(CommonUtils.National.GetText("ZENLAVIK_FILE_OPEN"), srcName);
			if (result != DialogResult.Yes)
				return result;
			Storage = dstStorage;
			StorageFileName = dstName;
			LocalFileName = srcName;
			return ShowUploadDialog();
		}
		/// <summary>
		/// Storage must already be set by the caller. The delete request goes out before the form
		/// is shown, and the storage Result event then closes the form.
		/// </summary>
		public DialogResult ShowDeleteFileDialog(String path)
		{
			zenlavikStorage1.Open(Storage);
			zenlavikStorage1.DeleteFile(path, null);
			SetSource(path);
			this.SetCaption(CommonUtils.National.GetText("ZENLAVIK_PROGRESS_DIALOG_DELETE"));
			return ShowDialog();
		}

		/// <summary>
		/// The transfer is started before ShowDialog blocks. The value returned is the DialogResult
		/// that Close sets from the state events or from the Cancel button.
		/// </summary>
		protected DialogResult ShowUploadDialog()
		{
			this.SetCaption(CommonUtils.National.GetText("ZENLAVIK_PROGRESS_DIALOG_UPLOAD"));
			zenlavikFile1.UploadFile(LocalFileName, Storage, StorageFileName);
			return ShowDialog();
		}
		protected DialogResult ShowDownloadDialog()
		{
			this.SetCaption(CommonUtils.National.GetText("ZENLAVIK_PROGRESS_DIALOG_DOWNLOAD"));
			zenlavikFile1.DownloadFile(Storage, StorageFileName, LocalFileName);
			return ShowDialog();
		}
		protected void SetCaption(String text)
		{
			// Clearing the icon removes an error icon left by an earlier run of this instance.
			Icon = null;
			Text = text;
		}
		/// <summary>
		/// Also called from the FormClosed handler with the current DialogResult, so closing
		/// through Cancel runs the same cleanup. It is virtual so the wave subclass can add
		/// temporary-file cleanup. Resetting the labels and Errors prepares the instance for reuse.
		/// </summary>
		protected virtual DialogResult Close(DialogResult result)
		{
			DialogResult = result;
			zenlavikFile1.Close();
			zenlavikStorage1.Close();
			base.Close();
			DestinationText.Text = String.Empty;
			DestinationLabel.Text = String.Empty;
			DestinationText.Enabled = false;
			DestinationLabel.Enabled = false;
			SourceText.Text = String.Empty;
			SourceLabel.Text = String.Empty;
			SourceText.Enabled = false;
			SourceLabel.Enabled = false;
			Errors = 0;
			return DialogResult;
		}

		/// <summary>
		/// Returns Yes when the file is absent, when ForceOverwrite is set, or when the user
		/// confirms. Otherwise it returns the user's answer, which callers treat as abort.
		/// </summary>
		private DialogResult LocalOverwrite(String caption, String name)
		{
			DialogResult result;

			if (File.Exists(name) &&
				!ForceOverwrite)
			{
				// Don't overwrite automatically
				result = MessageBox.Show(
					CommonUtils.National.GetText("ZENLAVIK_FILE") +
					name + CommonUtils.National.GetText("ZENLAVIK_FILE_ALREADY_EXIST"),
					caption, MessageBoxButtons.YesNo,
					MessageBoxIcon.Exclamation);
				if (result != DialogResult.Yes)
					return result;
			}
			return DialogResult.Yes;
		}
		/// <summary>
		/// Returns No after showing a message when the file is missing, and Yes otherwise.
		/// </summary>
		private DialogResult LocalExistence(String caption, String name)
		{
			if (!File.Exists(name))
			{
				MessageBox.Show(CommonUtils.National.GetText("ZENLAVIK_FILE") +
					 name + CommonUtils.National.GetText("ZENLAVIK_FILE_DOESNOT_EXIST"),
					 caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return DialogResult.No;
			}
			return DialogResult.Yes;
		}
		private void SetSource(String text)
		{
			SourceText.Text = text;
			SourceLabel.Text = CommonUtils.National.GetText("ZENLAVIK_PROGRESS_DIALOG_SOURCE");
			SourceText.Enabled = true;
			SourceLabel.Enabled = true;
		}
		private void SetDestination(String text)
		{
			DestinationText.Text = text;
			DestinationLabel.Text = CommonUtils.National.GetText("ZENLAVIK_PROGRESS_DIALOG_DESTINATION");
			DestinationText.Enabled = true;
			DestinationLabel.Enabled = true;
		}
		/// <summary>
		/// Records the error and shows it in the caption, but leaves the form open so the user can
		/// read it.
		/// </summary>
		private void SetError(String text)
		{
			Errors++;
			Icon = Properties.Resources.Error;
			this.Text = text;
		}
		private void ZenlavikFileProgressDialog_FormClosed(object sender,
			FormClosedEventArgs e)
		{
			this.Close(DialogResult);
		}
		/// <summary>
		/// The two error states only set the caption and do not close the form. Complete closes it
		/// with OK. Connecting fills the source and destination labels with the file's full names.
		/// </summary>
		private void zenlavikFileComponent1_FileStateChanged(object sender, EventArgs args)
		{
			ZenlavikFile file;

			file = sender as ZenlavikFile;
			if (file == null)
				return;
			switch (file.State)
			{
				case ZenlavikFileState.SourceError:
					if (file.FailureReason != null)
						SetError(CommonUtils.National.GetText("ZENLAVIK_PROGRESS_DIALOG_SOURCE_ERROR") +
							"(" + file.FailureReason + ")");
					else
						SetError(CommonUtils.National.GetText("ZENLAVIK_PROGRESS_DIALOG_SOURCE_ERROR"));
					break;
				case ZenlavikFileState.DestinationError:
					if (file.FailureReason != null)
						SetError(CommonUtils.National.GetText("ZENLAVIK_PROGRESS_DIALOG_DESTINATION_ERROR") +
							"(" + file.FailureReason + ")");
					else
						SetError(CommonUtils.National.GetText("ZENLAVIK_PROGRESS_DIALOG_DESTINATION_ERROR"));
					break;
				case ZenlavikFileState.Connecting:
					SetSource(file.FullSourceName);
					SetDestination(file.FullDestinationName);
					break;
				case ZenlavikFileState.Downloading:
				case ZenlavikFileState.Uploading:
					// The designer leaves the progress bar at its default range of 0 to 100. A
					// Complete value outside that range makes the Value setter throw.
					progressBar1.Value = file.Complete;
					break;
				case ZenlavikFileState.Complete:
					this.Close(DialogResult.OK);
					break;
			}
		}
		/// <summary>
		/// Any Result event closes the form with OK unless an error has been recorded since the
		/// last Close, including one set earlier in this run. The Error state only shows a message
		/// and leaves the form open.
		/// </summary>
		private void zenlavikFileComponent1_StorageStateChanged(object sender, ZenlavikStorageEventArgs args)
		{
			switch (args.State)
			{
				case ZenlavikStorageState.Result:
					switch (args.Result.Operation)
					{
						case ZenlavikStorageOperation.CreateDir:
							if (!args.Result.IsSuccesful())
								SetError(CommonUtils.National.GetText("ZENLAVIK_FILE_DIALOG_CREATE_DIR_ERROR"));
							break;
						case ZenlavikStorageOperation.DeleteDir:
							if (!args.Result.IsSuccesful())
								SetError(CommonUtils.National.GetText("ZENLAVIK_FILE_DIALOG_DELETE_DIR_ERROR"));
							break;
						case ZenlavikStorageOperation.DeleteFile:
							if (!args.Result.IsSuccesful())
								SetError(CommonUtils.National.GetText("ZENLAVIK_FILE_DIALOG_DELETE_FILE_ERROR"));
							break;
						case ZenlavikStorageOperation.Rename:
							if (!args.Result.IsSuccesful())
								SetError(CommonUtils.National.GetText("ZENLAVIK_FILE_DIALOG_RENAME_ERROR"));
							break;
					}
					if (Errors == 0)
					{
						Close(DialogResult.OK);
					}
					break;
				case ZenlavikStorageState.Error:
					SetError(CommonUtils.National.GetText("ZENLAVIK_PROGRESS_DIALOG_STORAGE_ERROR"));
					break;
			}
		}
	}
}
