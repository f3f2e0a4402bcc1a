/*
 * Lists license files with their name, ID and status, and lets the user add, remove or download
 * one from the grid's context menu. Init registers the NS_LIC_FILES_STATUS parameter and builds
 * the three grid columns over it. Adding reads a chosen file, turns its bytes into hex text and
 * sends an insert request through ctiHelper. Removing sends a delete request carrying the selected
 * row's Name. Both replies are reported in a message box chosen by whether the Result attribute
 * equals "OK". Downloading passes the file-name part of the selected Name to a file progress
 * dialog.
 */
using System;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using CommonUtils;
using Wrapper;

namespace AdminAPI.Misc.Licenses
{
    [ Description( "Seznam licenčních souborů." ) ]
	public class LicFiles : DbBasicView
	{
        private System.ComponentModel.IContainer components;
        private CommonUtils.FastDataGrid fastDataGrid;
        private Label labelFiles;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem addToolStripMenuItem;
        private OpenFileDialog openFileDialog;
        private ToolStripMenuItem removeToolStripMenuItem;
        private ToolStripMenuItem stahnoutToolStripMenuItem;
        private CtiHelper ctiHelper;

		public LicFiles()
		{
            InitializeComponent();
		}

		public override void Init()
		{
            // The returned index links the grid assignment on the next line to this parameter's
            // Name, LicenseId and Status columns.
            int parLic = AddNeededPar( "NS_LIC_FILES_STATUS", "", "Name,LicenseId,Status" );

		    DbAssignFastDataGrid fdga = Assign( fastDataGrid, null, parLic );

            var fgi = new FastDataGridItem();
            fgi.HeaderText = "LIC_FILE_NAME";
            fgi.ColumnName = "Name";
            fgi.Width = 400;
            // Inserting at explicit positions 0, 1 and 2 fixes the column order as Name,
            // LicenseId, Status, ahead of any items the grid already holds.
            fdga.m_Grid.Items.Insert( 0, fgi );

            fgi = new FastDataGridItem();
            fgi.HeaderText = "LIC_FILE_ID";
            fgi.ColumnName = "LicenseId";
            fgi.Width = 200;
            fdga.m_Grid.Items.Insert( 1, fgi );

            // Each AddItem pairs a raw Status value with a text key, so the column shows
            // translated text in place of the status code.
            var grid = new FastDataGridComboBox( true );
            grid.HeaderText = "LIC_FILE_STATUS";
            grid.ColumnName = "Status";
            grid.AddItem( "OK", "LIC_FILE_STATUS_OK", true );
            grid.AddItem( "NOT_LOADED", "LIC_FILE_STATUS_NOT_LOADED", true );
            grid.AddItem( "NOT_SIGNED", "LIC_FILE_STATUS_NOT_SIGNED", true );
            grid.AddItem( "BAD_SIGNATURE", "LIC_FILE_STATUS_BAD_SIGNATURE", true );
            grid.AddItem( "ALREADY_PRESENT", "LIC_FILE_STATUS_ALREADY_PRESENT", true );
            grid.AddItem( "NOT_VALID_YET", "LIC_FILE_STATUS_NOT_VALID_YET", true );
            grid.AddItem( "EXPIRED", "LIC_FILE_STATUS_EXPIRED", true );
            grid.AddItem( "INVALID_SERIAL", "LIC_FILE_STATUS_INVALID_SERIAL", true );
            fdga.m_Grid.Items.Insert( 2, grid );
		}


        #region Contextove menu

        private void contextMenuStrip_Opening( object sender, System.ComponentModel.CancelEventArgs e )
        {
            // Remove and download both act on the selected row, so they are enabled only when one
            // exists; their handlers still check for null because they can be reached without this
            // event.
            DataRow row = fastDataGrid.GetSelectedRow();

            removeToolStripMenuItem.Enabled = row != null;
            stahnoutToolStripMenuItem.Enabled = row != null;
        }

