using System.Data;
using System.IO;
using System.Windows.Forms;
using BraviLor;
using CommonUtils;
using AdminAPI;
using AdminAPI.Zenlavik;
using Wrapper;

namespace BraviLor
{
    /// <summary>
    /// Assign method to view wave/screen files from PBX Storage to FileView.
    /// </summary>
    public class NsZenlavikAssignFileView : DbAssignCommon
    {
        //-------------------------------------- ATTRIBUTES 

        // File browser
        public ZenlavikFileView m_ZenlavikFileView;
        // Number of parameter of input data
        private int m_LogStorage;
        /// <summary>
        /// -1 marks that this parameter isn't configured; the single storage constructor leaves
        /// both unset.
        /// </summary>
        private int m_Map;
        private int m_PhyStorage;

        //-------------------------------------- CONSTRUCTOR AND DESTRUCTOR 

        /// <summary>
        /// Assigns the file view to a logical storage.
        /// </summary>
        public NsZenlavikAssignFileView(DbBasicView view, ZenlavikFileView fileView, int logStorage)
            : base(view)
        {
            m_ZenlavikFileView = fileView;
            m_ZenlavikFileView.FileAdd += OnFileAdd;
            m_ZenlavikFileView.FileSave += OnFileSave;

            // The file view joins this assign object's controls so it is refreshed with the view.
            AddControl(fileView);

            // Wav file storage
            m_LogStorage = AddPar(
                logStorage, false,
                new DbAssignColumn("Service", typeof(string))
                );
            m_PhyStorage = -1;
            m_Map = -1;
        }

        public NsZenlavikAssignFileView(DbBasicView view, ZenlavikFileView fileView, int logStorage, int phyStorage, int map)
            : base(view)
        {
            m_ZenlavikFileView = fileView;
            m_ZenlavikFileView.FileAdd += OnFileAdd;
            m_ZenlavikFileView.FileSave += OnFileSave;
            // Only the screen-file setup browses directories; the audio-only constructor leaves
            // EnableDirs as it was.
            m_ZenlavikFileView.EnableDirs = true;

            AddControl(fileView);

            // Wav file storage
            m_LogStorage = AddPar(
                logStorage, false,
                new DbAssignColumn("Service", typeof(string))
                );

            // Ini file storage
            m_PhyStorage = AddPar(
                phyStorage, true,
                new DbAssignColumn("Name", typeof(string)),
                new DbAssignColumn("Key_Type", typeof(string)),
                new DbAssignColumn("Id", typeof(decimal)),
                new DbAssignColumn("Key_Location", typeof(decimal))
                );

            // Map for screen
            m_Map = AddPar(
                map, true,
                new DbAssignColumn("Path", typeof(string))
                );
        }

        //-------------------------------------- ABSTRACT METHOD

        public override void SetData(SetDataEvent e)
        {
            // Storage for screen file
            if (m_PhyStorage != -1 && m_Map != -1)
            {
                // Physical storage and map take priority; if either has no rows, the audio storage
                // below is used instead.
                DataView phy = GetPar(m_PhyStorage);
                DataView map = GetPar(m_Map);
                if (phy != null && map != null && phy.Count != 0 && map.Count != 0)
                {
                    // Only the first row of each parameter is used; Key_Location must hold a
                    // decimal and Name a string or the casts throw.
                    ZenlavikStorageAddr addr = new ZenlavikStorageAddr((string)phy[0]["Name"], (decimal)phy[0]["Key_Location"]);
                    m_ZenlavikFileView.SetStorage(addr, map[0]["Path"] as string);

                    // Enable/disable buttons
                    m_ZenlavikFileView.EnableEdit = false;
                    // Screen storage is read-only in this view, so adding, saving and editing are
                    // all turned off.
                    m_ZenlavikFileView.EnableFileAdd = false;
                    m_ZenlavikFileView.EnableFileSave = false;
                    // Returning here keeps the audio settings below from overriding the screen
                    // storage.
                    return;
                }
            }

            // Storage for audio files
            DataView log = GetPar(m_LogStorage);
            // With no service row the view keeps its previous storage and button states.
            if (log != null && log.Count != 0)
            {
                // Get service name
                ZenlavikStorageAddr addr = new ZenlavikStorageAddr((string)log[0]["Service"]);

                // Set storage
                m_ZenlavikFileView.SetStorage(addr, string.Empty);

                // Enable/disable buttons
                m_ZenlavikFileView.EnableEdit = true;
                // Audio storage allows editing, uploads and downloads.
                m_ZenlavikFileView.EnableFileAdd = true;
                m_ZenlavikFileView.EnableFileSave = true;
            }
        }
        
        //-------------------------------------- EVENT HANDLERS 

        /// <summary>
        /// Event handler called after new file location has been obtained. 
        /// Start upload.
        /// </summary>
        private void OnFileAdd(object sender, ZenlavikFileViewEventArgs args)
        {
            // Get storage configuration 
            DataView log = GetPar(m_LogStorage);
            // Without a service row there is no storage, so no dialog is shown.
            if (log == null || log.Count == 0)
                return;

            // Get service name
            string serviceName = (string)log[0]["Service"];

            // Create progress dialog
            ZenlavikFileProgressDialog progressDialog;
            // These four services hold voice files and get the wave-specific progress dialog; all
            // others use the generic one.
            if (serviceName == "PROGRESS" || serviceName == "VOICEREC" ||
                serviceName == "VOICEMAIL" || serviceName == "LOCALES")
                progressDialog = new ZenlavikWaveFileProgressDialog();
            else
                progressDialog = new ZenlavikFileProgressDialog();

            // Configure progress dialog
            progressDialog.RemoteStorage = args.StorageAddr;
            // Several local files may be picked, and each local name is appended to this remote
            // path.
            progressDialog.RemoteFileName = args.FullName;
            progressDialog.AddLocalNameToRemotePath = true;
            progressDialog.Multiselect = true;

            // Show dialog
            progressDialog.ShowUploadFileDialog();
        }

        /// <summary>
        /// Event handler called after new file location has been obtained. 
        /// Start download.
        /// </summary>
        private void OnFileSave(object sender, ZenlavikFileViewEventArgs args)
        {
            // Get storage configuration 
            DataView log = GetPar(m_LogStorage);
            // Same guard as for upload: nothing happens when no service row exists.
            if (log == null || log.Count == 0)
                return;

            // Get service name
            string serviceName = (string)log[0]["Service"];

            // Create progress dialog
            ZenlavikFileProgressDialog progressDialog;
            // This service list must stay the same as in OnFileAdd so uploads and downloads use
            // matching dialogs.
            if (serviceName == "PROGRESS" || serviceName == "VOICEREC" ||
                serviceName == "VOICEMAIL" || serviceName == "LOCALES")
                progressDialog = new ZenlavikWaveFileProgressDialog();
            else
                progressDialog = new ZenlavikFileProgressDialog();

            // Configure progress dialog
            progressDialog.RemoteStorage = args.StorageAddr;
            // Download targets one remote file, so neither multiselect nor name appending is set.
            progressDialog.RemoteFileName = args.FullName;

            // Show dialog
            progressDialog.ShowDownloadFileDialog();
        }

    }
}
