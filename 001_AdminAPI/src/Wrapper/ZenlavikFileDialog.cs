/*
 * Implements a modal dialog that lets the user pick or name a file inside one or more storage
 * roots. Each root gets a button in a side panel, and choosing a root hands its address and start
 * directory to the embedded file view. The dialog then reacts to the view's events: a directory
 * change rebuilds the path combo box, a selected file is added to the name box, and a validated
 * file fills the public result fields before the dialog closes with OK. The Lock flag marks the
 * periods when the dialog itself changes combo box selections, so its own selection handlers
 * ignore those changes. Column widths of the view's list are saved and restored through the custom
 * configuration events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Wrapper {
public class ZenlavikFileDialog : Wrapper.DbModalForm
    {
        /// <summary>
        /// Result storage address; it is set only when validation succeeds, in FileValidated.
        /// </summary>
        public ZenlavikAddr Storage;
        /// <summary>
        /// Works both ways: before showing, it holds a name to pre-fill, which the Show methods
        /// move into the name box and then clear; after an OK close, it holds the validated name.
        /// </summary>
        public String FileName;
        string m_SafeFileName;
        /// <summary>
        /// Roots in the order they were added; the first one is selected when the dialog is shown,
        /// and the path combo box lists them in this order.
        /// </summary>
        LinkedList<ZenlavikStorageRoot> Roots;
        ZenlavikStorageRoot SelectedStorageRoot;

        /// <summary>
        /// Set while this code is changing the combo box selections, so the SelectedIndexChanged
        /// handlers and SelectedFileChanged ignore those changes.
        /// </summary>
        protected bool Lock;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label SearchRegion;
        private System.Windows.Forms.Button CancelButton1;
        public System.Windows.Forms.Button DirCreateButton;
        private System.Windows.Forms.ComboBox TreeInfo;
        private System.Windows.Forms.Button DirLeaveButton;
        private System.Windows.Forms.ComboBox FilterBox;
        private System.Windows.Forms.ComboBox SelectionBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Panel RootPanel;
        private ZenlavikFileView zenlavikFileView1;

        public ZenlavikFileDialog()
        {
            InitializeComponent();

            Controls.Add(zenlavikFileView1);


            // The list is created after InitializeComponent, so nothing may reach Roots during
            // designer setup.
            Roots = new LinkedList<ZenlavikStorageRoot>();

            CommonUtils.National.SetText(this);

            // Because the name box is sorted, Items.Add returns the sorted position, not the end;
            // SelectedFileChanged relies on that returned index.
            SelectionBox.Sorted = true;

            zenlavikFileView1.EnableDirs = true;
            zenlavikFileView1.EnableFileAddSave = false;

            zenlavikFileView1.DirChanged += new EventHandler<ZenlavikFileViewEventArgs>(this.DirChanged);
            zenlavikFileView1.StorageError += new EventHandler<ZenlavikFileViewEventArgs>(this.StorageError);

            zenlavikFileView1.SelectedFileChanged += new EventHandler<ZenlavikFileViewEventArgs>(this.SelectedFileChanged);
            zenlavikFileView1.SelectedFileValidating += new EventHandler<ZenlavikFileViewEventArgs>(this.SelectedFileValidating);
            zenlavikFileView1.FileValidated += new EventHandler<ZenlavikFileViewEventArgs>(this.FileValidated);

            // Both custom config handlers cast the item they receive to ListViewColumnWidths.
            AddCustomConfig(typeof(ListViewColumnWidths), true);
        }

        public System.Windows.Forms.DialogResult ShowOpenFileDialog()
        {
            // The pre-fill name is consumed here, so FileName is null while the dialog is open
            // unless a validation succeeds.
            if (FileName != null)
            {
                SelectionBox.Text = FileName;
                FileName = null;
            }

            // Open mode asks the view to require an existing file and not to warn about
            // overwriting; save mode reverses both flags.
            zenlavikFileView1.CheckOverwrite = false;
            zenlavikFileView1.CheckExist = true;          
            SelectionBox.TabStop = false;

            Text = CommonUtils.National.GetText("ZENLAVIK_FILE_OPEN");

            return ShowDialog();
        }

        public System.Windows.Forms.DialogResult ShowSaveFileDialog()
        {
            if (FileName != null)
            {
                SelectionBox.Text = FileName;
                FileName = null;
            }

            zenlavikFileView1.CheckOverwrite = true;
            zenlavikFileView1.CheckExist = false;

            Text = CommonUtils.National.GetText("ZENLAVIK_FILE_SAVE");

            return ShowDialog();
        }

        /// <summary>
        /// Read and write property for file informations
        /// </summary>
        public string SafeFileName
        {
            get { return m_SafeFileName; }
            // Keeps only the last path segment in both fields; for example "C:\data\report.txt"
            // gives "report.txt" for each. A value that FileInfo rejects, such as null, empty or
            // invalid characters, sets both fields to null instead of throwing.
            set
            {
                try
                {
                    FileInfo temp = new FileInfo(value);
                    
                    FileName = temp.Name;
                    m_SafeFileName = temp.Name;
                }
                catch
                {
                    m_SafeFileName = null;
                    FileName = null;
                }
            }
        }

        /// <summary>
        /// Always returns -1.
        /// </summary>
        /// <returns></returns>
        public int GetSelectedFileId()
        {
            if (FileName == null)
            {
                return -1;
            }
            
            //file is not selected yet
            if (FileName.Length == 0)
            {
                return -1;
            }

            return -1;
        }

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
            // The view is detached from storage first, so it no longer points at a root whose
            // button and entry are removed next.
            SetStorageRoot(null);

            //text areas
            SelectionBox.Items.Clear();

            //panel
            RootPanel.Controls.Clear();

            //delete old
            Roots.Clear();
        }

        #region privates


        /// <summary>
        /// A null root detaches the view. Any other root becomes the current one, and the view is
        /// pointed at its address and root directory; the view is then expected to report the
        /// change through DirChanged.
        /// </summary>
        internal void SetStorageRoot(ZenlavikStorageRoot root)
        {
            SelectedStorageRoot = root;

            if (root == null)
            {
                zenlavikFileView1.SetStorage(null, null);
                return;
            }

            zenlavikFileView1.SetStorage(root.Addr, root.RootDirectory);
        }

        /// <summary>
        /// Stacks a root button under the previous ones, using the count of panel controls taken
        /// before the button is added. With the designer width of 100, each button is 96 by 80, and
        /// the tops are 0, 80, 160 and so on.
        /// </summary>
        private void AddStorageRoot(ZenlavikStorageRoot root)
        {
            int RootButtonWidth = RootPanel.Width;

            RootButtonWidth = RootPanel.Width;
            root.Button.Text = root.Name;
            root.Button.Image = root.Addr.LargeImage;
            root.Button.TabIndex = RootPanel.Controls.Count+1;
            root.Button.Size = new Size(RootButtonWidth - 4, RootButtonWidth - 20);
            root.Button.Location = new Point(0, RootPanel.Controls.Count * (RootButtonWidth - 20));

            RootPanel.Controls.Add(root.Button);
            Roots.AddLast(root);
        }

        /// <summary>
        /// Root selection waits until the form is shown, so roots added between construction and
        /// ShowDialog are included. If no roots exist, the view stays without storage.
        /// </summary>
        private void ZenlavikFileDialog_Shown(object sender, EventArgs e)
        {
            if (Roots.Count == 0)
            {
                return;
            }

            SetStorageRoot(Roots.First.Value);
        }

        private void ZenlavikFileDialog_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Closes the file view together with the dialog, for every way the form can close.
            zenlavikFileView1.Close();
        }

        private void DirChanged(object sender, ZenlavikFileViewEventArgs args)
        {
            // Clears the name box selection because a remembered entry may belong to the directory
            // just left.
            SelectionBox.SelectedItem = null;
            TreeViewUpdate();
        }

        private void SelectedFileChanged(object sender, ZenlavikFileViewEventArgs args)
        {
            //recursion
            if (Lock)
                return;

            if (args.StorageInfo == null)
                return;

            Lock = true;

            int ItemIndex;
            // The name box shows the name built by the view, but the stored item also keeps the
            // root and the full storage path, so an entry picked later can be validated against
            // the root it came from.
            string name = zenlavikFileView1.BuildFullName(args.StorageInfo.Name);

            //find same item
            ItemIndex = SelectionBox.FindStringExact(name);

            //not there
            if (ItemIndex < 0)
            {
                SelectionItem Item = new SelectionItem(name, SelectedStorageRoot, zenlavikFileView1.BuildFullStoragePath(args.StorageInfo.Name));
                // A name already in the box is reused rather than added twice; FindStringExact
                // matches whole entries, and that comparison is case-insensitive.
                ItemIndex = SelectionBox.Items.Add(Item);
            }

            //set found item
            SelectionBox.SelectedItem = SelectionBox.Items[ItemIndex];

            Lock = false;
        }

        private void StorageError(object sender, ZenlavikFileViewEventArgs args)
        {
            // Closes without setting OK, so a storage error reaches the caller as a non-OK result.
            Close();
        }

        private void SelectedFileValidating(object sender, ZenlavikFileViewEventArgs args)
        {
            if (args.StorageAddr == null || args.StorageInfo == null)
                return;

            zenlavikFileView1.ValidateFile(args.StorageInfo.Name);
        }

        private void FileValidated(object sender, ZenlavikFileViewEventArgs args)
        {
            // An invalid result leaves the dialog open and the result fields unchanged.
            if (args.Valid == false)
                return;

            Storage = args.StorageAddr;
            FileName = args.FileName;
            m_SafeFileName = args.SafeFileName;

            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Adds one level of the open path to the combo box. Only directory entries are listed, at
        /// the given depth; the entry that matches the level's SelectedFileInfo is marked open and
        /// selected, and the next level is added under it at depth + 1. Because each level recurses
        /// only for its selected entry, the box shows the siblings along the path, not a full tree.
        /// </summary>
        private void TreeInfoDirLevelUpdate(LinkedListNode<ZenlavikFileViewDirItem> dirs, int depth)
        {
            if (dirs.Value.FileInfoList == null)
                return;

            foreach (ZenlavikStorageInfo fileInfo in dirs.Value.FileInfoList)
            {
                //dir
                if ((fileInfo.Attributes & FileAttributes.Directory) != 0)
                {
                    TreeInfoItem item = new TreeInfoItem(fileInfo.Name, SelectedStorageRoot, dirs.Value, depth);

                    TreeInfo.Items.Add(item);

                    //open selected ones
                    if (dirs.Value.SelectedFileInfo != null)
                    {
                        if (dirs.Value.SelectedFileInfo.Name.Equals(fileInfo.Name))
                        {
                            item.Open = true;
                            TreeInfo.SelectedItem = item;
                            TreeInfoDirLevelUpdate(dirs.Next, depth + 1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the path combo box from scratch. Every root appears at depth 0, and only the
        /// selected root is expanded with its open directory chain. Lock stays set during the
        /// rebuild, so the SelectedItem assignments made here do not trigger navigation.
        /// </summary>
        private void TreeViewUpdate()
        {
            if (SelectedStorageRoot == null)
                return;

            Lock = true;
            TreeInfo.BeginUpdate(); //transaction

            TreeInfo.Items.Clear();

            //dirs
            if (zenlavikFileView1.Dirs.Count != 0)
            {
                TreeInfoItem item;

                //roots
                foreach (ZenlavikStorageRoot root in Roots)
                {
                    item = new TreeInfoItem(root.Name, root, null, 0);

                    TreeInfo.Items.Add(item);

                    //selected root
                    if (SelectedStorageRoot.Equals  (root))
                    {
                        //set selected item
                        TreeInfo.SelectedItem = item;
                        TreeInfoDirLevelUpdate(zenlavikFileView1.Dirs.First, 1);      
                    }
                }
            }

            TreeInfo.EndUpdate();
            Lock = false;
        }

        /// <summary>
        /// Turns a pick in the path combo box into navigation. A root entry (Dir null), or an entry
        /// under another root, switches the storage root. Otherwise the view leaves directories
        /// until Dirs.Count equals the item's depth, enters the named subdirectory, and calls
        /// ChangeDir once at the end, so DirChanged fires once, not once per step.
        /// </summary>
        private void TreeInfo_SelectedIndexChanged(object sender, EventArgs e)
        {
            TreeInfoItem item = (TreeInfoItem)TreeInfo.SelectedItem;

            bool DirectoryChanged = false;

            if (item == null)
            {
                return;
            }

            if (Lock)
            {
                return;
            }
            
            {
                int i = item.Depth;

                //select another storage
                if ((false == item.Root.Equals(SelectedStorageRoot)) || (item.Dir == null))
                {
                    SetStorageRoot(item.Root);
                    return;
                }

                // This loop ends only when LeaveDir lowers Dirs.Count. For example, with 3 levels
                // open and an item at depth 1, it leaves twice and stops at 1.
                for (;i < zenlavikFileView1.Dirs.Count;)
                {
                    zenlavikFileView1.LeaveDir();

                    DirectoryChanged = true;
                }
            }

            //find subdir
            foreach (ZenlavikStorageInfo fileInfo in item.Dir.FileInfoList)
            {
                if (item.Name.Equals(fileInfo.Name))
                {
                    //go into
                    zenlavikFileView1.EnterDir(fileInfo);
                    DirectoryChanged = true;
                    break;
                }
            }

            if (DirectoryChanged)
            {
                zenlavikFileView1.ChangeDir();
            }
        }

        /// <summary>
        /// Paints the indented path entries because the designer sets TreeInfo to owner draw. Each
        /// depth step indents by 20 pixels, and the text starts 20 pixels after the icon; at depth
        /// 2 the icon is at X+40 and the text at X+60.
        /// </summary>
        private void TreeInfo_DrawItem(object sender, DrawItemEventArgs e)
        {
            ComboBox list = (ComboBox)sender;

			TreeInfoItem Item;
            
			// Index -1 is passed when there is no item to draw, such as the empty edit area.
			if (e.Index == (-1) || e.Index >= list.Items.Count)
            {
                return;
            }

            Item = (TreeInfoItem)list.Items[e.Index];

            e.DrawBackground();

            // An image key that is missing from the view's image list draws no icon, but the text
            // keeps its indented position.
            if (zenlavikFileView1.Images.Images.IndexOfKey(Item.ImageKey) != -1)
            {
                e.Graphics.DrawImage(zenlavikFileView1.Images.Images[Item.ImageKey], new Point(e.Bounds.X + Item.Depth * 20, e.Bounds.Y));
            }
 
            TextRenderer.DrawText(e.Graphics, Item.ToString(), list.Font, new Point(e.Bounds.X + Item.Depth * 20 + 20, e.Bounds.Y), e.ForeColor, e.BackColor);
      
            e.DrawFocusRectangle();
        }

        private void SelectionBox_TextChanged(object sender, EventArgs e)
        {
        }

        private void SelectionBox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void FilterBox_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        #endregion

        /// <summary>
        /// Goes up one level and applies it, which raises DirChanged and rebuilds the path box.
        /// </summary>
        private void DirLeaveButton_Click(object sender, EventArgs e)
        {
            zenlavikFileView1.LeaveDir();
            zenlavikFileView1.ChangeDir();
        }

        private void DirLeaveButton_MouseEnter(object sender, EventArgs e)
        {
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

        /// <summary>
        /// A remembered entry first restores the storage root it was picked under, since the user
        /// may have switched roots since then. Text that matches no entry is validated as typed. In
        /// both cases the outcome arrives later through FileValidated, not here.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            SelectionItem Item = (SelectionItem)SelectionBox.SelectedItem;

            if (Item != null)
            {
                zenlavikFileView1.SetStorage(Item.Root.Addr, Item.Root.RootDirectory);
                zenlavikFileView1.ValidateFile(Item.Name);
            }
            else if (SelectionBox.Text.Length != 0)
            {
                zenlavikFileView1.ValidateFile(SelectionBox.Text);
            }
        }

        private void ZenlavikFileDialog_LoadCustomConfig(DbCustomItem Item)
        {
            int Count;
            ListViewColumnWidths ColumnsWdith = (ListViewColumnWidths)Item;

            // Applies at most as many widths as both sides have; for example, 5 saved widths and 4
            // columns set only the first 4.
            Count = (ColumnsWdith.m_Columns.Count < zenlavikFileView1.listView.Columns.Count) ? ColumnsWdith.m_Columns.Count : zenlavikFileView1.listView.Columns.Count;

            for (int i = 0; i < Count; i++)
            {
                zenlavikFileView1.listView.Columns[i].Width = ColumnsWdith.m_Columns[i];
            }
        }

        private void ZenlavikFileDialog_SaveCustomConfig(DbCustomItem Item)
        {
            ListViewColumnWidths ColumnsWdith = (ListViewColumnWidths)Item;

            // The saved list is replaced, not appended to, so it always mirrors the current column
            // count.
            ColumnsWdith.m_Columns.Clear();
            foreach (ColumnHeader header in zenlavikFileView1.listView.Columns)
            {
                ColumnsWdith.m_Columns.Add(header.Width);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls. The labels and OK and Cancel buttons carry a text key
        /// in Tag next to a default Text. CancelButton1 is both the form's CancelButton and a
        /// Cancel result button, so Escape or a click closes the dialog with Cancel. The Shown,
        /// FormClosed and custom config handlers are attached at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.SearchRegion = new System.Windows.Forms.Label();
            this.CancelButton1 = new System.Windows.Forms.Button();
            this.DirCreateButton = new System.Windows.Forms.Button();
            this.TreeInfo = new System.Windows.Forms.ComboBox();
            this.DirLeaveButton = new System.Windows.Forms.Button();
            this.FilterBox = new System.Windows.Forms.ComboBox();
            this.SelectionBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.OkButton = new System.Windows.Forms.Button();
            this.RootPanel = new System.Windows.Forms.Panel();
            this.zenlavikFileView1 = new ZenlavikFileView();
            this.SuspendLayout();
            // 
            // SearchRegion
            // 
            this.SearchRegion.AutoSize = true;
            this.SearchRegion.Location = new System.Drawing.Point(12, 15);
            this.SearchRegion.Name = "SearchRegion";
            this.SearchRegion.Size = new System.Drawing.Size(41, 13);
            this.SearchRegion.TabIndex = 32;
            this.SearchRegion.Tag = "ZENLAVIK_FILE_DIALOG_REGION";
            this.SearchRegion.Text = "Region";
            // 
            // CancelButton1
            // 
            this.CancelButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelButton1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton1.Location = new System.Drawing.Point(505, 337);
            this.CancelButton1.Name = "CancelButton1";
            this.CancelButton1.Size = new System.Drawing.Size(75, 23);
            this.CancelButton1.TabIndex = 31;
            this.CancelButton1.Tag = "COMMON_CANCEL";
            this.CancelButton1.Text = "Cancel";
            this.CancelButton1.UseVisualStyleBackColor = true;
            // 
            // DirCreateButton
            // 
            this.DirCreateButton.FlatAppearance.BorderSize = 0;
            this.DirCreateButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DirCreateButton.Image = Wrapper.Properties.Resources.DirCreate;
            this.DirCreateButton.Location = new System.Drawing.Point(449, 11);
            this.DirCreateButton.Name = "DirCreateButton";
            this.DirCreateButton.Size = new System.Drawing.Size(21, 21);
            this.DirCreateButton.TabIndex = 30;
            this.DirCreateButton.UseVisualStyleBackColor = true;
            this.DirCreateButton.MouseLeave += new System.EventHandler(this.DirCreateButton_MouseLeave);
            this.DirCreateButton.Click += new System.EventHandler(this.DirCreateButton_Click);
            this.DirCreateButton.MouseEnter += new System.EventHandler(this.DirCreateButton_MouseEnter);
            // 
            // TreeInfo
            // 
            this.TreeInfo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.TreeInfo.FormattingEnabled = true;
            this.TreeInfo.Location = new System.Drawing.Point(121, 12);
            this.TreeInfo.Name = "TreeInfo";
            this.TreeInfo.Size = new System.Drawing.Size(295, 21);
            this.TreeInfo.TabIndex = 29;
            this.TreeInfo.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.TreeInfo_DrawItem);
            this.TreeInfo.SelectedIndexChanged += new System.EventHandler(this.TreeInfo_SelectedIndexChanged);
            // 
            // DirLeaveButton
            // 
            this.DirLeaveButton.FlatAppearance.BorderSize = 0;
            this.DirLeaveButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DirLeaveButton.Image = Wrapper.Properties.Resources.DirLeave;
            this.DirLeaveButton.Location = new System.Drawing.Point(422, 11);
            this.DirLeaveButton.Name = "DirLeaveButton";
            this.DirLeaveButton.Size = new System.Drawing.Size(21, 21);
            this.DirLeaveButton.TabIndex = 28;
            this.DirLeaveButton.UseVisualStyleBackColor = true;
            this.DirLeaveButton.MouseLeave += new System.EventHandler(this.DirLeaveButton_MouseLeave);
            this.DirLeaveButton.Click += new System.EventHandler(this.DirLeaveButton_Click);
            this.DirLeaveButton.MouseEnter += new System.EventHandler(this.DirLeaveButton_MouseEnter);
            // 
            // FilterBox
            // 
            this.FilterBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.FilterBox.FormattingEnabled = true;
            this.FilterBox.Location = new System.Drawing.Point(258, 340);
            this.FilterBox.Name = "FilterBox";
            this.FilterBox.Size = new System.Drawing.Size(241, 21);
            this.FilterBox.TabIndex = 26;
            this.FilterBox.SelectedIndexChanged += new System.EventHandler(this.FilterBox_SelectedIndexChanged);
            // 
            // SelectionBox
            // 
            this.SelectionBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.SelectionBox.FormattingEnabled = true;
            this.SelectionBox.Location = new System.Drawing.Point(258, 310);
            this.SelectionBox.Name = "SelectionBox";
            this.SelectionBox.Size = new System.Drawing.Size(241, 21);
            this.SelectionBox.TabIndex = 25;
            this.SelectionBox.SelectedIndexChanged += new System.EventHandler(this.SelectionBox_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(118, 343);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 13);
            this.label2.TabIndex = 23;
            this.label2.Tag = "ZENLAVIK_FILE_DIALOG_FILE_FILTER";
            this.label2.Text = "Filter";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(118, 313);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 13);
            this.label1.TabIndex = 22;
            this.label1.Tag = "ZENLAVIK_FILE_DIALOG_FILE_NAME";
            this.label1.Text = "FileName";
            // 
            // OkButton
            // 
            this.OkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OkButton.Location = new System.Drawing.Point(505, 308);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 27;
            this.OkButton.Tag = "COMMON_OK";
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // RootPanel
            // 
            this.RootPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.RootPanel.AutoScroll = true;
            this.RootPanel.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.RootPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.RootPanel.Location = new System.Drawing.Point(12, 36);
            this.RootPanel.Name = "RootPanel";
            this.RootPanel.Size = new System.Drawing.Size(100, 325);
            this.RootPanel.TabIndex = 21;
            // 
            // zenlavikFileView1
            // 
            this.zenlavikFileView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.zenlavikFileView1.Location = new System.Drawing.Point(121, 37);
            this.zenlavikFileView1.Name = "zenlavikFileView1";
            this.zenlavikFileView1.Size = new System.Drawing.Size(459, 265);
            this.zenlavikFileView1.TabIndex = 33;
            this.zenlavikFileView1.Text = "zenlavikFileView1";
            // 
            // ZenlavikFileDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelButton1;
            this.ClientSize = new System.Drawing.Size(594, 375);
            this.Controls.Add(this.zenlavikFileView1);
            this.Controls.Add(this.SearchRegion);
            this.Controls.Add(this.CancelButton1);
            this.Controls.Add(this.DirCreateButton);
            this.Controls.Add(this.TreeInfo);
            this.Controls.Add(this.DirLeaveButton);
            this.Controls.Add(this.FilterBox);
            this.Controls.Add(this.SelectionBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.RootPanel);
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "ZenlavikFileDialog";
            this.Text = "ZenlavikFileDialog";
            this.Shown += new System.EventHandler(this.ZenlavikFileDialog_Shown);
            this.SaveCustomConfig += new DbBasicView.DbCustomConfigEvent(this.ZenlavikFileDialog_SaveCustomConfig);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ZenlavikFileDialog_FormClosed);
            this.LoadCustomConfig += new DbBasicView.DbCustomConfigEvent(this.ZenlavikFileDialog_LoadCustomConfig);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Custom configuration item that holds the list view's column widths in column order.
        /// </summary>
        public class ListViewColumnWidths : DbCustomItem
        {
            public List<int> m_Columns;

            public ListViewColumnWidths()
            {
                m_Columns = new List<int>();
            }
        }
  }

    #region Abstract Classes

    /// <summary>
    /// Empty base type for the items passed to the custom config events; subclasses add the data
    /// they store.
    /// </summary>
    public abstract class DbCustomItem
    {
        protected  DbCustomItem()
        {
        }

    }

    #endregion

    /// <summary>
    /// Class representing the file open dialog.
    /// </summary>
    public class ZenlavikOpenFileDialog : ZenlavikFileDialog
    {

        public ZenlavikOpenFileDialog()
        {
            Text = CommonUtils.National.GetText("ZENLAVIK_FILE_OPEN");
        }

        /// <summary>
        /// new hides Form.ShowDialog only when called through this type; a call through a
        /// ZenlavikFileDialog or Form reference skips the open settings.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            return ShowOpenFileDialog();
        }
    }

    /// <summary>
    /// Class representing the file save dialog.
    /// </summary>
    public class ZenlavikSaveFileDialog : ZenlavikFileDialog
    {
        public ZenlavikSaveFileDialog()
        {
            Text = CommonUtils.National.GetText("ZENLAVIK_FILE_SAVE");
        }

        /// <summary>
        /// Like the open variant, this applies only through a ZenlavikSaveFileDialog reference.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            return ShowSaveFileDialog();
        }
    }

    /// <summary>
    /// One selectable storage root: its address, an optional start directory, a display name, and
    /// the panel button that makes it current in its owning dialog.
    /// </summary>
    class ZenlavikStorageRoot
    {
        ZenlavikFileDialog Dialog;

        internal Button Button;

        public ZenlavikAddr Addr;
        public String Name;
        public String RootDirectory;

        //root
        public ZenlavikStorageRoot(ZenlavikFileDialog dialog, ZenlavikAddr storage, string rootDir)
        {
            Dialog = dialog;
            Addr = storage;
            // A null directory becomes empty, so RootDirectory is never null when it is handed to
            // the file view.
            RootDirectory = String.Empty;
            if (rootDir != null)
            {
                RootDirectory = rootDir;
            }
            // For example, a storage named "A" with directory "docs" gives "A:/docs", and with no
            // directory gives "A:/".
            Name = storage.Name + ":/" + RootDirectory;

            //Button
            Button = new Button();
            Button.TabStop = true;
            Button.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left);
            Button.ForeColor = System.Drawing.Color.White;
            Button.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            Button.FlatStyle = FlatStyle.Flat;
            Button.FlatAppearance.BorderSize = 0;
            Button.UseVisualStyleBackColor = true;
            Button.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            Button.Click += new EventHandler(ButtonClick);
            Button.MouseEnter += new EventHandler(ButtonMouseEnter);
            Button.MouseLeave += new EventHandler(ButtonMouseLeave);
        }

        void ButtonClick(object sender, EventArgs e)
        {
            Dialog.SetStorageRoot(this);
        }

        void ButtonMouseEnter(object sender, EventArgs e)
        {
            Button.FlatStyle = FlatStyle.Popup;
        }

        void ButtonMouseLeave(object sender, EventArgs e)
        {
            Button.FlatStyle = FlatStyle.Flat;
        }

    }

    /// <summary>
    /// One entry of the path combo box. Root entries have a null Dir, and directory entries keep
    /// the level they were listed from, which lets navigation find the entry again.
    /// </summary>
    class TreeInfoItem
    {
        public string Name;
        public ZenlavikStorageRoot Root;
        public ZenlavikFileViewDirItem Dir;
        public string ImageKey; //interface icon
        public int Depth;
        public bool _Open;

        public TreeInfoItem(string name, ZenlavikStorageRoot root, ZenlavikFileViewDirItem dir, int depth)
        {
            Name = name;
            Root = root;
            Dir = dir;
            Depth = depth;
            // Sets the icon key through the property, so every new item starts with "Storage" or
            // "DirClosed".
            Open = false;
        }

        /// <summary>
        /// Also chooses the icon key: root entries always show "Storage" whatever the value is, and
        /// directory entries switch between "DirOpen" and "DirClosed".
        /// </summary>
        public bool Open
        {
            get
            {
                return _Open;
            }
            set
            {
                _Open = value;
                if (Dir == null)
                {
                    ImageKey = "Storage";
                    return;
                }
                if (_Open)
                {
                    ImageKey = "DirOpen";
                    return;
                }
                ImageKey = "DirClosed";
            }
        }

        override public String ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// One remembered name in the name box, kept with the root and full storage path it was picked
    /// under; the box displays only Name.
    /// </summary>
    class SelectionItem
    {
        public string Name;
        public ZenlavikStorageRoot Root;
        public string Path;

        public SelectionItem(string name, ZenlavikStorageRoot root, string path)
        {
            Root = root;
            Path = path;
            Name = name;
        }

        override public String ToString()
        {
            return Name;
        }
    }
}