        private void removeSouborToolStripMenuItem_Click( object sender, EventArgs e )
        {
            DataRow row = fastDataGrid.GetSelectedRow();
            if ( row == null )
                return;

            CtiMessage request = new CtiMessage( "CTI_DELETE_LICENSE_REQ" );
            XmlElement fil = request.AppendIE( "CTI_IE_FILENAME" );
            // The server identifies the license to delete by this Name attribute; the cast
            // requires the Name column to hold a string.
            fil.SetAttribute( "Name", ( string )row[ "Name" ] );
            // The reply is handed to OnXmlDeleteResp rather than returned here.
            ctiHelper.Request( request, new CtiMsgHandler( this.OnXmlDeleteResp ) );
        }

        private void OnXmlDeleteResp( CtiMessage resp )
        {
            XmlElement res = resp.FindIE( "CTI_IE_RESULT" );
            DbMessageBox messageBox;
            // Any Result other than "OK" is reported as a failure; nothing here reloads the grid
            // afterwards.
            if ( res.Attributes[ "Result" ].Value == "OK" )
            {
                messageBox = new DbMessageBox( "LIC_FILE_DEL_OK_RESULT", "LIC_FILES", true );
            }
            else
            {
                messageBox = new DbMessageBox( "LIC_FILE_DEL_ERR_RESULT", "LIC_FILES", true );
            }

            messageBox.ShowDialog();
        }

        private void addToolStripMenuItem_Click( object sender, EventArgs e )
        {
            // The filter string comes from the translation table, so its patterns are set by the
            // text for LIC_FILE_FILTER.
            openFileDialog.Filter = National.GetText( "LIC_FILE_FILTER" );
            if ( openFileDialog.ShowDialog() != DialogResult.OK )
            {
                return ;
            }

            FileStream stream;
            StringBuilder buffer;
            int i;
            try
            {
                stream = File.OpenRead( openFileDialog.FileName );
                // Each byte becomes two hex digits, so the capacity is twice the file length;
                // bytes 0x01 0xAB 0xFF become "01ABFF".
                buffer = new StringBuilder( 2 * ( int )stream.Length );
                // The loop counts down from the length read when the file was opened, reading one
                // byte per pass.
                for ( i = ( int )stream.Length; i > 0; --i )
                {
                    buffer.AppendFormat( "{0:X02}", stream.ReadByte() );
                }
                stream.Close();
            }
            catch ( Exception exception )
            {
                // A failure to open or read the file shows the exception text, and no request is
                // sent.
                MessageBox.Show( exception.Message, National.GetText( "LIC_FILE_OPEN_ERROR" ), MessageBoxButtons.OK, MessageBoxIcon.Error );
                return ;
            }

            CtiMessage request = new CtiMessage( "CTI_INSERT_LICENSE_REQ" );
            XmlElement pld = request.AppendIE( "CTI_IE_LICENSE" );
            // The whole file travels as hex text in the body of the CTI_IE_LICENSE element.
            pld.InnerText = buffer.ToString();
            this.ctiHelper.Request( request, new CtiMsgHandler( this.OnXmlResp ) );
        }

        private void OnXmlResp( CtiMessage resp )
        {
            // Same rule as the delete reply; only the message keys differ.
            XmlElement res = resp.FindIE( "CTI_IE_RESULT" );
            DbMessageBox messageBox;
            if ( res.Attributes[ "Result" ].Value == "OK" )
            {
                messageBox = new DbMessageBox( "LIC_FILE_OK_RESULT", "LIC_FILES", true );
            }
            else
            {
                messageBox = new DbMessageBox( "LIC_FILE_ERR_RESULT", "LIC_FILES", true );
            }

            messageBox.ShowDialog();
        }

