using System;
using System.Windows.Forms;

namespace AdminAPI.Net
{
	partial class NetLdapPartitions
	{
		#region Component Designer generated code

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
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
			this.dgPartitions = new CommonUtils.FastDataGrid();
			this.ctxMenu = new System.Windows.Forms.ContextMenuStrip( this.components );
			this.miAdd = new System.Windows.Forms.ToolStripMenuItem();
			this.miRemove = new System.Windows.Forms.ToolStripMenuItem();
			this.ctxMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// dgPartitions
			// 
			this.dgPartitions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dgPartitions.BackColor = System.Drawing.SystemColors.Window;
			this.dgPartitions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgPartitions.ContextMenuStrip = this.ctxMenu;
			this.dgPartitions.DataView = null;
			this.dgPartitions.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.dgPartitions.Location = new System.Drawing.Point( 12, 13 );
			this.dgPartitions.Name = "dgPartitions";
			this.dgPartitions.SelectedColumn = -1;
			this.dgPartitions.SelectedRow = -1;
			this.dgPartitions.SelectWholeRow = true;
			this.dgPartitions.Size = new System.Drawing.Size( 419, 297 );
			this.dgPartitions.TabIndex = 0;
			// 
			// ctxMenu
			// 
			this.ctxMenu.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.miAdd,
            this.miRemove} );
			this.ctxMenu.Name = "ctxMenu";
			this.ctxMenu.Size = new System.Drawing.Size( 126, 48 );
			this.ctxMenu.Opening += new System.ComponentModel.CancelEventHandler( this.ctxMenu_Opening );
			// 
			// miAdd
			// 
			this.miAdd.Name = "miAdd";
			this.miAdd.Size = new System.Drawing.Size( 125, 22 );
			this.miAdd.Text = "Přidat";
			this.miAdd.Click += new System.EventHandler( this.miAdd_Click );
			// 
			// miRemove
			// 
			this.miRemove.Name = "miRemove";
			this.miRemove.Size = new System.Drawing.Size( 125, 22 );
			this.miRemove.Text = "Odebrat";
			this.miRemove.Click += new System.EventHandler( this.miRemove_Click );
			// 
			// NetLdapPartitions
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.dgPartitions );
			this.Name = "NetLdapPartitions";
			this.Size = new System.Drawing.Size( 447, 323 );
			this.ctxMenu.ResumeLayout( false );
			this.ResumeLayout( false );
		}

		#endregion

		private CommonUtils.FastDataGrid dgPartitions;
		private ContextMenuStrip ctxMenu;
		private ToolStripMenuItem miAdd;
		private ToolStripMenuItem miRemove;
	}
}
