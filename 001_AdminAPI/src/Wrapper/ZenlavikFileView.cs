/*
 * Shows the contents of one storage directory in a details ListView and lets the user browse,
 * rename, create, delete, upload and download entries. Dirs works as a stack of visited
 * directories: its last item is the current directory, and MakePath builds every storage path from
 * it. Listing and file operations go through zenlavikStorage, and their results come back in
 * StorageStateChanged, matched by the object passed as each call's last argument; a listing for
 * the current directory then redraws the view through ChangeDir. SetStorage has to be called
 * first, because nearly every operation returns early while StorageAddr is null. FileNameBuilder
 * is one buffer shared by the path builders and the message builders, so each result is turned
 * into a string before the next build starts.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CommonUtils;
using ComponentModel = System.ComponentModel;

namespace Wrapper
{

/// <summary>
/// File view class.
/// </summary>
[ComponentModel.Designer(typeof(ZenlavikFileViewDesigner))]
public class ZenlavikFileView:System.Windows.Forms.Control
   {
   /// <summary>
   /// On storage error.
   /// </summary>
   public event EventHandler<ZenlavikFileViewEventArgs> StorageError;

   /// <summary>
   /// On file selected.
   /// </summary>
   public event EventHandler<ZenlavikFileViewEventArgs> SelectedFileChanged;

   /// <summary>
   /// On file validating.
   /// </summary>
   public event EventHandler<ZenlavikFileViewEventArgs> SelectedFileValidating;

   /// <summary>
   /// On file validated
   /// </summary>
   public event EventHandler<ZenlavikFileViewEventArgs> FileValidated;

   /// <summary>
   /// On directory changed.
   /// </summary>
   public event EventHandler<ZenlavikFileViewEventArgs> DirChanged;

   /// <summary>
   /// Directories tree.
   /// </summary>
   public LinkedList<ZenlavikFileViewDirItem> Dirs;


   /// <summary>
   /// Holds one comparer per list view column, at the same index as its column. SelectedColumn
   /// indexes into this array.
   /// </summary>
   private DirListViewComparer[] Columns;

   /// <summary>
   /// Constructor.
   /// </summary>
   public ZenlavikFileView()
      {
      // Has to run first, because it creates listView, the menu items and zenlavikStorage that the
      // lines below use.
      InitializeComponent();

      Controls.Add(listView);
      // The edit box is made a child of listView so that item bounds, which are in list view
      // coordinates, place it directly over the edited row.
      listView.Controls.Add(listViewEditBox);

      RootDirectory=String.Empty;
      FileFilter=String.Empty;
      // A single shared buffer. MakePath and the two message builders clear it and refill it on
      // every call.
      FileNameBuilder=new StringBuilder();
      Dirs=new LinkedList<ZenlavikFileViewDirItem>();

      // Sized from the columns the designer code created, so there are four comparers, at indices
      // 0 to 3.
      Columns=new DirListViewComparer[listView.Columns.Count];
      for (int i=0;i<listView.Columns.Count;i++)
         {
         Columns[i]=new DirListViewComparer(listView,i);
         }
      // SelectedColumn starts at 0, so the first column's comparer starts as the selected one.
      Columns[SelectedColumn].Select();

      // Syncs the menu with the field initializers before any designer property setter runs. Both
      // flags start true.
      toolStripCreateDir.Visible=EnableDirOperations;
      toolStripAdd.Visible=EnableFileAddSaveOperations;
      toolStripSave.Visible=EnableFileAddSaveOperations;
      toolStripAddSaveSeparator.Visible=EnableFileAddSaveOperations;

      toolStripRefresh.Click+=new EventHandler(ContextMenuRefresh);
      toolStripRename.Click+=new EventHandler(ContextMenuRename);
      toolStripRemove.Click+=new EventHandler(ContextMenuRemove);
      toolStripCreateDir.Click+=new EventHandler(ContextMenuCreateDir);
      toolStripAdd.Click+=new EventHandler(ContextMenuAdd);
      toolStripSave.Click+=new EventHandler(ContextMenuSave);

      // Every storage result, error and notification arrives through this one handler.
      zenlavikStorage.StateChanged+=new EventHandler<ZenlavikStorageEventArgs>(StorageStateChanged);
      }

   /// <summary>
   /// Filter showing files.
   /// </summary>
   [ComponentModel.DefaultValue("")]
   [ComponentModel.Description("Filter showing files")]
   [ComponentModel.Browsable(true)]
   public string Filter
      {
      get
         {
         return FileFilter;
         }
      set
         {
         // Passed on as OpenFileDialog.Filter when the Add menu item is used.
         FileFilter = value;
         }
      }

   /// <summary>
   /// Enable all directories operations (entering, leaving creation, renaming, removing)
   /// </summary>
   [ComponentModel.DefaultValue(true)]
   [ComponentModel.Description("Enable all directories operations (entering, leaving creation, renaming, removing)")]
   [ComponentModel.Browsable(true)]
   public bool EnableDirs
      {
      set
         {
         // The property has only a setter. Setting it false also makes EnterDir, LeaveDir,
         // ShowCreateDir and directory removal do nothing, and makes ChangeDir stop adding the
         // ".." row from its next rebuild onward.
         EnableDirOperations = value;
         toolStripCreateDir.Visible = EnableDirOperations;
         Update();
         }
      }

   /// <summary>
   /// Enable add and save file operations
   /// </summary>
   [ComponentModel.DefaultValue(true)]
   [ComponentModel.Description("Enable add and save file operations")]
   [ComponentModel.Browsable(true)]
   public bool EnableFileAddSave
      {
      set
         {
         // Hides or shows the Add and Save items and their separator together.
         EnableFileAddSaveOperations = value;
         toolStripAdd.Visible = EnableFileAddSaveOperations;
         toolStripSave.Visible = EnableFileAddSaveOperations;
         toolStripAddSaveSeparator.Visible = EnableFileAddSaveOperations;
         }
      }

   /// <summary>
   /// Enable rename dele files, create dirs operations
   /// </summary>
   [ComponentModel.DefaultValue(true)]
   [ComponentModel.Description("Enable rename dele files, create dirs operations")]
   [ComponentModel.Browsable(true)]
   public bool EnableEditFiles
      {
      set
         {
         EnableEditFilesOperations = value;
         toolStripRename.Visible = EnableEditFilesOperations;
         toolStripRemove.Visible = EnableEditFilesOperations;
         // This menu item is also toggled by EnableDirs, so whichever of the two properties is set
         // last decides whether it is visible.
         toolStripCreateDir.Visible = EnableEditFilesOperations;
         toolStripEditFilesMenuItem.Visible = EnableEditFilesOperations;
         }
      }

   /// <summary>
   /// Check selected file overwrite
   /// </summary>
   [ComponentModel.DefaultValue(false)]
   [ComponentModel.Description("Check selected file overwrite")]
   [ComponentModel.Browsable(true)]
   public bool CheckOverwrite
      {
      set
         {
         // Copied into the event args by the public ValidateFile. When true, an existing target
         // file brings up a Yes/No prompt.
         CheckFileOverwrite=value;
         }
      }
   /// <summary>
   /// Check selected file existence
   /// </summary>
   [ComponentModel.DefaultValue(false)]
   [ComponentModel.Description("Check selected file existence")]
   [ComponentModel.Browsable(true)]
   public bool CheckExist
      {
      set
         {
         // Copied into the event args by the public ValidateFile. When true, a missing file shows
         // a message and the result is marked invalid.
         CheckFileExist=value;
         }
      }

   /// <summary>
   /// Images.
   /// </summary>
   [ComponentModel.Browsable(false)]
   public ImageList Images
      {
      get
         {
         return imageList;
         }
      }

   /// <summary>
   /// Selected file name.
   /// </summary>
   public ZenlavikFileInfo SelectedFile
      {
      get
         {
         // Returns null when nothing is selected, for the ".." row (whose Info is null), and for
         // directories. With several rows selected, only the first one is looked at.
         if (listView.SelectedItems.Count==0)
            {
            return null;
            }

         ListInfoItem lii=(ListInfoItem)(listView.SelectedItems[0]);
         if (lii.Info==null)
            {
            return null;
            }

         if ((lii.Info.Attributes&FileAttributes.Directory)!=0)
            {
            return null;
            }

         // Non-directory entries are cast to ZenlavikFileInfo. If an entry is not of that type,
         // the cast throws InvalidCastException.
         return (ZenlavikFileInfo)lii.Info;
         }
      }

   #region public methods

   /// <summary>
   /// Set storage and root directory
   /// </summary>
   /// <param name="storage">storage</param>
   /// <param name="rootDirectory">root directory</param>
   public void SetStorage(ZenlavikAddr storage,string rootDirectory)
      {
      // Resets everything before the null check, so passing a null storage just empties the view
      // and closes the storage.
      Dirs.Clear();
      zenlavikStorage.Close();
      listView.Items.Clear();
      RootDirectory=String.Empty;

      StorageAddr=storage;
      if (storage==null)
         {
         return;
         }

      if (rootDirectory!=null)
         {
         RootDirectory=rootDirectory;
         }

      // The root item has a null Path, so MakePath adds no directory segment while it is current.
      ZenlavikFileViewDirItem root=new ZenlavikFileViewDirItem(null);
      Dirs.AddLast(root);

      zenlavikStorage.Open(StorageAddr);
      // The root is both the last item and the AsyncState, so when its listing arrives
      // StorageStateChanged caches it and calls ChangeDir to fill the view.
      zenlavikStorage.List(BuildFullStoragePath(null),Dirs.Last.Value);
      }

   /// <summary>
   /// Close storage
   /// </summary>
   public void Close()
      {
      // Unlike SetStorage, this leaves the rows already in listView as they are.
      StorageAddr=null;
      RootDirectory=String.Empty;
      Dirs.Clear();
      zenlavikStorage.Close();
      }

   /// <summary>
   /// Refresh current directory.
   /// </summary>
   public void RefreshDir()
      {
      if (StorageAddr==null)
         {
         return;
         }

      if (Dirs.Count==0)
         {
         return;
         }

      ZenlavikFileViewDirItem fvdi=Dirs.Last.Value;
      if (fvdi==null)
         {
         return;
         }

      // With a null name, BuildFullStoragePath gives RootDirectory plus the current Path and "/".
      // The view is redrawn only when the listing result arrives.
      zenlavikStorage.List(BuildFullStoragePath(null),fvdi);
      }

   /// <summary>
   /// Enter directory.
   /// </summary>
   /// <param name="info">node</param>
   public void EnterDir(ZenlavikStorageInfo info)
      {
      if (StorageAddr==null)
         {
         return;
         }

      if (Dirs.Count==0)
         {
         return;
         }

      ZenlavikFileViewDirItem lastDir=Dirs.Last.Value;
      if (lastDir==null)
         {
         return;
         }

      if (!EnableDirOperations)
         {
         return;
         }

      // Records which entry was entered on the parent directory item.
      lastDir.SelectedFileInfo=info;

      // The new Path does not include RootDirectory. At the root, entering "docs" gives Path
      // "docs"; entering "img" from there gives "docs/img".
      ZenlavikFileViewDirItem fvdi=new ZenlavikFileViewDirItem(BuildFullPath(info.Name));
      // The new item is pushed before List, so MakePath builds the path of the directory just
      // entered. The view keeps its old rows until that listing arrives.
      Dirs.AddLast(fvdi);

      zenlavikStorage.List(BuildFullStoragePath(null),fvdi);
      }

   /// <summary>
   /// Leave directory
   /// </summary>
   public void LeaveDir()
      {
      // The root item is never removed, so leaving at the top level does nothing.
      if (Dirs.Count<=1)
         {
         return;
         }

      if (!EnableDirOperations)
         {
         return;
         }

      // No new listing is requested here. The caller redraws from the FileInfoList already cached
      // on the parent item.
      Dirs.RemoveLast();

      ZenlavikFileViewDirItem lastDir=Dirs.Last.Value;
      lastDir.SelectedFileInfo=null;
      }

   /// <summary>
   /// Show edit box to rename selected file
   /// </summary>
   public void ShowRename()
      {
      if (StorageAddr==null)
         {
         return;
         }

      if (Dirs.Count==0)
         {
         return;
         }

      // Renaming needs exactly one selected row.
      if (listView.SelectedItems.Count!=1)
         {
         return;
         }

      ListInfoItem lii=(ListInfoItem)(listView.SelectedItems[0]);

      if (lii.Info==null)
         {
         return;
         }

      // The ".." row was excluded above because its Info is null. Directories can be renamed only
      // while directory operations are enabled.
      if ((lii.Info.Attributes&FileAttributes.Directory)!=0 && !EnableDirOperations)
         {
         return;
         }

      ListViewEditBoxBeginEdit(lii);
      // Tells ListViewEditBoxEndEdit to rename the item rather than create a directory.
      TextBoxRename=true;
      }

   /// <summary>
   /// Show edit box to select directory name
   /// </summary>
   public void ShowCreateDir()
      {
      if (StorageAddr==null)
         {
         return;
         }

      if (Dirs.Count==0)
         {
         return;
         }

      ZenlavikFileViewDirItem fvdi=Dirs.Last.Value;
      // A directory cannot be created until the current directory's listing has arrived.
      if (fvdi.FileInfoList==null)
         {
         return;
         }

      if (!EnableDirOperations)
         {
         return;
         }

      listView.SelectedItems.Clear();

      // Adds a placeholder row with no Info, selected so that ListViewEditBoxEndEdit finds it as
      // the single selected item. AddItem gives it the "DirLeave" image and empty columns.
      ListInfoItem lii=new ListInfoItem();
      lii.Selected=true;
      AddItem(lii);

      ListViewEditBoxBeginEdit(lii);
      TextBoxRename=false;
      }
   /// <summary>
   /// Build full valid windows path.
   /// </summary>
   /// <param name="name">file information.</param>
   /// <returns>File name.</returns>
   public string BuildFullPath(string name)
      {
      // Gives a path without storage name or root. With Path "a/b" and name "x" the result is
      // "a/b/x"; at the root it is just "x".
      MakePath(name,false,false);
      return FileNameBuilder.ToString();
      }

   /// <summary>
   /// Validate file.
   /// </summary>
   /// <param name="path">local or network path</param>
   public void ValidateFile(string path)
      {
      // Uses the current CheckOverwrite and CheckExist settings. Internal stays false, so the
      // outcome is reported through FileValidated.
      ZenlavikFileViewEventArgs e=new ZenlavikFileViewEventArgs(StorageAddr);
      e.CheckOverwrite=CheckFileOverwrite;
      e.CheckExist=CheckFileExist;
      ValidateFile(e,path);
      }

   /// <summary>
   /// Build full valid storage path.
   /// </summary>
   /// <returns>File name.</returns>
   public string BuildFullStoragePath(string name)
      {
      // RootDirectory is appended exactly as given, with no separator added. With RootDirectory
      // "data/", Path "a" and name "x.txt" the result is "data/a/x.txt".
      MakePath(name,false,true);
      return FileNameBuilder.ToString();
      }

   /// <summary>
   /// Build full valid path with storage name prefix.
   /// </summary>
   /// <param name="info">file information.</param>
   /// <returns>File name.</returns>
   public string BuildFullName(string name)
      {
      // Same as BuildFullStoragePath, but prefixed with the storage name and ":/".
      MakePath(name,true,true);
      return FileNameBuilder.ToString();
      }

   #endregion

   #region private builder methods

   /// <summary>
   /// Make path to current dir. without root directory.
   /// Use AsyncBusy lock.
   /// </summary>
   /// <param name="name">File name</param>
   /// <param name="withStorageName">Stotage name should be include into path.</param>
   private void MakePath(string name,bool withStorageName,bool withStorageRoot)
      {
      // Clears the shared buffer, which overwrites whatever an earlier build left in it.
      FileNameBuilder.Length=0;

      // Both storage parts are left out while no storage is set.
      if (StorageAddr!=null)
         {
         if (withStorageName)
            {
            FileNameBuilder.Append(StorageAddr.Name);
            FileNameBuilder.Append(":/");
            }

         if (withStorageRoot)
            {
            FileNameBuilder.Append(RootDirectory);
            }
         }

      if (Dirs.Count!=0)
         {
         ZenlavikFileViewDirItem curDir=Dirs.Last.Value;
         // Skipped at the root, whose Path is null.
         if (curDir!=null && curDir.Path!=null)
            {
            FileNameBuilder.Append(curDir.Path);
            FileNameBuilder.Append('/');
            }
         }

      if (name!=null)
         {
         FileNameBuilder.Append(name);
         }
      }

   #endregion

   #region private validation methods

   /// <summary>
   /// Accepts either a full "name:/path/file" form or a name relative to the current directory. It
   /// then asks the storage for the file's info, and the answer is handled in the GetInfo case of
   /// StorageStateChanged.
   /// </summary>
   private void ValidateFile(ZenlavikFileViewEventArgs args,string path)
      {
      // Without a storage, it shows the does-not-exist message and stops. No event is raised in
      // this case.
      if (StorageAddr==null)
         {
         ShowFileDoesnotExist(null,path);
         return;
         }

      // name:/path/file

      // name - storage name
      if (path.StartsWith(StorageAddr.Name))
         {
         path=path.Remove(0,StorageAddr.Name.Length); // :/path/file

         // :/ - begin full path
         if (path.StartsWith(":/"))
            {
            path=path.Remove(0,":/".Length); // path/file

            // path - in directories list
            if (Dirs.Count!=0)
               {
               ZenlavikFileViewDirItem curDir=Dirs.Last.Value;
               if (curDir!=null && curDir.Path!=null)
                  {
                  // If the path already begins with the current directory, that prefix is stripped
                  // and the rest is rebuilt from it. For example, with Path "a/b" and input
                  // "a/b/x.txt", the result is RootDirectory + "a/b/" + "x.txt".
                  if (!path.StartsWith(curDir.Path+"/"))
                     {
                     path=BuildFullStoragePath(path);
                     }
                  else
                     {
                     path=path.Remove(0,curDir.Path.Length+1); // file
                     path=BuildFullStoragePath(path);
                     }
                  }
               }
            }
         else
            {
            path=BuildFullStoragePath(path);
            }
         }
      else
         {
         // Anything not starting with the storage name is taken as relative to the current
         // directory. With RootDirectory "r/", Path "a" and input "x.txt", it becomes "r/a/x.txt".
         path=BuildFullStoragePath(path);
         }

      // path - check to valid
      FileInfo fi;
      try
         {
         // FileInfo is used only to check the path's form and to take its last segment. It does
         // not touch the storage.
         string pathCheck=path.Replace(':','.'); // ':' char forbidden in FileInfo()
         fi=new FileInfo(pathCheck);
         }
      catch
         {
         // A path that FileInfo rejects ends validation here with the does-not-exist message, and
         // no event is raised.
         ShowFileDoesnotExist(StorageAddr,path);
         return;
         }

      // The args object is passed as AsyncState so that the GetInfo result can find it again,
      // together with FileName and SafeFileName.
      zenlavikStorage.Open(StorageAddr);
      args.FileName=path;
      // Takes the last path segment, for example "x.txt" from "r/a/x.txt".
      args.SafeFileName=fi.Name;
      zenlavikStorage.GetInfo(path,args);
      }

   public DialogResult ShowFileDoesnotExist(ZenlavikAddr addr,string path)
      {
      // Builds the message as a localized prefix, then the optional "name:/" and path, then a
      // localized suffix. It shows this with a single OK button.
      FileNameBuilder.Length=0;
      FileNameBuilder.Append(National.GetText("ZENLAVIK_FILE"));
      if (addr!=null)
         {
         FileNameBuilder.Append(addr.Name);
         FileNameBuilder.Append(":/");
         }
      if (path!=null)
         {
         FileNameBuilder.Append(path);
         }
      FileNameBuilder.Append(National.GetText("ZENLAVIK_FILE_DOESNOT_EXIST"));

      return MessageBox.Show(FileNameBuilder.ToString(),National.GetText("ZENLAVIK_FILE_OPEN"),MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
      }

   public DialogResult ShowFileAlreadyExist(ZenlavikAddr addr,string path)
      {
      // Builds the message the same way as ShowFileDoesnotExist, but asks Yes/No. The GetInfo
      // handler treats any answer other than Yes as a refusal.
      FileNameBuilder.Length=0;
      FileNameBuilder.Append(National.GetText("ZENLAVIK_FILE"));
      if (addr!=null)
         {
         FileNameBuilder.Append(addr.Name);
         FileNameBuilder.Append(":/");
         }
      if (path!=null)
         {
         FileNameBuilder.Append(path);
         }
      FileNameBuilder.Append(National.GetText("ZENLAVIK_FILE_ALREADY_EXIST"));

      return MessageBox.Show(FileNameBuilder.ToString(),National.GetText("ZENLAVIK_FILE_SAVE"),MessageBoxButtons.YesNo,MessageBoxIcon.Exclamation);
      }

   #endregion

   #region private device events methods

   private void StorageStateChanged(object sender,ZenlavikStorageEventArgs args)
      {
      switch(args.State)
         {
         case ZenlavikStorageState.Result:
            switch(args.Result.Operation)
               {
               case ZenlavikStorageOperation.List:
                  {
                  // The AsyncState identifies which directory item the listing belongs to.
                  // Listings without such an item are ignored.
                  if (!(args.Result.AsyncState is ZenlavikFileViewDirItem))
                     {
                     break;
                     }

                  ZenlavikFileViewDirItem fvdi=(ZenlavikFileViewDirItem)args.Result.AsyncState;
                  // The list is cached on its item even if the user has moved on, so that going
                  // back up can redraw from it.
                  fvdi.SaveList(args.Result.ZenlavikStorageInfoList);

                  if (Dirs.Count==0)
                     {
                     break;
                     }

                  // Only a listing for the current directory redraws the view, so a late result
                  // for a directory already left does not replace what is shown.
                  if (!Dirs.Last.Value.Equals(fvdi))
                     {
                     break;
                     }
                  ChangeDir();
                  break;
                  }
               case ZenlavikStorageOperation.CreateDir:
                  {
                  // Create, delete and rename only report failures here. The List call issued
                  // right after each of these operations refreshes the view.
                  if (!args.Result.IsOpSuccesful())
                     {
                     MessageBox.Show(National.GetText("ZENLAVIK_FILE_VIEW_CREATE_DIR_ERROR"),String.Empty,MessageBoxButtons.OK,MessageBoxIcon.Error);
                     }

                  break;
                  }
               case ZenlavikStorageOperation.RecursiveDeleteDir:
                  {
                  if (!args.Result.IsOpSuccesful())
                     {
                     MessageBox.Show(National.GetText("ZENLAVIK_FILE_VIEW_DELETE_DIR_ERROR"),String.Empty,MessageBoxButtons.OK,MessageBoxIcon.Error);
                     }

                  break;
                  }
               case ZenlavikStorageOperation.DeleteFile:
                  {
                  if (!args.Result.IsOpSuccesful())
                     {
                     MessageBox.Show(National.GetText("ZENLAVIK_FILE_VIEW_DELETE_FILE_ERROR"),String.Empty,MessageBoxButtons.OK,MessageBoxIcon.Error);
                     }

                  break;
                  }
               case ZenlavikStorageOperation.Rename:
                  {
                  if (!args.Result.IsOpSuccesful())
                     {
                     MessageBox.Show(National.GetText("ZENLAVIK_FILE_VIEW_RENAME_ERROR"),String.Empty,MessageBoxButtons.OK,MessageBoxIcon.Error);
                     }

                  break;
                  }
               // A successful GetInfo means the file exists on the storage.
               case ZenlavikStorageOperation.GetInfo:
                  {
                  if (!(args.Result.AsyncState is ZenlavikFileViewEventArgs))
                     {
                     break;
                     }

                  ZenlavikFileViewEventArgs e=(ZenlavikFileViewEventArgs)args.Result.AsyncState;
                  // Starts valid, and each enabled check can then clear the flag.
                  e.Valid=true;
                  if (e.CheckOverwrite)
                     {
                     // Overwrite check: an existing file brings up the Yes/No prompt. For a new
                     // file GetInfo fails, so Valid stays true.
                     if (args.Result.IsOpSuccesful())
                        {
                        if (ShowFileAlreadyExist(e.StorageAddr,e.FileName)!=DialogResult.Yes)
                           {
                           e.Valid=false;
                           }
                        }
                     }

                  if (e.CheckExist)
                     {
                     // Existence check: a missing file shows a message and is marked invalid.
                     if (!args.Result.IsOpSuccesful())
                        {
                        ShowFileDoesnotExist(e.StorageAddr,e.FileName);
                        e.Valid=false;
                        }
                     }

                  // Internal is set only by the Add and Save menu handlers. Those requests are
                  // completed here and never raise FileValidated.
                  if (e.Internal)
                     {
                     if (e.Valid)
                        {
						// CheckOverwrite marks an Add: the chosen local file is uploaded, and the
						// directory is then relisted so the new file appears.
						if (e.CheckOverwrite)
							{
							ZenlavikFileProgressDialog cfpd=new ZenlavikFileProgressDialog();
							cfpd.ShowUploadFileDialog(e.LocalFileName,e.StorageAddr,e.FileName);
							RefreshDir();
							}

						// CheckExist marks a Save: the selected storage file is downloaded.
						if (e.CheckExist)
							{
							ZenlavikFileProgressDialog cfpd=new ZenlavikFileProgressDialog();
                        cfpd.ShowDownloadFileDialog(e.StorageAddr,e.FileName,e.SafeFileName,"");
							}
                        }
                     }
                  else if (FileValidated!=null)
                     {
                     // Requests from the public ValidateFile get the event whether Valid ended
                     // true or false.
                     FileValidated(this,e);
                     }
                  break;
                  }
               }
            break;
         case ZenlavikStorageState.Error:
            {
            // Errors are passed on only when a handler is attached and the storage supplies an
            // address. No message box is shown.
            if (StorageError!=null && args.Addr!=null)
               {
               StorageError(this,new ZenlavikFileViewEventArgs(args.Addr));
               }
            break;
            }
         case ZenlavikStorageState.Notify:
            {
            // A notification from the storage triggers a new listing of the current directory.
            RefreshDir();
            break;
            }
         }
      }

   /// <summary>
   /// refresh list view content.
   /// </summary>
   public void ChangeDir()
      {
      // Rebuilds the rows from the cached listing without asking the storage. BeginUpdate and
      // EndUpdate keep the view from repainting row by row.
      listView.BeginUpdate();
      listView.Items.Clear();

      if (EnableDirOperations)
         {
         // The ".." row has null Info, which EnterItem treats as going up one level.
         ListInfoItem lii=new ListInfoItem("..");
         AddItem(lii);
         }

      if (Dirs.Count!=0)
         {
         ZenlavikFileViewDirItem fvdi=Dirs.Last.Value;
         if (fvdi!=null && fvdi.FileInfoList!=null)
            {
            foreach (ZenlavikStorageInfo fi in fvdi.FileInfoList)
               {
               ListInfoItem lii=new ListInfoItem(fi);
               AddItem(lii);
               }
            }
         }

      listView.EndUpdate();

      // Raised after every rebuild, both after going up and after a listing for the current
      // directory arrives.
      if (DirChanged!=null)
         {
         DirChanged(this,new ZenlavikFileViewEventArgs(StorageAddr));
         }
      }

   /// <summary>
   /// Adds three subitems after the name, to match the Size, LastWriteTime and Attributes columns.
   /// </summary>
   private void AddItem(ListInfoItem listInfoItem)
      {
      if (listInfoItem.Info==null)
         {
         // Used both for the ".." row and for the placeholder row of a new directory.
         listInfoItem.SubItems.Add(String.Empty);
         listInfoItem.SubItems.Add(String.Empty);
         listInfoItem.SubItems.Add(String.Empty);
         listInfoItem.ImageKey="DirLeave";
         }
      else
         {
         if ((listInfoItem.Info.Attributes&FileAttributes.Directory)!=0)
            {
            // Directories leave the Size column empty.
            listInfoItem.SubItems.Add(String.Empty);
            listInfoItem.ImageKey="DirClosed";
            }
         else
            {
            long size=listInfoItem.Info.Size;
            listInfoItem.SubItems.Add(size.ToString());
            listInfoItem.ImageKey="FileUnknown";
            }
         // The stored UTC time is converted to local time for display.
         listInfoItem.SubItems.Add(listInfoItem.Info.LastWriteTimeUtc.ToLocalTime().ToString());
         listInfoItem.SubItems.Add(listInfoItem.Info.Attributes.ToString());
         }

      listView.Items.Add(listInfoItem);
      }

   #endregion

   #region private gui events methods

   private void EnterItem()
      {
      if (StorageAddr==null)
         {
         return;
         }

      if (listView.SelectedItems.Count!=1)
         {
         return;
         }

      ListInfoItem lii=(ListInfoItem)(listView.SelectedItems[0]);
      // Going up redraws at once from the parent's cached listing.
      if (lii.Info==null)
         {
         LeaveDir();
         ChangeDir();
         return;
         }

      if ((lii.Info.Attributes&FileAttributes.Directory)!=0)
         {
         // The view changes only when the new directory's listing arrives.
         EnterDir(lii.Info);
         return;
         }

      // Choosing a file only raises SelectedFileValidating. Nothing else happens here.
      if (SelectedFileValidating!=null)
         {
         SelectedFileValidating(this,new ZenlavikFileViewEventArgs(StorageAddr,lii.Info));
         }
      }

   private void ListViewMouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
      {
      EnterItem();
      }

   private void ListViewKeyDown(object sender,KeyEventArgs e)
      {
      // Only the Enter key activates the selected row.
      if (e.KeyCode!=Keys.Enter)
         {
         return;
         }

      EnterItem();
      }


   private void ListViewColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
      {
      // Column clicks are ignored until a storage has been set.
      if (Dirs.Count==0)
         {
         return;
         }
      // Clicking the current column calls ChangeOrder on its comparer. Clicking another column
      // moves the selection to that column's comparer.
      if (SelectedColumn==e.Column)
         {
         Columns[SelectedColumn].ChangeOrder();
         }
      else
         {
         Columns[SelectedColumn].Deselect();
         SelectedColumn=e.Column;
         Columns[SelectedColumn].Select();
         }
      }

   private void ListViewSelectedIndexChanged(object sender, System.EventArgs e)
      {
      // Only file rows raise the event. Directories, the ".." row and clearing the selection do
      // not.
      ZenlavikFileInfo fileInfo=SelectedFile;
      if (fileInfo==null)
         {
         return;
         }

      if (SelectedFileChanged!=null)
         {
         SelectedFileChanged(this,new ZenlavikFileViewEventArgs(StorageAddr,fileInfo));
         }
      }

   private void ListViewEditBoxBeginEdit(ListInfoItem listInfoItem)
      {
      // Lock keeps a second edit from starting while the box is already open. It is cleared in
      // ListViewEditBoxEndEdit or on Escape.
      if (Lock)
         {
         return;
         }

      Lock=true;

      // The box covers the row's icon and text. These bounds are in listView coordinates, which
      // suits the box since it is a child of listView.
      Rectangle rect = listInfoItem.GetBounds(ItemBoundsPortion.ItemOnly);

      listViewEditBox.Text=listInfoItem.Text;
      listViewEditBox.Bounds=rect;
      listViewEditBox.Visible=true;
      // Giving the box focus means its Leave event fires when focus moves away, and that commits
      // the text.
      listViewEditBox.Select();
      }

   private void ListViewEditBoxEndEdit()
      {
      // Lock is cleared first, so the Leave event that hiding the focused box can raise returns at
      // this check instead of committing a second time.
      if (!Lock)
         {
         return;
         }

      Lock = false;
      // The box is hidden before the checks below, so it closes even when nothing is committed.
      listViewEditBox.Visible=false;
      if (StorageAddr==null)
         {
         return;
         }

      if (Dirs.Count==0)
         {
         return;
         }

      // Relies on the selection still being the edited row: the renamed item, or the placeholder
      // selected in ShowCreateDir.
      if (listView.SelectedItems.Count!=1)
         {
         return;
         }

      ListInfoItem listInfoItem=(ListInfoItem)(listView.SelectedItems[0]);
      // Enter or leaving the box commits the text; Escape cancels in ListViewEditBoxKeyDown.
      if (TextBoxRename)
         {
         // The comparison is exact and case-sensitive, and it covers every row, the edited one and
         // ".." included. Answering No ends the edit with nothing changed.
         foreach (ListInfoItem li in listView.Items)
            {
            if (li.Text.Equals(listViewEditBox.Text))
               {
               if (MessageBox.Show(National.GetText("ZENLAVIK_FILE_VIEW_RENAME_CHECK"),
                  String.Empty,MessageBoxButtons.YesNo,MessageBoxIcon.Question)!=DialogResult.Yes)
                  {
                  return;
                  }

               break;
               }
            }

         // The old and new names are both built in the current directory. The List call that
         // follows refreshes the rows.
         zenlavikStorage.Rename(BuildFullStoragePath(listInfoItem.Text),BuildFullStoragePath(listViewEditBox.Text),listInfoItem);
         zenlavikStorage.List(BuildFullStoragePath(null),Dirs.Last.Value);
         }
      else
         {
         // The placeholder is removed before the directory is created. The relist that follows
         // adds the real directory.
         listInfoItem.Remove();
         zenlavikStorage.CreateDirectory(BuildFullStoragePath(listViewEditBox.Text),listInfoItem);
         zenlavikStorage.List(BuildFullStoragePath(null),Dirs.Last.Value);
         }
      }


   private void ListViewEditBoxKeyDown(object sender, KeyEventArgs e)
      {
      if (e.KeyCode==Keys.Enter)
         {
         // Marking the key handled keeps the Enter press from going any further.
         ListViewEditBoxEndEdit();
         e.Handled=true;
         }
      else if (e.KeyCode==Keys.Escape)
         {
         // Escape drops the edit; a new folder's placeholder goes with the relist.
         if (Lock)
            {
            Lock=false;
            listViewEditBox.Visible=false;
            if (!TextBoxRename)
               {
               RefreshDir();
               }
            }
         e.Handled=true;
         }
      }

   private void ListViewEditBoxLeave(object sender, System.EventArgs e)
      {
      // Moving focus out of the box commits the text, just as Enter does.
      ListViewEditBoxEndEdit();
      }

   private void ContextMenuRefresh(object sender,EventArgs e)
      {
      RefreshDir();
      }
   private void ContextMenuRename(object sender,EventArgs e)
      {
      ShowRename();
      }
	private void ContextMenuCreateDir(object sender,EventArgs e)
		{
		ShowCreateDir();
		}
   private void ContextMenuRemove(object sender,EventArgs e)
      {
      if (StorageAddr==null)
         {
         return;
         }

      if (Dirs.Count==0)
         {
         return;
         }

      // The confirmation is asked once per removal, at the first directory found. That answer then
      // applies to every selected directory.
      bool checkOnce=false;
      bool removeDirs=false;

      for (int i=0;i<listView.SelectedItems.Count;i++)
         {
         ListInfoItem listInfoItem=(ListInfoItem)(listView.SelectedItems[i]);

         if (listInfoItem.Info==null)
            {
            // The ".." row is never removed.
            continue;
            }

         if ((listInfoItem.Info.Attributes&FileAttributes.Directory)!=0)
            {
            if (!EnableDirOperations)
               {
               continue;
               }

            if (!checkOnce)
               {
               if (MessageBox.Show(National.GetText("ZENLAVIK_FILE_VIEW_DELETE_DIR_CHECK"),
                  String.Empty,MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes)
                  {
                  removeDirs=true;
                  }
               checkOnce=true;
               }

            if (removeDirs)
               {
               // Each deletion is followed by its own relist, so removing three items sends three
               // List requests.
               zenlavikStorage.RecursiveDeleteDirectory(BuildFullStoragePath(listInfoItem.Text),listInfoItem);
               zenlavikStorage.List(BuildFullStoragePath(null),Dirs.Last.Value);
               }
            }
         else
            {
            // Files are deleted without confirmation.
            zenlavikStorage.DeleteFile(BuildFullStoragePath(listInfoItem.Text),listInfoItem);
            zenlavikStorage.List(BuildFullStoragePath(null),Dirs.Last.Value);
            }
         }
      }
   private void ContextMenuAdd(object sender,EventArgs e)
      {
      OpenFileDialog ofd=new OpenFileDialog();
      ofd.Filter=FileFilter;
      DialogResult res=ofd.ShowDialog();
      if (res!=DialogResult.OK)
         {
         return;
         }

      // Internal together with CheckOverwrite makes StorageStateChanged ask before replacing an
      // existing file, and then upload the local file into the current directory under its own
      // name.
      ZenlavikFileViewEventArgs args=new ZenlavikFileViewEventArgs(StorageAddr);
      args.Internal=true;
      args.CheckOverwrite=true;
      args.LocalFileName=ofd.FileName;
      ValidateFile(args,ofd.SafeFileName);
      }
   private void ContextMenuSave(object sender,EventArgs e)
      {
      ZenlavikFileInfo fileInfo=SelectedFile;
      if (fileInfo==null)
         {
         return;
         }
      
      // Internal together with CheckExist makes StorageStateChanged show the download dialog once
      // the file's info is found. FullName goes through the same parsing in ValidateFile as typed
      // input.
      ZenlavikFileViewEventArgs args=new ZenlavikFileViewEventArgs(StorageAddr);
      args.Internal=true;
      args.CheckExist=true;
      ValidateFile(args,fileInfo.FullName);
      }

   #endregion

   /// <summary>
   /// Dispose all.
   /// </summary>
   protected override void Dispose( bool disposing )
      {
      // components is the container passed to imageList, the context menu and zenlavikStorage in
      // InitializeComponent.
      if (disposing && components != null)
         {
         components.Dispose();
         }
      base.Dispose( disposing );
      }

   #region private gui fields

   #region gui public fields

   private System.Windows.Forms.ImageList imageList;
   /// <summary>
   /// Public, so a host can reach the list view directly.
   /// </summary>
   public System.Windows.Forms.ListView listView;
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

   #endregion

   /// <summary>
   /// Does the actual storage work. Its StateChanged event is wired up in the constructor.
   /// </summary>
   private ZenlavikStorage zenlavikStorage;
   /// <summary>
   /// Null means no storage is set. Most operations return early while it is null.
   /// </summary>
   private ZenlavikAddr StorageAddr;
   /// <summary>
   /// Prefix appended as given in front of every storage path that BuildFullStoragePath and
   /// BuildFullName build.
   /// </summary>
   private string RootDirectory;

   private StringBuilder FileNameBuilder;
   private string FileFilter;
   /// <summary>
   /// Index into Columns of the currently selected column.
   /// </summary>
   private int SelectedColumn;
   /// <summary>
   /// True while the edit box is renaming an item, false while it is naming a new directory.
   /// </summary>
   private bool TextBoxRename;
   /// <summary>
   /// True while the edit box is open. It blocks a second edit from starting and keeps the same
   /// edit from being committed twice.
   /// </summary>
   private bool Lock;
   private bool EnableDirOperations=true;
   private bool EnableEditFilesOperations;
   private bool EnableFileAddSaveOperations=true;
   private bool CheckFileOverwrite;
   private bool CheckFileExist;

   #region component designer generated code

   /// <summary>
   /// Required designer variable.
   /// </summary>
   private System.ComponentModel.IContainer components;

   /// <summary>
   /// Initialize gui components.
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
      this.zenlavikStorage = new Wrapper.ZenlavikStorage(this.components);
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
      this.listView.LargeImageList = this.imageList;
      this.listView.Location = new System.Drawing.Point(121, 39);
      this.listView.Name = "listView";
      this.listView.Size = new System.Drawing.Size(449, 296);
      this.listView.SmallImageList = this.imageList;
      this.listView.TabIndex = 11;
      this.listView.UseCompatibleStateImageBehavior = false;
      this.listView.View = System.Windows.Forms.View.Details;
      this.listView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ListViewMouseDoubleClick);
      this.listView.SelectedIndexChanged += new System.EventHandler(this.ListViewSelectedIndexChanged);
      this.listView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ListViewColumnClick);
      this.listView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ListViewKeyDown);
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
      this.listViewContextMenu.Size = new System.Drawing.Size(180, 148);
      // 
      // toolStripRefresh
      // 
      this.toolStripRefresh.Name = "toolStripRefresh";
      this.toolStripRefresh.Size = new System.Drawing.Size(179, 22);
      this.toolStripRefresh.Tag = "ZENLAVIK_FILE_VIEW_REFRESH";
      this.toolStripRefresh.Text = "Refresh";
      // 
      // toolStripEditFilesMenuItem
      // 
      this.toolStripEditFilesMenuItem.Name = "toolStripEditFilesMenuItem";
      this.toolStripEditFilesMenuItem.Size = new System.Drawing.Size(176, 6);
      // 
      // toolStripRemove
      // 
      this.toolStripRemove.Name = "toolStripRemove";
      this.toolStripRemove.Size = new System.Drawing.Size(179, 22);
      this.toolStripRemove.Tag = "COMMON_REMOVE";
      this.toolStripRemove.Text = "Remove";
      // 
      // toolStripRename
      // 
      this.toolStripRename.Name = "toolStripRename";
      this.toolStripRename.Size = new System.Drawing.Size(179, 22);
      this.toolStripRename.Tag = "COMMON_RENAME";
      this.toolStripRename.Text = "Rename";
      // 
      // toolStripCreateDir
      // 
      this.toolStripCreateDir.Name = "toolStripCreateDir";
      this.toolStripCreateDir.Size = new System.Drawing.Size(179, 22);
      this.toolStripCreateDir.Tag = "ZENLAVIK_FILE_VIEW_CREATE_DIR";
      this.toolStripCreateDir.Text = "toolStripMenuItem1";
      // 
      // toolStripAddSaveSeparator
      // 
      this.toolStripAddSaveSeparator.Name = "toolStripAddSaveSeparator";
      this.toolStripAddSaveSeparator.Size = new System.Drawing.Size(176, 6);
      // 
      // toolStripAdd
      // 
      this.toolStripAdd.Name = "toolStripAdd";
      this.toolStripAdd.Size = new System.Drawing.Size(179, 22);
      this.toolStripAdd.Tag = "ZENLAVIK_FILE_VIEW_ADD";
      this.toolStripAdd.Text = "toolStripMenuItem1";
      // 
      // toolStripSave
      // 
      this.toolStripSave.Name = "toolStripSave";
      this.toolStripSave.Size = new System.Drawing.Size(179, 22);
      this.toolStripSave.Tag = "ZENLAVIK_FILE_VIEW_SAVE";
      this.toolStripSave.Text = "toolStripMenuItem1";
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
      this.listViewContextMenu.ResumeLayout(false);
      this.ResumeLayout(false);

      }
   #endregion

   #endregion
   }
}
