/*
 * Shows the list of time conditions and lets the user add, rename, delete, load defaults or update
 * them from a context menu. Init registers two data parameters, one for the conditions and one for
 * the users, and hands their handles to an AssignConditionsListBox, which then does the list work.
 * The default and update items both run the "TCInsertDefault" XML task and report back through
 * DefaultDone.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.SqlClient;

using AdminAPI.CC.Common;


namespace AdminAPI.Misc.TimeConditions
{
	[Description("Seznam časových podmínek.")]
	public class TcList : Wrapper.DbBasicView
	{
		private AssignConditionsListBox m_ListBox;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ListBox listBox;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem ctxMenuAdd;
		private System.Windows.Forms.ToolStripMenuItem ctxMenuRemove;
		private System.Windows.Forms.ToolStripMenuItem defaultToolStripMenuItem;
		private ToolStripMenuItem aktualizovatToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private ToolStripMenuItem prejmenovatToolStripMenuItem;

		public TcList()
		{
			InitializeComponent();
		}

		public override void Init()
		{
			base.Init();

			// AddNeededPar returns an int handle for each requested source. The conditions source
			// asks for Id, Name, Owner_Type and Owner_Id, and the users source asks for Id and
			// Name. Both handles go into the list box constructor below.
			int condProvider=AddNeededPar("DB_TIME_CONDITIONS","","Id,Name,Owner_Type,Owner_Id","","");
			int userProvider=AddNeededPar("CCT_USERS","","Id,Name","","");
			m_ListBox=new AssignConditionsListBox(this,listBox,condProvider,userProvider,null);
			AddAssign(m_ListBox);
		}


		private void renameToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			m_ListBox.Rename(@"Name","TC_0");
		}

		private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Remove needs a selected row. Update needs at least one loaded item.
			ctxMenuRemove.Enabled=(listBox.SelectedIndex>-1);
			aktualizovatToolStripMenuItem.Enabled=m_ListBox.GetItemsCount()>0;
		}

		private void ctxMenuAdd_Click(object sender, System.EventArgs e)
		{
			m_ListBox.Insert(@"Name","","TC_0");
		}

		private void ctxMenuRemove_Click(object sender, System.EventArgs e)
		{
			m_ListBox.Delete();
		}


		private void defaultToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			int r=0;

			// Pokud jsou data již načtena ...
			if(m_ListBox.GetItemsCount()>0)
			{
				// When items are already loaded, the dialog result decides what happens: -1 or 0
				// aborts, and only 1 passes true to the task. With an empty list r stays 0, so the
				// task gets false and no dialog is shown.
				r=Utils.DeleteCurrentDialog();
				if(r==-1 || r==0)
					return;
			}

			Wrapper.DbXmlExecutor.Execute("TCInsertDefault",new Wrapper.DbXmlTaskDone(DefaultDone),r==1);
		}

		private void DefaultDone(Wrapper.DbXmlTask task)
		{
			Utils.ShowDefaultResult(Main.m_MainForm);
		}

		private void aktualizovatToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Runs the same task as Default, but skips the dialog and always passes false.
			Wrapper.DbXmlExecutor.Execute("TCInsertDefault",new Wrapper.DbXmlTaskDone(DefaultDone),false);
		}

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.listBox = new System.Windows.Forms.ListBox();
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ctxMenuAdd = new System.Windows.Forms.ToolStripMenuItem();
			this.ctxMenuRemove = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.defaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aktualizovatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.prejmenovatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// listBox
			// 
			this.listBox.ContextMenuStrip = this.contextMenuStrip;
			this.listBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listBox.FormattingEnabled = true;
			this.listBox.IntegralHeight = false;
			this.listBox.Location = new System.Drawing.Point(0,0);
			this.listBox.Name = "listBox";
			this.listBox.Size = new System.Drawing.Size(158,330);
			this.listBox.TabIndex = 0;
			// 
			// contextMenuStrip
			// 
			this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.ctxMenuAdd,
			this.prejmenovatToolStripMenuItem,
			this.ctxMenuRemove,
			this.toolStripSeparator2,
			this.defaultToolStripMenuItem,
			this.aktualizovatToolStripMenuItem});
			this.contextMenuStrip.Name = "contextMenuStrip";
			this.contextMenuStrip.Size = new System.Drawing.Size(153,142);
			this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
			// 
			// ctxMenuAdd
			// 
			this.ctxMenuAdd.Name = "ctxMenuAdd";
			this.ctxMenuAdd.Size = new System.Drawing.Size(152,22);
			this.ctxMenuAdd.Tag = "COMMON_ADD";
			this.ctxMenuAdd.Text = "Přidat";
			this.ctxMenuAdd.Click += new System.EventHandler(this.ctxMenuAdd_Click);
			// 
			// ctxMenuRemove
			// 
			this.ctxMenuRemove.Name = "ctxMenuRemove";
			this.ctxMenuRemove.Size = new System.Drawing.Size(152,22);
			this.ctxMenuRemove.Tag = "COMMON_REMOVE";
			this.ctxMenuRemove.Text = "Odebrat";
			this.ctxMenuRemove.Click += new System.EventHandler(this.ctxMenuRemove_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(149,6);
			// 
			// defaultToolStripMenuItem
			// 
			this.defaultToolStripMenuItem.Name = "defaultToolStripMenuItem";
			this.defaultToolStripMenuItem.Size = new System.Drawing.Size(152,22);
			this.defaultToolStripMenuItem.Tag = "COMMON_CAPTION_DEFAULT";
			this.defaultToolStripMenuItem.Text = "Default";
			this.defaultToolStripMenuItem.Click += new System.EventHandler(this.defaultToolStripMenuItem_Click);
			// 
			// aktualizovatToolStripMenuItem
			// 
			this.aktualizovatToolStripMenuItem.Name = "aktualizovatToolStripMenuItem";
			this.aktualizovatToolStripMenuItem.Size = new System.Drawing.Size(152,22);
			this.aktualizovatToolStripMenuItem.Tag = "COMMON_UPDATE";
			this.aktualizovatToolStripMenuItem.Text = "Aktualizovat";
			this.aktualizovatToolStripMenuItem.Click += new System.EventHandler(this.aktualizovatToolStripMenuItem_Click);
			// 
			// prejmenovatToolStripMenuItem
			// 
			this.prejmenovatToolStripMenuItem.Name = "prejmenovatToolStripMenuItem";
			this.prejmenovatToolStripMenuItem.Size = new System.Drawing.Size(152,22);
			this.prejmenovatToolStripMenuItem.Tag = "COMMON_RENAME";
			this.prejmenovatToolStripMenuItem.Text = "Prejmenovat";
			this.prejmenovatToolStripMenuItem.Click += new System.EventHandler(this.renameToolStripMenuItem_Click);
			// 
			// TcList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F,13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.listBox);
			this.Name = "TcList";
			this.Size = new System.Drawing.Size(158,330);
			this.contextMenuStrip.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		#endregion
	}
}