        private void stahnoutToolStripMenuItem_Click( object sender, EventArgs e )
        {
            DataRow row = fastDataGrid.GetSelectedRow();
            if ( row == null )
                return;

            // ToString accepts any Name value; if FileInfo rejects it as a path, the download
            // quietly does nothing.
            string file = row[ "Name" ].ToString();
            FileInfo fi;
            try
            {
                fi = new FileInfo( file );
            }
            catch
            {
                return;
            }

            // Only fi.Name, the name without any directory, is sent, and the dialog offers only
            // *.key files.
            Wrapper.ZenlavikFileProgressDialog file_dialog = new Wrapper.ZenlavikFileProgressDialog();
            file_dialog.ShowDownloadFileDialog( new AdminAPI.Zenlavik.ZenlavikStorageAddr( Wrapper.ZenlavikStorageService.Licence ),
                                                fi.Name, null, "Licence File [*.key]|*.key" );
        }


        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // With disposing true, the container also disposes what was registered in it,
            // including ctiHelper and the context menu.
            if ( disposing )
            {
                if ( components != null )
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.fastDataGrid = new CommonUtils.FastDataGrid();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip( this.components );
            this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stahnoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labelFiles = new System.Windows.Forms.Label();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.ctiHelper = new Wrapper.CtiHelper( this.components );
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // fastDataGrid
            // 
            this.fastDataGrid.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
            | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.fastDataGrid.BackColor = System.Drawing.SystemColors.Window;
            this.fastDataGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fastDataGrid.ContextMenuStrip = this.contextMenuStrip;
            this.fastDataGrid.DataView = null;
            this.fastDataGrid.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.fastDataGrid.Location = new System.Drawing.Point( 20, 29 );
            this.fastDataGrid.Name = "fastDataGrid";
            this.fastDataGrid.ReadOnly = true;
            this.fastDataGrid.SelectedColumn = -1;
            this.fastDataGrid.SelectedRow = -1;
            this.fastDataGrid.Size = new System.Drawing.Size( 588, 423 );
            this.fastDataGrid.TabIndex = 0;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem,
            this.removeToolStripMenuItem,
            this.stahnoutToolStripMenuItem} );
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size( 148, 70 );
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler( this.contextMenuStrip_Opening );
            // 
            // addToolStripMenuItem
            // 
            this.addToolStripMenuItem.Name = "addToolStripMenuItem";
            this.addToolStripMenuItem.Size = new System.Drawing.Size( 147, 22 );
            this.addToolStripMenuItem.Tag = "LIC_ADD";
            this.addToolStripMenuItem.Text = "Přidat licenci ";
            this.addToolStripMenuItem.Click += new System.EventHandler( this.addToolStripMenuItem_Click );
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Enabled = false;
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new System.Drawing.Size( 147, 22 );
            this.removeToolStripMenuItem.Tag = "LIC_DEL";
            this.removeToolStripMenuItem.Text = "Odebrat";
            this.removeToolStripMenuItem.Click += new System.EventHandler( this.removeSouborToolStripMenuItem_Click );
            // 
            // stahnoutToolStripMenuItem
            // 
            this.stahnoutToolStripMenuItem.Enabled = false;
            this.stahnoutToolStripMenuItem.Name = "stahnoutToolStripMenuItem";
            this.stahnoutToolStripMenuItem.Size = new System.Drawing.Size( 147, 22 );
            this.stahnoutToolStripMenuItem.Tag = "LIC_DOWNLOAD";
            this.stahnoutToolStripMenuItem.Text = "Stáhnout";
            this.stahnoutToolStripMenuItem.Click += new System.EventHandler( this.stahnoutToolStripMenuItem_Click );
            // 
            // labelFiles
            // 
            this.labelFiles.AutoSize = true;
            this.labelFiles.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 238 ) ) );
            this.labelFiles.Location = new System.Drawing.Point( 17, 13 );
            this.labelFiles.Name = "labelFiles";
            this.labelFiles.Size = new System.Drawing.Size( 105, 13 );
            this.labelFiles.TabIndex = 2;
            this.labelFiles.Tag = "LIC_FILES";
            this.labelFiles.Text = "Licenční soubory";
            // 
            // LicFiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.labelFiles );
            this.Controls.Add( this.fastDataGrid );
            this.Name = "LicFiles";
            this.Size = new System.Drawing.Size( 630, 473 );
            this.contextMenuStrip.ResumeLayout( false );
            this.ResumeLayout( false );
            this.PerformLayout();

        }
        #endregion
    }
}
