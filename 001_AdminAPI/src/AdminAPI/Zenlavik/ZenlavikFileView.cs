/*
 * Windows Forms control that browses a remote storage through a ZenlavikStorage component, showing
 * one directory at a time in a details ListView. Navigation is a stack of ZenlavikFileViewDir
 * nodes in Dirs: the last node is the current directory, and every storage path is built from
 * m_RootDirectory plus that node's relative Path. Requests such as List, Rename, CreateDirectory,
 * delete and GetInfo go to zenlavikStorage, and their results come back in StorageStateChanged. A
 * List result caches the items in its node and calls ChangeDir to rebuild the list. SetStorage
 * must run first; until then most public methods return early. The last shown path for each
 * storage is kept in user preferences through ZenlavikFileViewPref.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using CommonUtils;
using CommonUtils.Wave;
using Wrapper;

namespace AdminAPI.Zenlavik
{
	/// <summary>
	/// Hosts the list view, an inline edit box placed inside it, a context menu and the storage
	/// component, all created in InitializeComponent.
	/// </summary>
	[Designer(typeof(ZenlavikFileViewDesigner))]
	public class ZenlavikFileView : Control
	{
		/// <summary>
		/// Raised from StorageStateChanged when the storage reports its Error state with a non-null
		/// address; the args carry only that address.
		/// </summary>
		public event EventHandler<ZenlavikFileViewEventArgs> StorageError;
		/// <summary>
		/// Raised when a GetInfo request completes. The args object created in GetInfo comes back
		/// with Valid set to whether the operation succeeded.
		/// </summary>
		public event EventHandler<ZenlavikFileViewEventArgs> PathInfo;
		/// <summary>
		/// Raised at the end of every ChangeDir, after the list has been rebuilt.
		/// </summary>
		public event EventHandler<ZenlavikFileViewEventArgs> DirChanged;
		public event EventHandler<ZenlavikFileViewEventArgs> SelectedFileChanged;
		public event EventHandler<ZenlavikFileViewEventArgs> SelectedDirChanged;
		/// <summary>
		/// Raised by a double-click or Enter on a file item; directories and ".." navigate instead.
		/// </summary>
		public event EventHandler<ZenlavikFileViewEventArgs> FileSelect;
		/// <summary>
		/// Raised from the Add menu item with FullName set to the current directory's storage path;
		/// the directory is listed again after the handlers return.
		/// </summary>
		public event EventHandler<ZenlavikFileViewEventArgs> FileAdd;
		public event EventHandler<ZenlavikFileViewEventArgs> FileSave;

		/// <summary>
		/// Navigation stack whose Last node is the current directory. A node's Path is relative to
		/// m_RootDirectory and is null at the root. SetStorage seeds it with a single node.
		/// </summary>
		public LinkedList<ZenlavikFileViewDir> Dirs;

		/// <summary>
		/// Preference record for the current storage. ChangeDir writes the full path it shows into
		/// it, and SetStorage reads it back.
		/// </summary>
		ZenlavikFileViewDirPref m_DirPref;

		/// <summary>
		/// One comparer per list view column, indexed like the columns; the one at m_SelectedColumn
		/// is the installed sorter.
		/// </summary>
		DirListViewComparer[] m_Columns;

		ZenlavikAddr m_StorageAddr;

		/// <summary>
		/// Root normalized with NormalizeEndedSeparator and prefixed to every storage path; empty
		/// while no storage is set.
		/// </summary>
		string m_RootDirectory;
		/// <summary>
		/// Shared buffer reused by MakePath and ChangeDir. Each BuildFull* call returns a new
		/// string, so a result stays valid after the next build.
		/// </summary>
		StringBuilder m_PathBuilder;

		/// <summary>
		/// Starts at 0, so the Name column is the first active sorter.
		/// </summary>
		int m_SelectedColumn;

		/// <summary>
		/// Tells ListViewEditBoxEndEdit whether the edit box renames the selected item (true) or
		/// names a new directory (false).
		/// </summary>
		bool m_TextBoxRename;
		/// <summary>
		/// True while the edit box is shown. It blocks a second BeginEdit and makes EndEdit act
		/// once, even though both Return and losing focus call it.
		/// </summary>
		bool m_EditLock;

		[Browsable(true),
		DefaultValue(false),
		Description("Enable rename dele files, create dirs operations")]
		bool m_EnableEdit;
		/// <summary>
		/// The Create directory item is shown only when both EnableEdit and EnableDirs are true;
		/// this setter and the EnableDirs setter each check the other flag.
		/// </summary>
		public bool EnableEdit
		{
			set
			{
				m_EnableEdit = value;
				toolStripRename.Visible = m_EnableEdit;
				toolStripRemove.Visible = m_EnableEdit;
	            if (m_EnableEdit)
				{
					toolStripCreateDir.Visible = m_EnableDirs;
	            }
	            else
				{
		            toolStripCreateDir.Visible = false;
				}
				toolStripEditFilesMenuItem.Visible = m_EnableEdit;
			}
		}

		[Browsable(true),
		Description("Enable/Disable show hidden files and directories"),
		DefaultValue(false)]
		bool m_ShowHidden;
		/// <summary>
		/// Read by ChangeDir, which skips items with the Hidden storage attribute unless this is
		/// set.
		/// </summary>
		public bool ShowHidden
		{
			set
			{
				m_ShowHidden = value;
				Update();
			}
		}

		[Browsable(true),
		Description("Enable all directories operations (entering, leaving creation, renaming, removing)"),
		DefaultValue(false)]
		bool m_EnableDirs;
		/// <summary>
		/// Gates entering and leaving directories, the ".." entry, and renaming and removing
		/// directories.
		/// </summary>
		public bool EnableDirs
		{
			set
			{
				m_EnableDirs = value;
				if (m_EnableDirs)
				{
					toolStripCreateDir.Visible = m_EnableEdit;
				}
				else
				{
					toolStripCreateDir.Visible = false;
				}
				Update();
			}
		}

		[Browsable(true),
		Description("Enable add files"),
		DefaultValue(false)]
		bool m_EnableFileAdd;
		/// <summary>
		/// The separator before Add and Save is set only when both flags end up equal. For example,
		/// with Save true, setting Add true shows it; a later change that makes the flags differ
		/// leaves it as it was.
		/// </summary>
		public bool EnableFileAdd
		{
			set
			{
				m_EnableFileAdd = value;

				toolStripAdd.Visible = value;

				if (m_EnableFileSave == m_EnableFileAdd)
				{
					toolStripAddSaveSeparator.Visible = value;
				}
			}
		}

		[Browsable(true),
		Description("Enable save files"),
	    DefaultValue(false)]
		bool m_EnableFileSave;
		public bool EnableFileSave
		{
			set
			{
				m_EnableFileSave = value;

				toolStripSave.Visible = value;

				if (m_EnableFileSave == m_EnableFileAdd)
				{
					toolStripAddSaveSeparator.Visible = value;
				}
			}
		}

		/// <summary>
		/// Exposes the icon list; besides the keys named in InitializeComponent it gains "SYSTEM_"
		/// plus extension keys added by SetImageKey.
		/// </summary>
		[Browsable(false)]
		public ImageList Images
		{
			get
			{
				return imageList;
			}
		}

		[Browsable(true),
		Description("")]
		BorderStyle m_BorderStyle = BorderStyle.Fixed3D;
		/// <summary>
		/// Forwarded to the list view, which the constructor also initializes from this field.
		/// </summary>
		public BorderStyle Border
		{
			get
			{
				return m_BorderStyle;
			}
			set
			{
				m_BorderStyle = value;
				listView.BorderStyle = m_BorderStyle;
			}
		}

		bool m_GridLines = true;
		[Browsable(true),
		Description(" "),
		DefaultValue(true)]
		public bool GridLines
		{
			get
			{
				return m_GridLines;
			}
			set
			{
				m_GridLines = value;
				listView.GridLines = m_GridLines;
			}
		}

		bool m_SavePathHistory;
		/// <summary>
		/// The constructor sets this to true. It decides whether SetStorage loads and registers a
		/// preference and whether leaving the control saves settings.
		/// </summary>
		public bool SavePathHistory
		{
			get
			{
				return m_SavePathHistory;
			}
			set
			{
				m_SavePathHistory = value;
			}
		}

		String m_DefaultPath;
		/// <summary>
		/// Used by SetStorage only when no saved preference exists for the storage, and kept only
		/// if it lies below the root directory.
		/// </summary>
		public String DefaultPath
		{
			get
			{
				return m_DefaultPath;
			}
			set
			{
				m_DefaultPath = value;
			}
		}

		String m_FileFilter;
		[Browsable(true),
		DefaultValue(""),
		Description("File filter. E.g. *.mp3;*.wav")]
		public String FileFilter
		{
			get
			{
				return m_FileFilter;
			}
			set
			{
				m_FileFilter = value;
				RefreshDir();
			}
		}
		bool m_UseLocalFileIcons;
		[Browsable(true), DefaultValue(false)]
		public bool UseLocalFileIcons
		{
			get
			{
				return m_UseLocalFileIcons;
			}
			set
			{
				m_UseLocalFileIcons = value;
				RefreshDir();
			}
		}


		/// <summary>
		/// Relative path of the current node: null at the storage root, and empty when the stack is
		/// empty.
		/// </summary>
		public String CurrentDir
		{
			get
			{
				if (Dirs.Count == 0)
				{
					return String.Empty;
				}
				else
				{
					return Dirs.Last.Value.Path;
				}
			}
		}

		/// <summary>
		/// Null when nothing is selected. Otherwise it holds the selected non-directory items,
		/// which may be none when only directories or ".." are selected.
		/// </summary>
		public LinkedList<ZenlavikFileInfo> SelectedFiles
		{
			get
			{
				LinkedList<ZenlavikFileInfo> list = new LinkedList<ZenlavikFileInfo>();

				if (listView.SelectedItems.Count == 0)
				{
					return null;
				}

				foreach (ListInfoItem item in listView.SelectedItems)
				{
					if (item.Info != null)
					{
						if ((item.Info.Attributes & FileAttributes.Directory) == 0)
						{
							if (item.Info is ZenlavikFileInfo)
							{
								list.AddLast((ZenlavikFileInfo)item.Info);
							}
						}
					}
				}

				return list;
			}
		}

		/// <summary>
		/// Picks items by their info type rather than by the Directory attribute; it is null when
		/// nothing is selected.
		/// </summary>
		public LinkedList<ZenlavikDirInfo> SelectedDirs
		{
			get
			{
				LinkedList<ZenlavikDirInfo> list = new LinkedList<ZenlavikDirInfo>();

				if (listView.SelectedItems.Count == 0)
				{
					return null;
				}

				foreach (ListInfoItem item in listView.SelectedItems)
				{
					if (item.Info != null)
					{
						if (item.Info is ZenlavikDirInfo)
						{
							list.AddLast((ZenlavikDirInfo)item.Info);
						}
					}
				}

				return list;
			}
		}

		/// <summary>
		/// Looks only at the first selected item, giving null for ".", ".." placeholders, files or
		/// an empty selection.
		/// </summary>
		public ZenlavikDirInfo SelectedDir
		{
			get
			{
				if (listView.SelectedItems.Count == 0)
				{
					return null;
				}
				ListInfoItem listInfoItem = (ListInfoItem)listView.SelectedItems[0];
				if (listInfoItem.Info == null)
				{
					return null;
				}
				if ((listInfoItem.Info.Attributes & FileAttributes.Directory) != 0)
				{
					return (ZenlavikDirInfo)listInfoItem.Info;
				}
				else
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Returns the first selected item without the Directory attribute; ".." is skipped because
		/// its Info is null.
		/// </summary>
		public ZenlavikFileInfo SelectedFile
		{
			get
			{
				foreach (ListInfoItem item in listView.SelectedItems)
				{
					if (item.Info != null)
					{
						if ((item.Info.Attributes & FileAttributes.Directory) == 0)
						{
							return (ZenlavikFileInfo)item.Info;
						}
					}
				}
				return null;
			}
		}

		public ZenlavikAddr StorageAddr
		{
			get
			{
				return m_StorageAddr;
			}
		}

		public ZenlavikFileView()
		{
			InitializeComponent();

			// The edit box is a child of the list view, so item bounds from GetBounds can be used
			// directly as its position.
			Controls.Add(listView);
			listView.Controls.Add(listViewEditBox);

			listView.BorderStyle = m_BorderStyle;
			listView.GridLines = m_GridLines;

			m_SavePathHistory = true;
			m_DefaultPath = String.Empty;
			m_RootDirectory = String.Empty;

			m_PathBuilder = new StringBuilder();

			Dirs = new LinkedList<ZenlavikFileViewDir>();

			// Comparers depend on the columns created by InitializeComponent, so they must be
			// built after it.
			m_Columns = new DirListViewComparer[listView.Columns.Count];

			for (int i = 0; i < listView.Columns.Count; i++)
			{
				m_Columns[i] = new DirListViewComparer(listView, i);
			}
			// Selecting the first column's comparer installs it as ListViewItemSorter, so items
			// are kept sorted as AddItem inserts them.
			m_Columns[m_SelectedColumn].Select();

			toolStripRefresh.Click += new EventHandler(ContextMenuRefresh);
			toolStripRename.Click += new EventHandler(ContextMenuRename);
			toolStripRemove.Click += new EventHandler(ContextMenuRemove);

			toolStripAdd.Click += new EventHandler(ContextMenuAdd);
			toolStripSave.Click += new EventHandler(ContextMenuSave);

			toolStripCreateDir.Click += new EventHandler(ContextMenuCreateDir);

			// Every result, error and change notice from the storage arrives through this one
			// handler.
			zenlavikStorage.StateChanged += new EventHandler<ZenlavikStorageEventArgs>(StorageStateChanged);
		}

		/// <summary>
		/// For example, with root R and a saved path of R followed by music, the preference path is
		/// cut to music and one node for it is pushed. A saved path equal to R or outside it
		/// becomes null, which means the root.
		/// </summary>
		public void SetStorage(ZenlavikAddr storage, String rootDir)
		{
			String pathName = ZenlavikStoragePath.NormalizeEndedSeparator(rootDir);

			// The same storage and root leave the current listing and stack untouched.
			if (m_StorageAddr != null && storage != null)
			{
				if (m_StorageAddr.Equals(storage) && m_RootDirectory.Equals(pathName))
				{
					return;
				}
			}

			// The old state is dropped before switching. A null storage leaves the control empty
			// with no storage set.
			Dirs.Clear();
			zenlavikStorage.Close();
			listView.Items.Clear();

			m_RootDirectory = String.Empty;
			m_StorageAddr = storage;
			if (storage == null)
			{
				return;
			}

			m_DirPref = null;

			m_RootDirectory = pathName;

			if (m_SavePathHistory)
			{
				// Load matches storage.ToString() against StorageName, which ChangeDir fills with
				// the same string.
				m_DirPref = ZenlavikFileViewPref.Load(storage.ToString());
			}

			if (m_DirPref == null)
			{
				m_DirPref = new ZenlavikFileViewDirPref();
				m_DirPref.Path = ZenlavikStoragePath.NormalizeEndedSeparator(m_DefaultPath);
				if (m_SavePathHistory)
				{
					// A newly created preference is registered with the user preferences so that
					// ZenlavikFileViewPref.Save persists it.
					Main.m_UserPref.m_ZenlavikFileViewPref.Dirs.Add(m_DirPref);
				}
			}

			// ChangeDir stores the full path (root plus relative), so it is cut back to a path
			// relative to the root here; the preference object itself is changed.
			if (m_DirPref.Path != null)
			{
				if ((m_DirPref.Path.StartsWith(m_RootDirectory)) && (m_DirPref.Path.Length > m_RootDirectory.Length))
				{
					m_DirPref.Path = m_DirPref.Path.Remove(0, m_RootDirectory.Length);
				}
				else
				{
					m_DirPref.Path = null;
				}
			}

			ZenlavikFileViewDir dirInfo = new ZenlavikFileViewDir(m_DirPref.Path);
			Dirs.AddLast(dirInfo);

			// The listing reply arrives later in StorageStateChanged, with the pushed node as its
			// async state.
			zenlavikStorage.Open(m_StorageAddr);
			zenlavikStorage.List(BuildFullStoragePath(null), Dirs.Last.Value);
		}

		/// <summary>
		/// After this, RefreshDir, EnterDir and the edit actions return early until SetStorage is
		/// called again.
		/// </summary>
		public void Close()
		{
			m_StorageAddr = null;
			m_RootDirectory = String.Empty;
			Dirs.Clear();
			zenlavikStorage.Close();
		}

		/// <summary>
		/// Passes the current node itself, so the reply is shown only if that node is still last
		/// when it arrives.
		/// </summary>
		public void RefreshDir()
		{
			if (m_StorageAddr == null)
			{
				return;
			}
			if (Dirs.Count == 0)
			{
				return;
			}
			ZenlavikFileViewDir dirInfo = Dirs.Last.Value;
			if (dirInfo == null)
			{
				return;
			}
			zenlavikStorage.List(BuildFullStoragePath(null), dirInfo);
		}

		/// <summary>
		/// Remembers info in the current node so that LeaveDir can select it again. The new node's
		/// path is the current relative path, a separator and the name; for example, a and b give
		/// a, separator, b.
		/// </summary>
		public void EnterDir(ZenlavikStorageInfo info)
		{
			if (!m_EnableDirs)
			{
				return;
			}
			if (m_StorageAddr == null)
			{
				return;
			}
			if (Dirs.Count == 0)
			{
				return;
			}
			ZenlavikFileViewDir lastDir = Dirs.Last.Value;
			if (lastDir == null)
			{
				return;
			}
			lastDir.SelectedItem = info;
			ZenlavikFileViewDir dirInfo = new ZenlavikFileViewDir(BuildFullPath(info.Name));
			Dirs.AddLast(dirInfo);
			zenlavikStorage.List(BuildFullStoragePath(null), dirInfo);
		}

		/// <summary>
		/// With more than one node, the parent is popped back and shown from its cached Items if it
		/// has them. With a single node, which happens after starting deep from a saved path,
		/// GetUpperDir computes the parent. At the root nothing happens. A failed listing also
		/// calls this to step back.
		/// </summary>
		public void LeaveDir()
		{
			if (!m_EnableDirs)
			{
				return;
			}
			if (Dirs.Count == 0)
			{
				return;
			}
			if (Dirs.Count > 1)
			{
				Dirs.Last.Value.SelectedItem = null;
				Dirs.RemoveLast();
				ZenlavikFileViewDir lastDir = Dirs.Last.Value;
				if (lastDir.Items != null)
				{
					ChangeDir();
				}
				else
				{
					zenlavikStorage.List(BuildFullStoragePath(null), lastDir);
				}
			}
			else
			{
				ZenlavikFileViewDir lastDir = Dirs.Last.Value;
				if (lastDir.Path == null)
				{
					return;
				}
				Dirs.RemoveLast();
				String newDirPath = ZenlavikStoragePath.GetUpperDir(lastDir.Path);
				if (newDirPath != null)
				{
					// The only node was removed above, so MakePath finds Dirs empty and
					// BuildFullPath returns newDirPath unchanged.
					newDirPath = BuildFullPath(newDirPath);
				}
				ZenlavikFileViewDir dirInfo = new ZenlavikFileViewDir(newDirPath);
				Dirs.AddLast(dirInfo);
				zenlavikStorage.List(BuildFullStoragePath(null), dirInfo);
			}
		}

		/// <summary>
		/// Needs exactly one selected item that has Info, so ".." can never be renamed; directories
		/// also need EnableDirs.
		/// </summary>
		public void ShowRename()
		{
			if (m_StorageAddr == null)
			{
				return;
			}
			if (Dirs.Count == 0)
			{
				return;
			}
			if (listView.SelectedItems.Count != 1)
			{
				return;
			}
			ListInfoItem listInfoItem = (ListInfoItem)listView.SelectedItems[0];
			if (listInfoItem.Info == null)
			{
				return;
			}

			if ((listInfoItem.Info.Attributes & FileAttributes.Directory) != 0)
			{
				if (!m_EnableDirs)
				{
					return;
				}
			}

			ListViewEditBoxBeginEdit(listInfoItem);
			m_TextBoxRename = true;
		}

		/// <summary>
		/// Only works once the current directory has been listed. A selected placeholder item
		/// without Info (shown with the DirLeave icon) is added, and the edit box opens on it for
		/// the new name.
		/// </summary>
		public void ShowCreateDir()
		{
			if (!m_EnableDirs)
			{
				return;
			}
			if (m_StorageAddr == null)
			{
				return;
			}
			if (Dirs.Count == 0)
			{
				return;
			}
			ZenlavikFileViewDir lastDir = Dirs.Last.Value;
			if (lastDir.Items == null)
			{
				return;
			}
			listView.SelectedItems.Clear();
			ListInfoItem listInfoItem = new ListInfoItem();
			listInfoItem.Selected = true;
			AddItem(null, listInfoItem);
			ListViewEditBoxBeginEdit(listInfoItem);
			m_TextBoxRename = false;
		}

		/// <summary>
		/// The answer comes through the PathInfo event. Without a storage, a "does not exist"
		/// message box is shown at once and no event is raised.
		/// </summary>
		public void GetInfo(String Path)
		{
			if (m_StorageAddr == null)
			{
				ShowFileDoesnotExist(null, Path);
				return;
			}

			zenlavikStorage.Open(m_StorageAddr);
			ZenlavikFileViewEventArgs fvArgs = new ZenlavikFileViewEventArgs(m_StorageAddr);
			fvArgs.FullName = NormalizePath(Path);
			zenlavikStorage.GetInfo(fvArgs.FullName, fvArgs);
		}

		/// <summary>
		/// A null or empty relative path means the storage root.
		/// </summary>
		public Boolean IsRootDir(String PathName)
		{
			if (PathName == null)
			{
				return true;
			}
			if (PathName.Length == 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// For example, with storage Name S, root R plus separator, current dir a and name f, this
		/// gives a, separator, f.
		/// </summary>
		public String BuildFullPath(String name)
		{
			MakePath(name, false, false);
			return m_PathBuilder.ToString();
		}

		/// <summary>
		/// Same example: R, separator, a, separator, f, which is the form passed to storage
		/// requests.
		/// </summary>
		public String BuildFullStoragePath(String name)
		{
			MakePath(name, false, true);
			return m_PathBuilder.ToString();
		}

		/// <summary>
		/// Same example, prefixed with S, the volume separator and a path separator.
		/// </summary>
		public String BuildFullName(String name)
		{
			MakePath(name, true, true);
			return m_PathBuilder.ToString();
		}

		/// <summary>
		/// Clears the shared builder first. The directory part gets a trailing separator only when
		/// it is not null, so at the root with a null name the result is just the root, or empty.
		/// </summary>
		private void MakePath(String name, Boolean withStorageName, Boolean withStorageRoot)
		{
			m_PathBuilder.Length = 0;
			if (m_StorageAddr != null)
			{
				if (withStorageName)
				{
					m_PathBuilder.Append(m_StorageAddr.Name);
					m_PathBuilder.Append(ZenlavikStoragePath.VolumeSeparatorChar);
					m_PathBuilder.Append(ZenlavikStoragePath.PathSeparator);
				}
				if (withStorageRoot)
				{
					m_PathBuilder.Append(m_RootDirectory);
				}
			}
			if (Dirs.Count != 0)
			{
				ZenlavikFileViewDir dirInfo = Dirs.Last.Value;
				if (dirInfo != null)
				{
					if (dirInfo.Path != null)
					{
						m_PathBuilder.Append(dirInfo.Path);
						m_PathBuilder.Append(ZenlavikStoragePath.PathSeparator);
					}
				}
			}
			if (name != null)
			{
				m_PathBuilder.Append(name);
			}
		}

		/// <summary>
		/// Accepts either a name relative to the current directory or a full "Name" +
		/// VolumeSeparatorChar + PathSeparator path, as BuildFullName makes it. A full path already
		/// holds the storage root and the directories, so only the storage prefix is removed. Path
		/// must be non-null once a storage is set.
		/// </summary>
		public String NormalizePath(String Path)
		{
			if (m_StorageAddr == null)
			{
				return BuildFullStoragePath(Path);
			}
			// A path that does not start with the storage name is taken as relative to the current
			// directory.
			if (!Path.StartsWith(m_StorageAddr.Name))
			{
				return BuildFullStoragePath(Path);
			}
			// With an empty Name every path passes the StartsWith test, and only the separator
			// check below decides.
			if (m_StorageAddr.Name.Length > 0)
			{
				Path = Path.Remove(0, m_StorageAddr.Name.Length);
			}
			if (Path.Length < 2 || Path[0] != ZenlavikStoragePath.VolumeSeparatorChar || Path[1] != ZenlavikStoragePath.PathSeparator)
			{
				return BuildFullStoragePath(Path);
			}
			Path = Path.Remove(0, 2);
			return Path;
		}

		/// <summary>
		/// Static helper for callers without an instance. The message joins localized texts around
		/// the storage name, separators and path, and offers only OK.
		/// </summary>
		public static DialogResult ShowFileDoesnotExist(ZenlavikAddr m_StorageAddr, String Path)
		{
			StringBuilder message = new StringBuilder();
			message.Length = 0;
			message.Append(National.GetText("ZENLAVIK_FILE"));
			if (m_StorageAddr != null)
			{
				message.Append(m_StorageAddr.Name);
				message.Append(ZenlavikStoragePath.VolumeSeparatorChar);
				message.Append(ZenlavikStoragePath.PathSeparator);
			}
			if (Path != null)
			{
				message.Append(Path);
			}
			message.Append(National.GetText("ZENLAVIK_FILE_DOESNOT_EXIST"));
		
			return MessageBox.Show(message.ToString(), National.GetText("ZENLAVIK_FILE_OPEN"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}
		/// <summary>
		/// Offers Yes and No and returns the choice, so the caller decides whether to overwrite.
		/// </summary>
		public static DialogResult ShowFileAlreadyExist(ZenlavikAddr m_StorageAddr, String Path)
		{
			StringBuilder message = new StringBuilder();
			message.Length = 0;
			message.Append(National.GetText("ZENLAVIK_FILE"));
			if (m_StorageAddr != null)
			{
				message.Append(m_StorageAddr.Name);
				message.Append(ZenlavikStoragePath.VolumeSeparatorChar);
				message.Append(ZenlavikStoragePath.PathSeparator);
			}
			if (Path != null)
			{
				message.Append(Path);
			}
			message.Append(National.GetText("ZENLAVIK_FILE_ALREADY_EXIST"));

			return MessageBox.Show(message.ToString(), National.GetText("ZENLAVIK_FILE_SAVE"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
		}

		void StorageStateChanged(Object sender, ZenlavikStorageEventArgs Args)
		{
			switch (Args.State)
			{
				case ZenlavikStorageState.Error:
				{
					if (StorageError != null)
					{
						if (Args.Addr != null)
						{
							StorageError(this, new ZenlavikFileViewEventArgs(Args.Addr));
						}
					}
					break;
				}
				case ZenlavikStorageState.Result:
				{
					switch (Args.Result.Operation)
					{
						case ZenlavikStorageOperation.List:
						{
							// A reply is used only if its node is still the last one. For example,
							// if the user enters a and then quickly b, the reply for a is dropped
							// because b's node is now last.
							if (!(Args.Result.AsyncState is ZenlavikFileViewDir))
							{
								return;
							}
							if (Dirs.Count == 0)
							{
								return;
							}
							ZenlavikFileViewDir listDir = (ZenlavikFileViewDir)(Args.Result.AsyncState);
							if (!Dirs.Last.Value.Equals(listDir))
							{
								return;
							}
							// A failed listing steps back through LeaveDir. At the root with a
							// single node, LeaveDir does nothing and the old list stays.
							if (!Args.Result.IsOpSuccesful())
							{
								LeaveDir();
							}
							else
							{
								// Caching the items lets LeaveDir redisplay this directory later
								// without another listing.
								listDir.SaveList(Args.Result.ZenlavikStorageInfoList);
								ChangeDir();
							}
							break;
						}
						case ZenlavikStorageOperation.CreateDir:
						{
							// Callers already requested a fresh listing after each change, so
							// these results only report failures to the user.
							if (!Args.Result.IsOpSuccesful())
							{
								MessageBox.Show(CommonUtils.National.GetText("ZENLAVIK_FILE_VIEW_CREATE_DIR_ERROR"), String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
							break;
						}
						case ZenlavikStorageOperation.DeleteDir:
						{
							break;
						}
						case ZenlavikStorageOperation.RecursiveDeleteDir:
						{
							if (!Args.Result.IsOpSuccesful())
							{
								MessageBox.Show(CommonUtils.National.GetText("ZENLAVIK_FILE_VIEW_DELETE_DIR_ERROR"), String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
							break;
						}
						case ZenlavikStorageOperation.DeleteFile:
						{
							if (!Args.Result.IsOpSuccesful())
							{
								MessageBox.Show(CommonUtils.National.GetText("ZENLAVIK_FILE_VIEW_DELETE_FILE_ERROR"), String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
							break;
						}
						case ZenlavikStorageOperation.Rename:
						{
							if (!Args.Result.IsOpSuccesful())
							{
								MessageBox.Show(CommonUtils.National.GetText("ZENLAVIK_FILE_VIEW_RENAME_ERROR"), String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
							break;
						}
						case ZenlavikStorageOperation.GetInfo:
						{
							if (!(Args.Result.AsyncState is ZenlavikFileViewEventArgs))
							{
								return;
							}
							ZenlavikFileViewEventArgs state = (ZenlavikFileViewEventArgs)Args.Result.AsyncState;
							// This is the same args object that GetInfo created, returned with its
							// success flag.
							state.Valid = Args.Result.IsOpSuccesful();
							if (PathInfo != null)
							{
								PathInfo(this, state);
							}
							break;
						}
						case ZenlavikStorageOperation.GetUsage:
						{
							break;
						}
						case ZenlavikStorageOperation.GetDIrUsage:
						{
							break;
						}
						default:
						{
							break;
						}
					}
					break;
				}
				// Change notifications from the storage trigger a new listing of the current
				// directory.
				case ZenlavikStorageState.Notify:
				{
					RefreshDir();
					break;
				}
			}
		}

		/// <summary>
		/// Rebuilds the list from the last node's cached Items and needs SetStorage to have set
		/// m_DirPref and m_StorageAddr. The preference path is cleared first and then set to root
		/// plus the current relative path.
		/// </summary>
		public void ChangeDir()
		{
			listView.BeginUpdate();
			listView.Items.Clear();

			m_DirPref.StorageName = m_StorageAddr.ToString();
			m_DirPref.Path = null;

			if (Dirs.Count != 0)
			{
				ZenlavikFileViewDir dirInfo = Dirs.Last.Value;
				// ".." has no Info, and DirListViewComparer puts items without Info before all
				// others, so it stays at the top.
				if ((m_EnableDirs) && (!IsRootDir(dirInfo.Path)))
				{
					ListInfoItem listInfoItem = new ListInfoItem("..");
					AddItem(null, listInfoItem);
				}
				if (dirInfo != null)
				{
					if (dirInfo.Items != null)
					{
						foreach (ZenlavikStorageInfo info in dirInfo.Items)
						{
							// Hidden items pass only with ShowHidden. The filter then drops files
							// whose lower-case name does not match the lower-case pattern.
							if (((info.Attrib & ZenlavikStorageItemAttribute.Hidden) == 0) || (m_ShowHidden))
							{
								ListInfoItem listInfoItem = new ListInfoItem(info);
								if (info.Type == ZenlavikStorageItemType.File)
									{
										if (!String.IsNullOrEmpty(m_FileFilter))
										{
											if (!(CommonUtils.IO.PatternMatcher.Match(m_FileFilter.ToLower(), info.Name.ToLower())))
											{
												continue;
											}
										}
									}
								AddItem(dirInfo.Path, listInfoItem);
								// Compared with ==, so the item remembered by EnterDir is selected
								// again when the cached array is shown after LeaveDir.
								if (info == dirInfo.SelectedItem)
								{
									listInfoItem.Focused = true;
									listInfoItem.Selected = true;
								}
							}
						}
					}
					m_PathBuilder.Length = 0;
					m_PathBuilder.Append(m_RootDirectory);
					m_PathBuilder.Append(dirInfo.Path);
					m_DirPref.Path = m_PathBuilder.ToString();
				}
			}

			// If nothing was restored, the first item in sorted order is focused and selected, so
			// Enter works at once.
			if (listView.SelectedItems.Count == 0 && listView.Items.Count > 0)
			{
				listView.Items[0].Focused = true;
				listView.Items[0].Selected = true;
			}

			listView.EndUpdate();

			if (DirChanged != null)
			{
				DirChanged(this, new ZenlavikFileViewEventArgs(m_StorageAddr));
			}
		}

		/// <summary>
		/// Subitems follow the column order Size, LastWriteTime, Attributes after the name. An item
		/// without Info (".." or the new directory placeholder) gets three empty subitems and the
		/// DirLeave icon.
		/// </summary>
		private void AddItem(String path, ListInfoItem listInfoItem)
		{
			if (listInfoItem.Info == null)
			{
				listInfoItem.SubItems.Add(String.Empty);
				listInfoItem.SubItems.Add(String.Empty);
				listInfoItem.SubItems.Add(String.Empty);
				listInfoItem.ImageKey = "DirLeave";
			}
			else
			{
				// Directories show their time but no size. Volumes show neither and add only two
				// subitems here. Every other type is treated as a file, with size, local time and
				// an icon from SetImageKey.
				switch ((TracePrintGenerated.ZENLAVIK_E_STORAGE_ITEM_TYPE)listInfoItem.Info.Type)
				{
					case TracePrintGenerated.ZENLAVIK_E_STORAGE_ITEM_TYPE.DIR:
					{
						listInfoItem.SubItems.Add(String.Empty);
						listInfoItem.SubItems.Add(listInfoItem.Info.LastWriteTimeUtc.ToLocalTime().ToString());
						listInfoItem.ImageKey = "DirClosed";
						break;
					}
					case TracePrintGenerated.ZENLAVIK_E_STORAGE_ITEM_TYPE.VOLUME:
					{
						listInfoItem.SubItems.Add(String.Empty);
						listInfoItem.SubItems.Add(String.Empty);
						listInfoItem.ImageKey = "Storage";
						break;
					}
					default:
					{
						listInfoItem.SubItems.Add(listInfoItem.Info.Size.ToString());
						listInfoItem.SubItems.Add(listInfoItem.Info.LastWriteTimeUtc.ToLocalTime().ToString());
						SetImageKey(path, listInfoItem);
						break;
					}
				}
				// The Directory and Normal bits are removed before display, so Directory plus
				// Hidden shows "Hidden" and a plain directory shows an empty cell.
				FileAttributes attr = listInfoItem.Info.Attributes;
				attr &= ~(FileAttributes.Directory | FileAttributes.Normal);
				listInfoItem.SubItems.Add((attr != 0) ? attr.ToString() : String.Empty);
			}
			listView.Items.Add(listInfoItem);
		}

		/// <summary>
		/// Icons are cached once per extension under "SYSTEM_" plus the extension. The name is
		/// resolved against the local file system, and any exception, for example when no such
		/// local file exists, falls back to FileUnknown.
		/// </summary>
		private void SetImageKey(String path, ListInfoItem listInfoItem)
		{
			if (m_UseLocalFileIcons)
			{
				try
				{
					String fullname = Path.GetFullPath(path + "\\" + listInfoItem.Info.Name);
					String ext = Path.GetExtension(fullname);

					if (!imageList.Images.ContainsKey("SYSTEM_" + ext))
					{
						Icon icon = Icon.ExtractAssociatedIcon(fullname);
						imageList.Images.Add("SYSTEM_" + ext, icon);
					}

					listInfoItem.ImageKey = "SYSTEM_" + ext;
				}
				catch (Exception)
				{
					listInfoItem.ImageKey = "FileUnknown";
				}
			}
			else
			{
				listInfoItem.ImageKey = "FileUnknown";
			}
		}

		/// <summary>
		/// Acts only on a single selection: an item without Info goes up, a directory is entered,
		/// and a file raises FileSelect.
		/// </summary>
		private void EnterSelectedItem()
		{
			if (m_StorageAddr == null)
			{
				return;
			}

			if (listView.SelectedItems.Count != 1)
			{
				return;
			}

			ListInfoItem listInfoItem = (ListInfoItem)listView.SelectedItems[0];
			if (listInfoItem.Info == null)
			{
				LeaveDir();
				return;
			}

			if ((listInfoItem.Info.Attributes & FileAttributes.Directory) != 0)
			{
				EnterDir(listInfoItem.Info);
			}
			else
			{
				if (FileSelect != null)
				{
					FileSelect(this, new ZenlavikFileViewEventArgs(m_StorageAddr, listInfoItem.Info));
				}
			}
		}

		private void ListViewMouseDoubleClick(object sender, MouseEventArgs e)
		{
			EnterSelectedItem();
		}

		private void ListViewKeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Enter:
				{
					EnterSelectedItem();
					break;
				}
			}
		}

		/// <summary>
		/// Clicking the active column flips its order and sorts again. Clicking another column
		/// hides the old arrow and installs the new comparer with the order it remembers; assigning
		/// ListViewItemSorter makes the ListView sort.
		/// </summary>
		private void ListViewColumnClick(object sender, ColumnClickEventArgs e)
		{
			if (Dirs.Count == 0)
			{
				return;
			}

			if (m_SelectedColumn == e.Column)
			{
				m_Columns[m_SelectedColumn].ChangeOrder();
			}
			else
			{
				m_Columns[m_SelectedColumn].Deselect();
				m_SelectedColumn = e.Column;
				m_Columns[m_SelectedColumn].Select();
			}
		}

		/// <summary>
		/// The directory event uses only the first selected item, and the file event uses the first
		/// selected non-directory item; either may be skipped.
		/// </summary>
		private void ListViewSelectedIndexChanged(object sender, EventArgs e)
		{
			ZenlavikDirInfo selectedDir = this.SelectedDir;
			EventHandler<ZenlavikFileViewEventArgs> changedEvent = SelectedDirChanged;
			if ((selectedDir != null) && (changedEvent != null))
			{
				changedEvent(this, new ZenlavikFileViewEventArgs(m_StorageAddr, selectedDir));
			}

			ZenlavikFileInfo selectedFile = this.SelectedFile;
			if (selectedFile == null)
			{
				return;
			}
			if (SelectedFileChanged != null)
			{
				SelectedFileChanged(this, new ZenlavikFileViewEventArgs(m_StorageAddr, selectedFile));
			}
		}

		/// <summary>
		/// Lays the edit box over the item's label area with the item's text and gives it focus;
		/// the result is handled later by ListViewEditBoxEndEdit.
		/// </summary>
		private void ListViewEditBoxBeginEdit(ListInfoItem listInfoItem)
		{
			if (m_EditLock)
			{
				return;
			}
			m_EditLock = true;
			Rectangle bounds = listInfoItem.GetBounds(ItemBoundsPortion.ItemOnly);
			listViewEditBox.Text = listInfoItem.Text;
			listViewEditBox.Bounds = bounds;
			listViewEditBox.Visible = true;
			listViewEditBox.Select();
		}

		/// <summary>
		/// The lock is cleared before anything else, so the focus loss that follows hiding the box
		/// after Return finds it cleared and returns.
		/// </summary>
		private void ListViewEditBoxEndEdit()
		{
			if (!m_EditLock)
			{
				return;
			}
			m_EditLock = false;
			listViewEditBox.Visible = false;

			if (m_StorageAddr == null)
			{
				return;
			}

			if (Dirs.Count == 0)
			{
				return;
			}

			if (listView.SelectedItems.Count != 1)
			{
				return;
			}

			ListInfoItem listInfoItem = (ListInfoItem)listView.SelectedItems[0];
			if (m_TextBoxRename)
			{
				// An unchanged name sends no request.
				if (listInfoItem.Text == listViewEditBox.Text)
				{
					return;
				}

				// Compares exactly against every shown name. Answering No drops the rename, and
				// the edit box is already hidden.
				foreach (ListInfoItem item in listView.Items)
				{
					if (item.Text.Equals(listViewEditBox.Text))
					{
						if (MessageBox.Show(CommonUtils.National.GetText("ZENLAVIK_FILE_VIEW_RENAME_CHECK"), String.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
						{
							return;
						}
						break;
					}
				}

				zenlavikStorage.Rename(BuildFullStoragePath(listInfoItem.Text), BuildFullStoragePath(listViewEditBox.Text), listInfoItem);
				zenlavikStorage.List(BuildFullStoragePath(null), Dirs.Last.Value);
			}
			else
			{
				// The placeholder added by ShowCreateDir is removed from the view; the listing
				// reply then shows the real directory.
				listInfoItem.Remove();
				zenlavikStorage.CreateDirectory(BuildFullStoragePath(listViewEditBox.Text), listInfoItem);
				zenlavikStorage.List(BuildFullStoragePath(null), Dirs.Last.Value);
			}
		}

		/// <summary>
		/// Escape ends editing without a request. For a new directory, RefreshDir lists again so
		/// the placeholder is replaced by the stored contents.
		/// </summary>
		private void ListViewEditBoxKeyDown(Object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				ListViewEditBoxEndEdit();
				e.Handled = true;
			}
			else if (e.KeyCode == Keys.Escape)
			{
				if (m_EditLock)
				{
					m_EditLock = false;
					listViewEditBox.Visible = false;
					if (!m_TextBoxRename)
					{
						RefreshDir();
					}
				}
				e.Handled = true;
			}
		}

		private void ListViewEditBoxLeave(Object sender, EventArgs e)
		{
			ListViewEditBoxEndEdit();
		}


		private void ContextMenuRefresh(Object sender, EventArgs e)
		{
			RefreshDir();
		}

		private void ContextMenuRename(Object sender, EventArgs e)
		{
			ShowRename();
		}

		private void ContextMenuCreateDir(Object sender, EventArgs e)
		{
			ShowCreateDir();
		}

		/// <summary>
		/// Goes on only if at least one selected item would be deleted: a file, or a directory when
		/// EnableDirs is set. One confirmation covers all items. Each deletion is followed by a
		/// listing request, and directories are deleted recursively.
		/// </summary>
		private void ContextMenuRemove(Object sender, EventArgs e)
		{
			if (m_StorageAddr == null)
			{
				return;
			}
			if (Dirs.Count == 0)
			{
				return;
			}
			bool have = ((System.Linq.Enumerable.Any<ListInfoItem>(System.Linq.Enumerable.Where<ListInfoItem>(System.Linq.Enumerable.Cast<ListInfoItem>(listView.SelectedItems), (item) =>
			{
				return item.Info != null;
			}), (item) =>
			{
				return (((item.Info.Attributes & FileAttributes.Directory) == 0) || ((item.Info.Attributes & FileAttributes.Directory) != 0 && m_EnableDirs));
			})));
			if (!have)
			{
				return;
			}
			if (MessageBox.Show(National.GetText("ZENLAVIK_FILE_VIEW_DELETE_FILES_OR_DIRS"), String.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				return;
			}
			for (int i = 0; i < listView.SelectedItems.Count; i++)
			{
				ListInfoItem listInfoItem = (ListInfoItem)listView.SelectedItems[i];
				if (listInfoItem.Info != null)
				{
					if ((listInfoItem.Info.Attributes & FileAttributes.Directory) != 0)
					{
						if (m_EnableDirs)
						{
							zenlavikStorage.RecursiveDeleteDirectory(BuildFullStoragePath(listInfoItem.Text), listInfoItem);
							zenlavikStorage.List(BuildFullStoragePath(null), Dirs.Last.Value);
						}
					}
					else
					{
						zenlavikStorage.DeleteFile(BuildFullStoragePath(listInfoItem.Text), listInfoItem);
						zenlavikStorage.List(BuildFullStoragePath(null), Dirs.Last.Value);
					}
				}
			}
		}

		private void ContextMenuAdd(Object sender, EventArgs e)
		{
			if (m_StorageAddr == null)
			{
				return;
			}
			if (FileAdd == null)
			{
				return;
			}
			ZenlavikFileViewEventArgs args = new ZenlavikFileViewEventArgs(m_StorageAddr);
			args.FullName = BuildFullStoragePath(null);
			FileAdd(this, args);
			RefreshDir();
		}

		/// <summary>
		/// FullName is the selected file's FullName passed through BuildFullStoragePath, so it
		/// carries the root and current directory as a prefix.
		/// </summary>
		private void ContextMenuSave(Object sender, EventArgs e)
		{
			if (m_StorageAddr == null)
			{
				return;
			}
			if (SelectedFile == null)
			{
				return;
			}
			if (FileSave == null)
			{
				return;
			}
			ZenlavikFileViewEventArgs args = new ZenlavikFileViewEventArgs(m_StorageAddr);
			args.FullName = BuildFullStoragePath(SelectedFile.FullName);
			FileSave(this, args);
		}

		/// <summary>
		/// Lists again whenever the list view is shown or hidden; without a storage this does
		/// nothing.
		/// </summary>
		private void listView_VisibleChanged(object sender, EventArgs e)
		{
			RefreshDir();
		}

		/// <summary>
		/// Saves all settings, including the path ChangeDir wrote into m_DirPref.
		/// </summary>
		private void ZenlavikFileView_Leave(object sender, EventArgs e)
		{
			if (m_SavePathHistory)
			{
				ZenlavikFileViewPref.Save();
			}
		}


		/// <summary>
		/// The components container holds the image list, context menu and storage component, so
		/// they are disposed here.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Image keys set here are the ones used by AddItem, SetImageKey and DirListViewComparer,
		/// and the column order fixes the comparer indices 0 to 3 and the subitem order in AddItem.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZenlavikFileView));
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.listView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.listViewContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripEditFilesMenuItem = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripRename = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripCreateDir = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripAddSaveSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSave = new System.Windows.Forms.ToolStripMenuItem();
            this.listViewEditBox = new System.Windows.Forms.TextBox();
            this.zenlavikStorage = new ZenlavikStorage(this.components);
            this.listViewContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "ArrowUp");
            this.imageList.Images.SetKeyName(1, "ArrowDown");
            this.imageList.Images.SetKeyName(2, "Storage");
            this.imageList.Images.SetKeyName(3, "DirClosed");
            this.imageList.Images.SetKeyName(4, "DirOpen");
            this.imageList.Images.SetKeyName(5, "FileSystem");
            this.imageList.Images.SetKeyName(6, "FileUnknown");
            this.imageList.Images.SetKeyName(7, "DirLeave");
            // 
            // listView
            // 
            this.listView.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.listView.ContextMenuStrip = this.listViewContextMenu;
            this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView.Location = new System.Drawing.Point(121, 39);
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(449, 296);
            this.listView.SmallImageList = this.imageList;
            this.listView.TabIndex = 11;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ListViewColumnClick);
            this.listView.SelectedIndexChanged += new System.EventHandler(this.ListViewSelectedIndexChanged);
            this.listView.VisibleChanged += new System.EventHandler(this.listView_VisibleChanged);
            this.listView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ListViewKeyDown);
            this.listView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ListViewMouseDoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Tag = "ZENLAVIK_FILE_VIEW_COLUMN_NAME";
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 180;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Tag = "ZENLAVIK_FILE_VIEW_COLUMN_SIZE";
            this.columnHeader2.Text = "Size";
            this.columnHeader2.Width = 80;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Tag = "ZENLAVIK_FILE_VIEW_COLUMN_LAST_CHANGE";
            this.columnHeader3.Text = "LastWriteTime";
            this.columnHeader3.Width = 110;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Tag = "ZENLAVIK_FILE_VIEW_COLUMN_ATTRIBUTES";
            this.columnHeader4.Text = "Attributes";
            this.columnHeader4.Width = 85;
            // 
            // listViewContextMenu
            // 
            this.listViewContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripRefresh,
            this.toolStripEditFilesMenuItem,
            this.toolStripRemove,
            this.toolStripRename,
            this.toolStripCreateDir,
            this.toolStripAddSaveSeparator,
            this.toolStripAdd,
            this.toolStripSave});
            this.listViewContextMenu.Name = "contextMenuStrip1";
            this.listViewContextMenu.Size = new System.Drawing.Size(181, 148);
            // 
            // toolStripRefresh
            // 
            this.toolStripRefresh.Name = "toolStripRefresh";
            this.toolStripRefresh.Size = new System.Drawing.Size(180, 22);
            this.toolStripRefresh.Tag = "ZENLAVIK_FILE_VIEW_REFRESH";
            this.toolStripRefresh.Text = "Refresh";
            // 
            // toolStripEditFilesMenuItem
            // 
            this.toolStripEditFilesMenuItem.Name = "toolStripEditFilesMenuItem";
            this.toolStripEditFilesMenuItem.Size = new System.Drawing.Size(177, 6);
            // 
            // toolStripRemove
            // 
            this.toolStripRemove.Name = "toolStripRemove";
            this.toolStripRemove.Size = new System.Drawing.Size(180, 22);
            this.toolStripRemove.Tag = "COMMON_REMOVE";
            this.toolStripRemove.Text = "Remove";
            // 
            // toolStripRename
            // 
            this.toolStripRename.Name = "toolStripRename";
            this.toolStripRename.Size = new System.Drawing.Size(180, 22);
            this.toolStripRename.Tag = "COMMON_RENAME";
            this.toolStripRename.Text = "Rename";
            // 
            // toolStripCreateDir
            // 
            this.toolStripCreateDir.Name = "toolStripCreateDir";
            this.toolStripCreateDir.Size = new System.Drawing.Size(180, 22);
            this.toolStripCreateDir.Tag = "ZENLAVIK_FILE_VIEW_CREATE_DIR";
            this.toolStripCreateDir.Text = "toolStripMenuItem1";
            // 
            // toolStripAddSaveSeparator
            // 
            this.toolStripAddSaveSeparator.Name = "toolStripAddSaveSeparator";
            this.toolStripAddSaveSeparator.Size = new System.Drawing.Size(177, 6);
            this.toolStripAddSaveSeparator.Visible = false;
            // 
            // toolStripAdd
            // 
            this.toolStripAdd.Name = "toolStripAdd";
            this.toolStripAdd.Size = new System.Drawing.Size(180, 22);
            this.toolStripAdd.Tag = "ZENLAVIK_FILE_VIEW_ADD";
            this.toolStripAdd.Text = "toolStripMenuItem1";
            this.toolStripAdd.Visible = false;
            // 
            // toolStripSave
            // 
            this.toolStripSave.Name = "toolStripSave";
            this.toolStripSave.Size = new System.Drawing.Size(180, 22);
            this.toolStripSave.Tag = "ZENLAVIK_FILE_VIEW_SAVE";
            this.toolStripSave.Text = "toolStripMenuItem1";
            this.toolStripSave.Visible = false;
            // 
            // listViewEditBox
            // 
            this.listViewEditBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewEditBox.Location = new System.Drawing.Point(0, 0);
            this.listViewEditBox.Name = "listViewEditBox";
            this.listViewEditBox.Size = new System.Drawing.Size(100, 20);
            this.listViewEditBox.TabIndex = 0;
            this.listViewEditBox.TabStop = false;
            this.listViewEditBox.Visible = false;
            this.listViewEditBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ListViewEditBoxKeyDown);
            this.listViewEditBox.Leave += new System.EventHandler(this.ListViewEditBoxLeave);
            // 
            // ZenlavikFileView
            // 
            this.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Leave += new System.EventHandler(this.ZenlavikFileView_Leave);
            this.listViewContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ContextMenuStrip listViewContextMenu;
		private System.Windows.Forms.ToolStripMenuItem toolStripRemove;
		private System.Windows.Forms.ToolStripMenuItem toolStripRename;
		private System.Windows.Forms.ToolStripMenuItem toolStripCreateDir;
		private System.Windows.Forms.ToolStripMenuItem toolStripRefresh;
		private System.Windows.Forms.ToolStripSeparator toolStripEditFilesMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripAddSaveSeparator;
		private System.Windows.Forms.ToolStripMenuItem toolStripAdd;
		private System.Windows.Forms.ToolStripMenuItem toolStripSave;
		private System.Windows.Forms.TextBox listViewEditBox;
		private ZenlavikStorage zenlavikStorage;
		public ListView listView;
	}

    /// <summary>
    /// FullName is filled by GetInfo, Add and Save; Valid is set only for GetInfo results.
    /// </summary>
    public class ZenlavikFileViewEventArgs : EventArgs
    {
        public ZenlavikAddr StorageAddr;
        public ZenlavikStorageInfo StorageInfo;
        public string FullName;
        public bool Valid;

        public ZenlavikFileViewEventArgs(ZenlavikAddr Addr)
        {
            this.StorageAddr = Addr;
        }

        public ZenlavikFileViewEventArgs(ZenlavikAddr Addr, string Path)
        {
            this.StorageAddr = Addr;
        }

        public ZenlavikFileViewEventArgs(ZenlavikAddr Addr, ZenlavikStorageInfo Info)
        {
            this.StorageAddr = Addr;
            this.StorageInfo = Info;
        }
    }

    /// <summary>
    /// One navigation stack node. Items stays null until its first successful listing, and
    /// StorageStateChanged matches replies to it by Equals, which this class does not override.
    /// </summary>
    public class ZenlavikFileViewDir
    {
        public string Path;
        public ZenlavikStorageInfo[] Items;
        public ZenlavikStorageInfo SelectedItem;

        public ZenlavikFileViewDir(string path)
        {
            this.Path = path;
        }

        /// <summary>
        /// Replaces any earlier items with a new array in the order the storage returned them.
        /// </summary>
        public void SaveList(LinkedList<ZenlavikStorageInfo> list)
        {
            Items = new ZenlavikStorageInfo[list.Count];
            list.CopyTo(Items, 0);
        }
    }

    /// <summary>
    /// A null Info marks the ".." entry and the new directory placeholder.
    /// </summary>
    internal class ListInfoItem : ListViewItem
    {
        public ZenlavikStorageInfo Info;

        public ListInfoItem() : base()
        {
        }

        public ListInfoItem(string name) : base(name)
        {
        }

        public ListInfoItem(ZenlavikStorageInfo info) : base(info.Name)
        {
            this.Info = info;
        }
    }

    /// <summary>
    /// Sort state for one column, starting in ascending order; the header shows an arrow for the
    /// active order.
    /// </summary>
    internal class DirListViewComparer : System.Collections.IComparer
    {
        private ListView listView1;

        private SortOrder Order;
        private int Column;

        public DirListViewComparer(ListView view, int column)
        {
            this.listView1 = view;
            this.Order = SortOrder.Ascending;
            this.Column = column;
        }

        /// <summary>
        /// Flips the order, updates the arrow and sorts the list view again.
        /// </summary>
        public void ChangeOrder()
        {
            if (this.Order != SortOrder.Ascending)
            {
                Order = SortOrder.Ascending;
                listView1.Columns[this.Column].ImageKey = "ArrowUp";
            }
            else
            {
                Order = SortOrder.Descending;
                listView1.Columns[this.Column].ImageKey = "ArrowDown";
            }

            listView1.Sort();
        }

        public void Deselect()
        {
            listView1.Columns[this.Column].ImageKey = null;
        }

        public void Select()
        {
            if (this.Order == SortOrder.Ascending)
                listView1.Columns[this.Column].ImageKey = "ArrowUp";
            else
                listView1.Columns[this.Column].ImageKey = "ArrowDown";

            this.listView1.ListViewItemSorter = this;
        }

        /// <summary>
        /// Items without Info come first, then directories before files; these cases return before
        /// the order is applied, so they hold in both directions. Otherwise the column decides:
        /// name with String.Compare, size, UTC write time, or attributes by numeric value. For
        /// example, sorting Size descending still lists a directory above a larger file.
        /// </summary>
        public int Compare(object x, object y)
        {
            int rc = 0;
            ListInfoItem ix = (ListInfoItem)x;
            ListInfoItem iy = (ListInfoItem)y;

            if (ix.Info == null || iy.Info == null)
            {
                if (ix.Info != null)
                    return 1;
                else
                    return -1;
            }

            if (((ix.Info.Attributes ^ iy.Info.Attributes) & FileAttributes.Directory) != 0)
            {
                if ((ix.Info.Attributes & FileAttributes.Directory) != 0)
                    return -1;
                else
                    return 1;
            }

            switch (this.Column)
            {
                case 0:
                    rc = String.Compare(ix.Info.Name, iy.Info.Name);
                    break;
                case 1:
                    rc = 0;
                    if (ix.Info.Size > iy.Info.Size)
                        rc = 1;
                    else if (ix.Info.Size < iy.Info.Size)
                        rc = -1;
                    break;
                case 2:
                    rc = DateTime.Compare(ix.Info.LastWriteTimeUtc, iy.Info.LastWriteTimeUtc);
                    break;
                case 3:
                    rc = 0;
                    if (ix.Info.Attributes > iy.Info.Attributes)
                        rc = 1;
                    else if (ix.Info.Attributes < iy.Info.Attributes)
                        rc = -1;
                    break;
            }

            if (Order == SortOrder.Ascending)
                return rc;
            else
                return -rc;
        }
    }

    /// <summary>
    /// StorageName holds a ZenlavikAddr.ToString() value; Path is the full path including the root,
    /// or null.
    /// </summary>
    [Serializable]
    public class ZenlavikFileViewDirPref
    {
        public string StorageName;
        public string Path;

        public ZenlavikFileViewDirPref()
        {
            StorageName = String.Empty;
        }
    }

    [Serializable]
    public class ZenlavikFileViewPref
    {
        public List<ZenlavikFileViewDirPref> Dirs;

        public ZenlavikFileViewPref()
        {
            Dirs = new List<ZenlavikFileViewDirPref>();
        }

        /// <summary>
        /// Persists all application settings through Main.SaveSettings, not only these preferences.
        /// </summary>
        public static void Save()
        {
            Main.SaveSettings();
        }

        /// <summary>
        /// Returns the first record whose StorageName is exactly equal. The returned object is the
        /// stored one, so later changes to it are included in the next Save.
        /// </summary>
        public static ZenlavikFileViewDirPref Load(String StorageName)
        {
            foreach (ZenlavikFileViewDirPref dd in Main.m_UserPref.m_ZenlavikFileViewPref.Dirs)
            {
                if (dd.StorageName == StorageName)
                    return dd;
            }
            return null;
        }
    }
}
