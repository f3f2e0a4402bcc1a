/*
 * Copies files out of the log storage. In selective mode the user picks files in a download dialog
 * rooted at that storage. Otherwise the user picks a folder and the storage root is listed.
 * StorageOpComplete then downloads every listed file into that folder once the list result
 * arrives.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using Wrapper;

namespace AdminAPI.Zenlavik
{
	public class ZenlavikLogImporter
	{
		ZenlavikStorageAddr m_LogStorageAddr;
		ZenlavikStorage m_Storage;
		string m_SaveDir;

		public ZenlavikLogImporter()
		{ }

		public void Import(bool selective)
		{
			if(selective) {
				m_LogStorageAddr = new ZenlavikStorageAddr(ZenlavikStorageService.Log);
				ZenlavikFileProgressDialog dlg = new ZenlavikFileProgressDialog(true);
				dlg.ZenlavikFileDialog.AddStorageRoot(m_LogStorageAddr);
				dlg.ShowDownloadFileDialog();
				return;
			}
			FolderBrowserDialog folderDlg = new FolderBrowserDialog();
			if(folderDlg.ShowDialog() != DialogResult.OK) return;
			m_SaveDir = folderDlg.SelectedPath;
			m_LogStorageAddr = new ZenlavikStorageAddr(ZenlavikStorageService.Log);
			m_Storage = new ZenlavikStorage();
			m_Storage.StateChanged += StorageOpComplete;
			m_Storage.Open(m_LogStorageAddr);
			m_Storage.List(null, null);
		}

		void StorageOpComplete(object sender, ZenlavikStorageEventArgs args)
		{
			switch(args.State) {
				// An Error state is dropped without a message.
				case ZenlavikStorageState.Error:
					break;
				case ZenlavikStorageState.Result:
					switch(args.Result.Operation) {
						case ZenlavikStorageOperation.List:
							foreach(ZenlavikStorageInfo info in args.Result.ZenlavikStorageInfoList) {
								if((info.Attributes & System.IO.FileAttributes.Directory) == 0) {
									ZenlavikFileProgressDialog progressDlg = new ZenlavikFileProgressDialog(true);
									// Colons are replaced with dots for the local name, so
									// "a:b.log" is saved as "a.b.log".
									DialogResult res = progressDlg.ShowDownloadFileDialog(m_LogStorageAddr, info.Name, m_SaveDir + "/" + info.Name.Replace(':', '.'), null);
									// This break leaves the foreach, so the first download not
									// ending in OK stops the rest; the storage is still closed
									// below.
									if(res != DialogResult.OK) break;
								}
							}
							m_Storage.Close();
							break;
					}
					break;
			}
		}
	}
}
