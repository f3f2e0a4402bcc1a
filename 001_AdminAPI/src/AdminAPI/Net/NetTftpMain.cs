using System.ComponentModel;
using System.Windows.Forms;

using AdminAPI.Zenlavik;

using Wrapper;

namespace AdminAPI.Net
{
    /// <summary>
    /// Main form for TFTP File managment, has only an zenlavik filemanagment embeded
    /// </summary>
    public class NetTftpMain : DbBasicView
    {
        /// <summary>
        /// Assign's the file managment to this view
        /// </summary>
        private ZenlavikAssignFileView m_ZenlavikFileViewAssign;
        private int m_Storages;

        private IContainer components = null;
        private Wrapper.ZenlavikFileView zenlavikFileView1;

        /// <summary>
        /// Konstruktor, der View wird in einer Designer erzeugt
        /// </summary>
        public NetTftpMain()
        {
            // InitializeComponent
            InitializeComponent();

            // Set after InitializeComponent, which creates zenlavikFileView1; setting these any
            // earlier would hit a null field.
            zenlavikFileView1.EnableDirs = false;
            zenlavikFileView1.EnableFileAddSave = true;
        }

        /// <summary>
        /// Initialisiert alle Zusäzlichen informationen für diese View, fle managment ist eine extra library
        /// </summary>
        public override void Init()
        {
            // Selects Id and Service from FS_LOGICAL_STORAGE, limited to TFTP storages. The
            // returned value is handed to the file view assign, so this must run before it is
            // created.
            m_Storages = AddNeededPar("FS_LOGICAL_STORAGE", string.Empty, "Id,Service", "Service='TFTP'", string.Empty);

            m_ZenlavikFileViewAssign = new ZenlavikAssignFileView(this,zenlavikFileView1,m_Storages);
            AddAssign(m_ZenlavikFileViewAssign);

            // Called last, so the parameter and the assign are both registered when the base
            // initialisation runs.
            base.Init();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on explicit disposal, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.zenlavikFileView1 = new Wrapper.ZenlavikFileView();
            this.SuspendLayout();
            // 
            // zenlavikFileView1
            // 
            this.zenlavikFileView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zenlavikFileView1.Location = new System.Drawing.Point(0, 0);
            this.zenlavikFileView1.Name = "zenlavikFileView1";
            this.zenlavikFileView1.Size = new System.Drawing.Size(587, 443);
            this.zenlavikFileView1.TabIndex = 0;
            this.zenlavikFileView1.Text = "zenlavikFileView1";
            // 
            // NetTftpMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.zenlavikFileView1);
            this.Name = "NetTftpMain";
            this.Size = new System.Drawing.Size(587, 443);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
