/*
 * A modal dialog for choosing a file, several files or a directory across one or more registered
 * storage roots. Callers add roots and options, then call ShowOpenFileDialog or
 * ShowSaveFileDialog; the first root is loaded into the embedded file view when the form is shown.
 * Events from the view keep the name box and the directory combo in step with the browsed
 * location, and the m_Lock flag stops the dialog's own control updates from being handled again as
 * user navigation. OK gathers the view's selection and either closes at once or, with
 * CheckSelection on, passes the name to the view's GetInfo and lets OnPathInfo decide. List column
 * widths are stored and restored through the custom config events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using CommonUtils;
using Wrapper;


namespace AdminAPI.Zenlavik
{
    public partial class ZenlavikFileDialog : DbModalForm
    {
        #region Types
        /// <summary>
        /// Custom config item holding the file view's list column widths, registered in the
        /// constructor, filled on save and applied on load.
        /// </summary>
        public class ListViewColumnWidths : DbCustomItem
        {
            /// <summary>
            /// Widths in column order: entry i belongs to listView column i.
            /// </summary>
            public List<int> m_Columns;

            public ListViewColumnWidths()
            {
                m_Columns = new List<int>();
            }
        }
        /// <summary>
        /// One entry of FilterBox; the combo shows its ToString and the Filter string is passed to
        /// the view when the entry is selected.
        /// </summary>
        public class FileFilterItem
        {
            /// <summary>
            /// A text key, not display text; ToString looks it up through National.GetText.
            /// </summary>
            public string LocalizedName;
            public string Filter;

            public FileFilterItem(string localizedName, string filter)
            {
                this.LocalizedName = localizedName;
                this.Filter = filter;
            }


            public override string ToString()
            {
                // A null or empty key shows as a blank entry instead of being looked up.
                if (String.IsNullOrEmpty(LocalizedName))
                    return "";               
                return National.GetText(LocalizedName);
            }
        }
        #endregion


        #region Data members
        /// <summary>
        /// Roots in registration order, which sets the button stacking, the order of roots in
        /// TreeInfo and which root Shown loads first.
        /// </summary>
        LinkedList<ZenlavikStorageRoot> m_Roots;
        /// <summary>
        /// Root currently loaded into the view; null before Shown and after ClearStorageRoots, and
        /// TreeViewUpdate does nothing while it is null.
        /// </summary>
        ZenlavikStorageRoot m_SelectedStorageRoot;
        /// <summary>
        /// Set by ShowOpenFileDialog or ShowSaveFileDialog just before showing; chooses the
        /// existence rule in OnPathInfo and gates the AcceptDirs getter.
        /// </summary>
        protected bool m_OpenMode;
        /// <summary>
        /// Set while TreeViewUpdate rebuilds TreeInfo, so the selection changes it makes are not
        /// handled as navigation, and while the selection handlers run, so nested view selection
        /// events return early.
        /// </summary>
        protected bool m_Lock;
        protected bool m_CheckSelection;
        protected bool m_SelectionBoxEnabled;
        bool m_AcceptDirs;
        ZenlavikAddr m_SelectedStorage;
        /// <summary>
        /// Both input and output: a preset name is put into the name box when the dialog opens and
        /// after each directory change, and the chosen path is written back here on OK.
        /// </summary>
        string m_SelectedFileName;
        LinkedList<string> m_SelectedFileNames;
        ZenlavikFileInfo m_SelectedFile;
        LinkedList<ZenlavikFileInfo> m_SelectedFiles;
        /// <summary>
        /// Last directory picked in the view, always ending in '/'; used by OK only when
        /// m_AcceptDirs is set and no name is given.
        /// </summary>
        string m_SelectedDirName;
        ZenlavikDirInfo m_SelectedDir;
        LinkedList<ZenlavikDirInfo> m_SelectedDirs;
        /// <summary>
        /// Read only by UpdateFileFilter, which each Show method calls, so changes made while the
        /// dialog is open need another UpdateFileFilter call.
        /// </summary>
        public List<FileFilterItem> FileFilter;
        #endregion


        #region Property methods
        /// <summary>
        /// Reports true only when the flag is set and the dialog was opened in open mode; the
        /// setter stores the flag alone.
        /// </summary>
        public bool AcceptDirs
        {
            get { return m_AcceptDirs && m_OpenMode; }
            set { m_AcceptDirs = value; }
        }


        public ZenlavikAddr SelectedStorage
        {
            get { return m_SelectedStorage; }
        }


        public string SelectedFileName
        {
            get { return m_SelectedFileName; }

            set { m_SelectedFileName = value; }
        }


        /// <summary>
        /// Rebuilt on each OK press with the full path of every selected file; null until OK is
        /// first pressed.
        /// </summary>
        public LinkedList<string> SelectedFileNames
        {
            get { return m_SelectedFileNames; }
        }


        public ZenlavikFileInfo SelectedFile
        {
            get { return m_SelectedFile; }
        }


        public LinkedList<ZenlavikFileInfo> SelectedFiles
        {
            get { return m_SelectedFiles; }
        }


        public string SelectedDirName
        {
            get { return m_SelectedDirName; }
        }


        public ZenlavikDirInfo SelectedDir
        {
            get { return m_SelectedDir; }
        }


        public LinkedList<ZenlavikDirInfo> SelectedDirs
        {
            get { return m_SelectedDirs; }
        }


        /// <summary>
        /// Forwarded to the file view; no copy is kept in the dialog.
        /// </summary>
        public bool SavePathHistory
        {
            set { zenlavikFileView1.SavePathHistory = value; }
            get { return zenlavikFileView1.SavePathHistory; }
        }


        public string DefaultPath
        {
            get { return zenlavikFileView1.DefaultPath; }

            set { zenlavikFileView1.DefaultPath = value; }
        }


        /// <summary>
        /// True by default: a picked or typed name is checked through the view before closing; when
        /// false the name is normalized and accepted unchecked.
        /// </summary>
        public bool CheckSelection
        {
            get { return m_CheckSelection; }

            set { m_CheckSelection = value; }
        }


        public bool ShowType
        {
            get { return FilterBox.Visible; }

            set
            {
                FilterBox.Visible = value;
                label2.Visible = value;
            }
        }


        /// <summary>
        /// Besides visibility, the stored flag makes SelectionBoxAdd a no-op and makes OK skip the
        /// name box entirely.
        /// </summary>
        public bool ShowFilename
        {
            get { return m_SelectionBoxEnabled; }

            set
            {
                m_SelectionBoxEnabled = value;
                SelectionBox.Visible = value;
                label1.Visible = value;
            }
        }
        #endregion


        #region Basic methods
        public ZenlavikFileDialog()
        {
            InitializeComponent();

            //
            // Fuégre hozzá a zenlavikFileView-vel létrehozott objektumot
            //
            Controls.Add(zenlavikFileView1);

            m_Roots = new LinkedList<ZenlavikStorageRoot>();
            // Runs after InitializeComponent so the designer controls already exist.
            National.SetText(this);

            // Keeps entries added by SelectionBoxAdd in alphabetical order; Items.Add then returns
            // the sorted position.
            SelectionBox.Sorted = true;
            
            m_CheckSelection = true;
            m_SelectionBoxEnabled = true;
            m_AcceptDirs = false;

            zenlavikFileView1.EnableDirs = true;

            // The dialog reacts to the view only through these events; the handlers below track
            // directory, selection, errors and check results.
            zenlavikFileView1.DirChanged += new EventHandler<ZenlavikFileViewEventArgs>(OnDirChanged);
            zenlavikFileView1.StorageError += new EventHandler<ZenlavikFileViewEventArgs>(OnStorageError);
            zenlavikFileView1.SelectedFileChanged += new EventHandler<ZenlavikFileViewEventArgs>(OnSelectedFileChanged);
            zenlavikFileView1.SelectedDirChanged += new EventHandler<ZenlavikFileViewEventArgs>(OnSelectedDirChanged);
            zenlavikFileView1.FileSelect += new EventHandler<ZenlavikFileViewEventArgs>(OnFileSelect);
            zenlavikFileView1.PathInfo += new EventHandler<ZenlavikFileViewEventArgs>(OnPathInfo);           

            // Registers the column width type so the LoadCustomConfig and SaveCustomConfig
            // handlers receive ListViewColumnWidths instances.
            AddCustomConfig(typeof(ListViewColumnWidths), true);                        
        }


        public void UpdateFileFilter()
        {
            // Disabling first leaves the combo empty and disabled when no filters are set.
            FilterBox.Enabled = false;
            FilterBox.Items.Clear();

            if (FileFilter != null && FileFilter.Count > 0)
            {
                foreach(FileFilterItem item in FileFilter)                
                    FilterBox.Items.Add(item);

                // Moving the selection from -1 to 0 raises SelectedIndexChanged, which passes the
                // first filter to the view.
                FilterBox.SelectedIndex = 0;
                FilterBox.Enabled = true;
            }
        }


        public DialogResult ShowOpenFileDialog()
        {
            if (m_SelectedFileName != null)
            {
                SelectionBoxAdd(m_SelectedFileName);                
            }

            // In open mode Tab skips the name box; save mode does not reset this.
            SelectionBox.TabStop = false;
            m_OpenMode = true;
            Text = National.GetText("ZENLAVIK_FILE_OPEN");
            UpdateFileFilter();
            return ShowDialog();
        }


        public DialogResult ShowSaveFileDialog()
        {
            if (m_SelectedFileName != null)
            {
                SelectionBoxAdd(m_SelectedFileName);
            }

            m_OpenMode = false;
            Text = National.GetText("ZENLAVIK_FILE_SAVE");
            UpdateFileFilter();

            return ShowDialog();
        }

        
        /// <summary>
        /// A root without a directory gets an empty RootDirectory, so it starts at the storage's
        /// top.
        /// </summary>
        public void AddStorageRoot(ZenlavikAddr storage)
        {
            AddStorageRoot(new ZenlavikStorageRoot(this, storage, null));
        }


        public void AddStorageRoot(ZenlavikAddr storage, string RootDir)
        {
            AddStorageRoot(new ZenlavikStorageRoot(this, storage, RootDir));
        }


        public void ClearStorageRoots()
        {
            // Detaches the view from the current root before the roots and name entries that refer
            // to it are dropped.
            SetStorageRoot(null);

            SelectionBox.Items.Clear();
            RootPanel.Controls.Clear();
            m_Roots.Clear();
        }


        public bool HasStorageRoot()
        {
            return (m_Roots.Count != 0);
        }


        /// <summary>
        /// Called by root buttons, Shown, the directory combo and ClearStorageRoots; null clears
        /// the view's storage.
        /// </summary>
        internal void SetStorageRoot(ZenlavikStorageRoot root)
        {
            m_SelectedStorageRoot = root;

            if (root == null)
            {
                zenlavikFileView1.SetStorage(null, null);
                return;
            }

            zenlavikFileView1.SetStorage(root.Addr, root.RootDirectory);
        }
        #endregion


        #region Helping methods
        void AddStorageRoot(ZenlavikStorageRoot root)
        {
            // Buttons are stacked vertically, each width-4 wide and width-20 high, with its top at
            // index*(width-20); for a 100 px panel that is 96x80 buttons at y 0, 80, 160.
            int width = RootPanel.Width; 

            root.Button.Text = root.Name;
            root.Button.Image = root.Addr.LargeImage;
            // Controls.Count before the Add is this button's index, as the panel holds only root
            // buttons.
            root.Button.TabIndex = RootPanel.Controls.Count + 1;
            root.Button.Size = new Size(width - 4, width - 20);
            root.Button.Location = new Point(0, RootPanel.Controls.Count * (width - 20));

            RootPanel.Controls.Add(root.Button);
            m_Roots.AddLast(root);
        }
        #endregion


        #region ButtonEvents
        /// <summary>
        /// Loading the first root waits until Shown so roots added after construction are included;
        /// with no roots the view stays empty.
        /// </summary>
        private void ZenlavikFileDialog_Shown(object sender, EventArgs e)
        {
            if (m_Roots.Count != 0)            
                SetStorageRoot(m_Roots.First.Value);
        }


        private void ZenlavikFileDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            zenlavikFileView1.Close();
        }
        #endregion


        #region ZenlavikFileView Events
        /// <summary>
        /// After every directory change the old selection is cleared, the preset name is put back
        /// for the new location and the directory combo is rebuilt.
        /// </summary>
        private void OnDirChanged(object sender, ZenlavikFileViewEventArgs args)
        {
            SelectionBox.SelectedItem = null;

            if (m_SelectedFileName != null)
            {
                SelectionBoxAdd(m_SelectedFileName);
            }
            TreeViewUpdate();
        }


        private void OnSelectedDirChanged(object sender, ZenlavikFileViewEventArgs args)
        {
            if (m_Lock)
                return;

            if (args.StorageInfo == null)
                return;

            m_Lock = true;
            // Stored with a trailing '/', so a built name "a/b" is kept as "a/b/"; a null
            // StorageInfo leaves the previous value.
            m_SelectedDirName = zenlavikFileView1.BuildFullName(args.StorageInfo.Name) + '/';
            m_Lock = false;
        }


        private void OnSelectedFileChanged(object sender, ZenlavikFileViewEventArgs args)
        {
            if (m_Lock)
                return;

            if (args.StorageInfo == null)
                return;

            m_Lock = true;
            // Copies the picked file into the name box, which OK reads when only one file is
            // selected.
            SelectionBoxAdd(args.StorageInfo.Name);
            m_Lock = false;
        }


        private void OnStorageError(object sender, ZenlavikFileViewEventArgs args)
        {
            // No result is set here, so ShowDialog returns Cancel unless one was set earlier.
            Close();
        }


        /// <summary>
        /// Handled as an OK press, but only when both a storage and an entry are present.
        /// </summary>
        private void OnFileSelect(object sender, ZenlavikFileViewEventArgs args)
        {
            if (args.StorageAddr == null ||
                args.StorageInfo == null)
                return;

            OkButton_Click(sender, args);
        }


        /// <summary>
        /// Result handler for the name checked from OkButton. It starts as None, so every early
        /// return below leaves a non-OK result and keeps the dialog open. Only this path accepts a
        /// name that has passed an existence check.
        /// </summary>
        private void OnPathInfo(object sender, ZenlavikFileViewEventArgs args)
        {
            DialogResult = DialogResult.None;
            
            // Open mode requires the name to exist; save mode asks before overwriting an existing
            // name and stays open unless the answer is Yes.
            if (m_OpenMode)
            {
                if (!args.Valid)
                {
                    ZenlavikFileView.ShowFileDoesnotExist(args.StorageAddr, args.FullName);
                    return;
                }
            }
            else
            {             
                if (args.Valid &&
                    ZenlavikFileView.ShowFileAlreadyExist(args.StorageAddr, args.FullName) != DialogResult.Yes)
                    return;
            }

            // This path stores args.FullName as given, without NormalizePath.
            m_SelectedStorage = args.StorageAddr;
            m_SelectedFileName = args.FullName;
            DialogResult = DialogResult.OK;
            Close();
        }
        #endregion

            
        #region TreeView events
        /// <summary>
        /// Lists only directory entries of one view level at the given depth, and recurses into the
        /// next level right after the entry matching the level's selected item, so children appear
        /// under their parent. Example: a top level with x and a, where a is selected, gives x(1),
        /// a(1), then a's subdirectories at depth 2, then any later siblings of a. Names are
        /// compared case-sensitively.
        /// </summary>
        private void TreeInfoDirLevelUpdate(LinkedListNode<ZenlavikFileViewDir> dirs, int depth)
        {
            if (dirs == null ||
                dirs.Value.Items == null)
                return;

            foreach (ZenlavikStorageInfo item in dirs.Value.Items)
            {
                if ((item.SystemAttributes & FileAttributes.Directory) != 0)
                {
                    TreeInfoItem treeInfoItem = new TreeInfoItem(item.Name, m_SelectedStorageRoot, dirs.Value, depth);
                    TreeInfo.Items.Add(treeInfoItem);

                    if (dirs.Value.SelectedItem != null &&
                        dirs.Value.SelectedItem.Name.Equals(item.Name))
                    {
                        treeInfoItem.Open = true;
                        TreeInfo.SelectedItem = treeInfoItem;
                        TreeInfoDirLevelUpdate(dirs.Next, (depth + 1));
                    }
                }
            }
        }


        /// <summary>
        /// Rebuilds TreeInfo with every root at depth 0 and the open path under the selected root
        /// only; BeginUpdate and EndUpdate hold repainting until the list is complete.
        /// </summary>
        private void TreeViewUpdate()
        {
            if (m_SelectedStorageRoot == null)
                return;

            m_Lock = true;
            TreeInfo.BeginUpdate();
            TreeInfo.Items.Clear();

            // With no directory levels in the view the combo is left empty.
            if (zenlavikFileView1.Dirs.Count != 0)
            {                
                foreach (ZenlavikStorageRoot root in m_Roots)
                {
                    TreeInfoItem rootTreeInfoItem = new TreeInfoItem(root.Name, root, null, 0);                    
                    TreeInfo.Items.Add(rootTreeInfoItem);
                    
                    if(m_SelectedStorageRoot.Equals(root))
                    {
                        TreeInfo.SelectedItem = rootTreeInfoItem;
                        TreeInfoDirLevelUpdate(zenlavikFileView1.Dirs.First, 1);
                    }
                }
            }

            TreeInfo.EndUpdate();
            m_Lock = false;
        }


        /// <summary>
        /// Turns a combo pick into navigation: another root or a root entry switches storage;
        /// otherwise moves are queued with LeaveDir and EnterDir and applied by one ChangeDir call.
        /// </summary>
        private void TreeInfo_SelectedIndexChanged(object sender, EventArgs e)
        {          
            TreeInfoItem item = (TreeInfoItem)TreeInfo.SelectedItem;
            bool update = false;

            if (item == null)
                return;

            if (m_Lock)
                return;

            int Depth = item.Depth;
            
            if (!item.Root.Equals(m_SelectedStorageRoot) ||
                item.Dir == null)
            {
                SetStorageRoot(item.Root);
                return;
            }

            // Leaves levels until the view's depth equals the item's; for an item at depth 2 with
            // four levels open, LeaveDir runs twice before the item's directory is entered.
            while (zenlavikFileView1.Dirs.Count > Depth)
            {
                zenlavikFileView1.LeaveDir();
                update = true;
            }
            
            foreach (ZenlavikStorageInfo info in item.Dir.Items)
            {
                if (item.Name.Equals(info.Name))
                {
                    zenlavikFileView1.EnterDir(info);
                    update = true;
                    break;
                }
            }

            if (update)
                zenlavikFileView1.ChangeDir();
        }


        /// <summary>
        /// Owner-draws each entry indented by depth: at depth 2 the icon sits at X+40 and the text
        /// at X+60.
        /// </summary>
        private void TreeInfo_DrawItem(object sender, DrawItemEventArgs e)
        {
            ComboBox box = (ComboBox)sender;

            // Index -1 is drawn for the edit area when nothing is selected and is skipped here.
            if (e.Index != -1 &&
                e.Index < box.Items.Count)
            {
                TreeInfoItem item = (TreeInfoItem)box.Items[e.Index];                                

                e.DrawBackground();

                // The icon is drawn only if its key exists in the view's image list; the text is
                // drawn either way.
                if (zenlavikFileView1.Images.Images.IndexOfKey(item.ImageKey) != -1)
                    e.Graphics.DrawImage(zenlavikFileView1.Images.Images[item.ImageKey], new Point(e.Bounds.X + item.Depth * 20, e.Bounds.Y));

                TextRenderer.DrawText(e.Graphics, item.ToString(), box.Font, new Point(e.Bounds.X + item.Depth * 20 + 20, e.Bounds.Y), e.ForeColor, e.BackColor);
                e.DrawFocusRectangle();
            }
        }
        #endregion

        
        #region File
        private void SelectionBox_SelectedIndexChanged(object sender, EventArgs e)
        {
                     
        }


        private void SelectionBoxAdd(String Item)
        {
            // With the name box turned off, names are neither added nor selected.
            if (!m_SelectionBoxEnabled)
                return;

            string fullName = zenlavikFileView1.BuildFullName(Item);
            // FindStringExact matches the whole name case-insensitively, so only an existing entry
            // with this name is reused. Add returns the sorted position because the box is Sorted.
            int index = SelectionBox.FindStringExact(fullName);

            if (index < 0)
            {
                // Each new entry keeps the current root and its full storage path, so OK can
                // switch back to that root before using it.
                SelectionItem selectionItem = new SelectionItem(fullName, m_SelectedStorageRoot, zenlavikFileView1.BuildFullStoragePath(Item));
                index = SelectionBox.Items.Add(selectionItem);
            }

            SelectionBox.SelectedItem = SelectionBox.Items[index];
        }
        #endregion

        
        #region Type box
        private void FilterBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // No selection passes null to the view.
            string filter = (FilterBox.SelectedItem == null) ? null : ((FileFilterItem)FilterBox.SelectedItem).Filter;
            zenlavikFileView1.FileFilter = filter;
        }
        #endregion

      
        #region Directory buttons
        private void DirLeaveButton_Click(object sender, EventArgs e)
        {
            // LeaveDir only queues the move; ChangeDir applies it.
            zenlavikFileView1.LeaveDir();
            zenlavikFileView1.ChangeDir();            
        }


        private void DirLeaveButton_MouseEnter(object sender, EventArgs e)
        {
            // Popup style while hovered and Flat otherwise gives hover feedback on these
            // borderless buttons.
            DirLeaveButton.FlatStyle = FlatStyle.Popup;
        }


        private void DirLeaveButton_MouseLeave(object sender, EventArgs e)
        {
            DirLeaveButton.FlatStyle = FlatStyle.Flat;
        }

      
        private void DirCreateButton_Click(object sender, EventArgs e)
        {            
            zenlavikFileView1.ShowCreateDir();
        }


        private void DirCreateButton_MouseEnter(object sender, EventArgs e)
        {
            DirCreateButton.FlatStyle = FlatStyle.Popup;
        }


        private void DirCreateButton_MouseLeave(object sender, EventArgs e)
        {
            DirCreateButton.FlatStyle = FlatStyle.Flat;
        }
        #endregion
        

        #region Buttons
        /// <summary>
        /// Snapshots the view's selection, then decides in order: several files are accepted at
        /// once, else a picked or typed name is checked or accepted, else a directory if
        /// m_AcceptDirs is set, else the dialog closes with Cancel.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {                        
            m_SelectedStorage = zenlavikFileView1.StorageAddr;
            m_SelectedFile = zenlavikFileView1.SelectedFile;
            m_SelectedDir = zenlavikFileView1.SelectedDir;
            m_SelectedFiles = zenlavikFileView1.SelectedFiles;
            m_SelectedDirs = zenlavikFileView1.SelectedDirs;
            // A new list on each press, so repeated presses do not pile up names.
            m_SelectedFileNames = new LinkedList<string>();

            if (m_SelectedFiles != null)
            {
                foreach (ZenlavikFileInfo file in m_SelectedFiles)
                    m_SelectedFileNames.AddLast(zenlavikFileView1.BuildFullPath(file.Name));
            }

            // With more than one file, no name check is done and the single-file selection gives
            // the returned name.
            if ((m_SelectedFiles != null) && 
                (m_SelectedFiles.Count > 1))
            {                
                m_SelectedFileName = zenlavikFileView1.NormalizePath(m_SelectedFile.FullName);
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {

                if (m_SelectionBoxEnabled)
                {
                    string name = null;
                    SelectionItem item = (SelectionItem)SelectionBox.SelectedItem;

                    if (item != null)
                    {
                        // Switches the view back to the root the entry was recorded under, which
                        // may differ from the root now shown.
                        if (item.Root != null)                        
                            zenlavikFileView1.SetStorage(item.Root.Addr, item.Root.RootDirectory);
                        
                        name = item.Name;
                    }
                    else
                    {
                        // Typed text is used only when no listed entry is selected; empty text
                        // falls through to the directory and cancel cases.
                        if (SelectionBox.Text.Length != 0)
                            name = SelectionBox.Text;
                    }

                    if (name != null)
                    {
                        if (m_CheckSelection)
                            zenlavikFileView1.GetInfo(name);
                        else
                        {
                            m_SelectedFileName = zenlavikFileView1.NormalizePath(name);
                            DialogResult = DialogResult.OK;
                            Close();
                        }

                        // Returns without closing on the checked path; OnPathInfo sets the result
                        // and closes.
                        return;
                    }
                }

                if (m_AcceptDirs &&
                    !String.IsNullOrEmpty(m_SelectedDirName))
                {                   
                    m_SelectedFileName = zenlavikFileView1.NormalizePath(m_SelectedDirName);
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    // Nothing usable was chosen, so the dialog closes with Cancel.
                    DialogResult = DialogResult.Cancel;
                    Close();
                }
            }          
        }

        #endregion


        #region CustomConfig events
        private void ZenlavikFileDialog_LoadCustomConfig(DbCustomItem Item)
        {   
            ListViewColumnWidths source = (ListViewColumnWidths)Item;
            // Only the smaller of the saved and current column counts is applied: three saved
            // widths and five columns set just the first three.
            int maxCount = (source.m_Columns.Count < zenlavikFileView1.listView.Columns.Count) ? source.m_Columns.Count : zenlavikFileView1.listView.Columns.Count;
            
            for(int i = 0; i < maxCount; ++i)            
                zenlavikFileView1.listView.Columns[i].Width = source.m_Columns[i];            
        }


        private void ZenlavikFileDialog_SaveCustomConfig(DbCustomItem Item)
        {            
            ListViewColumnWidths target = ((ListViewColumnWidths)Item);

            // Replaces any earlier stored widths with the current width of every column, in order.
            target.m_Columns.Clear();
            foreach (ColumnHeader header in zenlavikFileView1.listView.Columns)            
                target.m_Columns.Add(header.Width);
        }
        #endregion

    }


    /// <summary>
    /// Dialog preset to open mode: the title is set at construction and ShowDialog runs the
    /// open-mode setup.
    /// </summary>
    public class ZenlavikOpenFileDialog : ZenlavikFileDialog
    {
        public ZenlavikOpenFileDialog()
        {
           	Text = National.GetText("ZENLAVIK_FILE_OPEN");
        }


        /// <summary>
        /// This hides rather than overrides ShowDialog. A call through a ZenlavikFileDialog or Form
        /// reference reaches the base ShowDialog and skips the open-mode setup.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            return ShowOpenFileDialog();
        }
    }


    public class ZenlavikSaveFileDialog : ZenlavikFileDialog
    {
        public ZenlavikSaveFileDialog()
        {
            Text = National.GetText("ZENLAVIK_FILE_SAVE");
        }


        /// <summary>
        /// Runs the save-mode setup when called through this type, with the same hiding as the
        /// open-mode counterpart.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            return ShowSaveFileDialog();
        }
    }


    /// <summary>
    /// One storage entry of the dialog: address, optional start directory, display name and the
    /// button in RootPanel that makes it the dialog's current root when clicked.
    /// </summary>
    class ZenlavikStorageRoot
    {
        #region Data members
        ZenlavikFileDialog Dialog;
        internal Button Button;
        #endregion


        #region Public data members
        public ZenlavikAddr Addr;
        public string Name;
        public string RootDirectory;
        #endregion


        #region Basic methods
        public ZenlavikStorageRoot(ZenlavikFileDialog dialog, ZenlavikAddr storage, string rootDir)
        {
            Dialog = dialog;
            Addr = storage;
            // Kept as an empty string instead of null, so the display name and SetStorage always
            // receive a string.
            RootDirectory = String.Empty;
            
            if (rootDir != null)
                RootDirectory = rootDir;

            // Display name is the storage name, the volume separator, the path separator and then
            // the start directory.
            Name = storage.Name + ZenlavikStoragePath.VolumeSeparatorChar + ZenlavikStoragePath.PathSeparator + RootDirectory;

            Button = new Button();            
            Button.TabStop = true;
            Button.Anchor = AnchorStyles.Left | AnchorStyles.Top;
            Button.ForeColor = Color.White;
            Button.TextAlign = ContentAlignment.BottomCenter;
            Button.FlatStyle = FlatStyle.Flat;
            Button.FlatAppearance.BorderSize = 0;
            Button.UseVisualStyleBackColor = true;
            Button.ImageAlign = ContentAlignment.TopCenter;
            Button.Click += new EventHandler(ButtonClick);
            Button.MouseEnter += new EventHandler(ButtonMouseEnter);
            Button.MouseLeave += new EventHandler(ButtonMouseLeave);
        }
        #endregion


        #region Helping methods
        /// <summary>
        /// Loads this root into the dialog's view through SetStorageRoot.
        /// </summary>
        private void ButtonClick(object sender, EventArgs e)
        {
            Dialog.SetStorageRoot(this);
        }


        private void ButtonMouseEnter(object sender, EventArgs e)
        {
            Button.FlatStyle = FlatStyle.Popup;
        }


        private void ButtonMouseLeave(object sender, EventArgs e)
        {
            Button.FlatStyle = FlatStyle.Flat;
        }
        #endregion
    }
}
