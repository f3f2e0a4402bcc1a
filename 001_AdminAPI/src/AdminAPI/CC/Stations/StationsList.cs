/*
 * Lists stations in an owner-drawn, sorted list box and lets the user add, remove, rename, copy
 * and search them through a context menu. StationsList registers the station and user parameters
 * in Init and hands the station parameter to AssignStationListBox. That class rebuilds
 * CCStationListBoxItem entries in SetData and publishes the selected station's id, user id and
 * properties id as provided parameters. Each item keeps a colour chosen by its station class from
 * the user's station colour preferences, and a settings change recolours the items while the view
 * is visible. Init creates the list box assign and the find helper that the menu handlers use.
 */
using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using Wrapper;
using CommonUtils;
using AdminAPI.CC.Common;

namespace AdminAPI.CC.Stations
{
	public class StationsList : DbBasicView
	{
		private System.ComponentModel.IContainer components;

		private AssignStationListBox m_ListBox;
		private int m_Stations, m_Users;
		private AdminAPI.CC.Common.FindString m_FindString;

		private ListBox listBox1;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem addToolStripMenuItem;
		private ToolStripMenuItem removeToolStripMenuItem;
		private ToolStripMenuItem renameToolStripMenuItem;
		private ToolStripMenuItem najítToolStripMenuItem;
		private ToolStripMenuItem najítDalšíToolStripMenuItem;
		private ToolStripSeparator toolStripMenuItem1;
		private ToolStripMenuItem kopírovatToolStripMenuItem;

		public StationsList()
		{
			InitializeComponent();
		}

		public override void Init()
		{
			// A string parameter limits the stations to that StationClass and sorts them by Name;
			// otherwise the filter and sort arguments are left out.
			if (m_Parameter != null && m_Parameter is string)
				m_Stations = AddNeededPar("CCT_STATIONS", "", "Name,PropertiesId,UserId,Contact_pInfo,StationClass", "StationClass='"+m_Parameter.ToString()+"'", "Name");
			else
				m_Stations = AddNeededPar("CCT_STATIONS", "", "Name,PropertiesId,UserId,Contact_pInfo,StationClass");
			m_Users = AddNeededPar("CCT_USERS", "", "Name", null, "Name");

			// m_JumpParameter, when set, is the id of a station to select after the first load.
			m_ListBox = new AssignStationListBox(this, listBox1, m_Stations, m_JumpParameter);
			AddAssign(m_ListBox);

			AdminAPI.CC.Common.CCActualTab.Init();
			m_FindString = new AdminAPI.CC.Common.FindString(listBox1, "STATIONS_11");

			// The handler recolours the items only while the view is visible.
			MainSettings.SettingsChanged += new WrapperVoidDel(GlobalSettings_SettingsChanged);			
		}

		private void GlobalSettings_SettingsChanged()
		{
			if (Visible)
			{
				m_ListBox.SetItemColors();
			}
		}
		
		private void addToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AdminAPI.CC.Add.CCAddDb db = new AdminAPI.CC.Add.CCAddDb(m_Accessor, m_ListBox);
			// With a parameter, the classes returned by StationAddProp.GetAllowedClasses for it
			// are passed to InsertStation.
			if (m_Parameter != null) 
				db.InsertStation(AdminAPI.CC.Add.StationAddProp.GetAllowedClasses((string)m_Parameter));
			else
				db.InsertStation();
		}

		private void removeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DataView v = GetNeededPar(null, m_Stations);
			if (v == null) return;

			CCStationListBoxItem item = (CCStationListBoxItem)listBox1.SelectedItem;
			if (item == null) return;

			// The selected item's id must match exactly one row before the delete runs.
			DataRow[] r = v.Table.Select("Id=" + Convert.ToString(item.m_Id));
			if (r.Length != 1) return;

			AdminAPI.CC.Delete.CCDeleteDb db = new AdminAPI.CC.Delete.CCDeleteDb(m_Accessor);
		 	db.DeleteStation((decimal)r[0]["Id"], null);
		}

		private void renameToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CCStationListBoxItem item = (CCStationListBoxItem)listBox1.SelectedItem;
			if (item == null) return;

			// formIn

			DbStdName dlg = new DbStdName();
			dlg.Text = National.GetText("COMMON_RENAME");
			
			DataView v = GetNeededPar(null, m_Stations);
			if (v == null) return;

			bool first = false;
			DataRow[] r;
			// Item text is "Name (Contact_pInfo)", so the name ends one character before "("; for
			// "Alpha (123)" IndexOf gives 6 and Substring(0, 5) yields "Alpha".
			string name = item.m_Text.Substring(0, item.m_Text.IndexOf("(")-1);

			// The dialog repeats until it is cancelled or the name is unused by any other station;
			// first becomes true after a clash and is passed to the next ShowDialog, and quotes
			// are doubled for the Select filter.
			while (true)
			{
				if (dlg.ShowDialog(first, name) != DialogResult.OK) return;
				r = v.Table.Select("Id<>" + item.m_Id.ToString() + " AND Name='" + dlg.textBox1.Text.Replace("'", "''") + "'");
				if (r.Length <= 0) break;
				first = true;
			}
			
			// form Out

			r = v.Table.Select("Id=" + Convert.ToString(item.m_Id));
			if (r.Length != 1) return;

			// The new name goes into the cached row, then the list is rebuilt and the renamed row
			// is selected again.
			r[0]["Name"] = dlg.textBox1.Text;
			r[0].EndEdit();

			m_ListBox.SetData(null);
			m_ListBox.SelectRow(r[0]);
		}

		private void najítToolStripMenuItem_Click(object sender, EventArgs e)
		{
			m_FindString.FindFirst();
		}

		private void najítDalšíToolStripMenuItem_Click(object sender, EventArgs e)
		{
			m_FindString.FindNext();
		}

		private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Find next is enabled only once a search string exists, and copy only when a row is
			// selected.
			najítDalšíToolStripMenuItem.Enabled = (m_FindString.m_FindString != null);
			kopírovatToolStripMenuItem.Enabled = (m_ListBox.GetSelectedRow() != null);
		}

		private void kopírovatToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DataRow r = m_ListBox.GetSelectedRow();
			if (r == null) return;

			DataView v = GetNeededPar(null, m_Stations);
			AdminAPI.CC.Add.CCAddDb db = new AdminAPI.CC.Add.CCAddDb(m_Accessor);
			db.CCCopyObject(v, (decimal) r["Id"], "STATIONS_COPY", "STATIONS_COPY_DEST", "CCCopyStation", null);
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

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.kopírovatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.najítToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.najítDalšíToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// listBox1
			// 
			this.listBox1.ContextMenuStrip = this.contextMenuStrip1;
			this.listBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listBox1.FormattingEnabled = true;
			this.listBox1.IntegralHeight = false;
			this.listBox1.Location = new System.Drawing.Point(0, 0);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(604, 474);
			this.listBox1.Sorted = true;
			this.listBox1.TabIndex = 2;
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem,
            this.removeToolStripMenuItem,
            this.renameToolStripMenuItem,
            this.kopírovatToolStripMenuItem,
            this.toolStripMenuItem1,
            this.najítToolStripMenuItem,
            this.najítDalšíToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(153, 164);
			this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
			// 
			// addToolStripMenuItem
			// 
			this.addToolStripMenuItem.Name = "addToolStripMenuItem";
			this.addToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.addToolStripMenuItem.Tag = "COMMON_ADD";
			this.addToolStripMenuItem.Text = "Přidat";
			this.addToolStripMenuItem.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
			// 
			// removeToolStripMenuItem
			// 
			this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
			this.removeToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.removeToolStripMenuItem.Tag = "COMMON_REMOVE";
			this.removeToolStripMenuItem.Text = "Odebrat";
			this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
			// 
			// renameToolStripMenuItem
			// 
			this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
			this.renameToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.renameToolStripMenuItem.Tag = "COMMON_RENAME";
			this.renameToolStripMenuItem.Text = "Přejmenovat";
			this.renameToolStripMenuItem.Click += new System.EventHandler(this.renameToolStripMenuItem_Click);
			// 
			// kopírovatToolStripMenuItem
			// 
			this.kopírovatToolStripMenuItem.Name = "kopírovatToolStripMenuItem";
			this.kopírovatToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.kopírovatToolStripMenuItem.Tag = "STATIONS_COPY";
			this.kopírovatToolStripMenuItem.Text = "Kopírovat";
			this.kopírovatToolStripMenuItem.Click += new System.EventHandler(this.kopírovatToolStripMenuItem_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(149, 6);
			// 
			// najítToolStripMenuItem
			// 
			this.najítToolStripMenuItem.Name = "najítToolStripMenuItem";
			this.najítToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F3;
			this.najítToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.najítToolStripMenuItem.Tag = "COMMON_FIND";
			this.najítToolStripMenuItem.Text = "Najít";
			this.najítToolStripMenuItem.Click += new System.EventHandler(this.najítToolStripMenuItem_Click);
			// 
			// najítDalšíToolStripMenuItem
			// 
			this.najítDalšíToolStripMenuItem.Name = "najítDalšíToolStripMenuItem";
			this.najítDalšíToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
			this.najítDalšíToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.najítDalšíToolStripMenuItem.Tag = "COMMON_FIND_NEXT";
			this.najítDalšíToolStripMenuItem.Text = "Najít další";
			this.najítDalšíToolStripMenuItem.Click += new System.EventHandler(this.najítDalšíToolStripMenuItem_Click);
			// 
			// StationsList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.listBox1);
			this.Name = "StationsList";
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}

	public class CCStationListBoxItem
	// item 
	{
		public string m_Text;
		public decimal m_Id;
		public decimal m_PropertiesId;
		public decimal m_UserId;
		/// <summary>
		/// ARGB value used for Color.FromArgb when the item is drawn unselected.
		/// </summary>
		public int m_Color;
		public DataRow m_Row;
		public string m_StationClass;

		public CCStationListBoxItem(DataRow row, string text, decimal id, decimal user_id, decimal properties_id, string station_class)
		{
			m_Text = text;
			m_Id = id;
			m_PropertiesId = properties_id;
			m_UserId = user_id;
			m_Color = Main.m_UserPref.m_StationColors.m_Default;
			m_Row = row;
			m_StationClass = station_class;
			SetItemColor();
		}

		public override string ToString()
		{
			return m_Text;
		}

		/// <summary>
		/// Maps StationClass SIP, EMAIL and EXTERNAL to their preference colours and any other
		/// value, including null, to the default; SetItemColors calls it again after settings
		/// change.
		/// </summary>
		public void SetItemColor()
		{
			switch (m_StationClass)
			{
				case "SIP":
					m_Color = Main.m_UserPref.m_StationColors.m_SIP;
					break;
				case "EMAIL":
					m_Color = Main.m_UserPref.m_StationColors.m_Email;
					break;
				case "EXTERNAL":
					m_Color = Main.m_UserPref.m_StationColors.m_External;
					break;
				default:
					m_Color = Main.m_UserPref.m_StationColors.m_Default;
					break;
			}
		}
	}

	/// <summary>
	/// Keeps the list box content in step with the station parameter and the view's provided
	/// StationId, UserId and PropertiesId in step with the selection.
	/// </summary>
	public class AssignStationListBox : DbAssignCommon
	// list box for stations
	{
		private int m_Stations;
		private ListBox m_ListBox;
		private object m_JumpPar;

		public AssignStationListBox(StationsList stations_list, ListBox list_box, int stations, object jump_par) :
			base(stations_list)
		{
			m_ListBox = list_box;
			m_JumpPar = jump_par;
			m_Stations = AddPar(stations, true, new DbAssignColumn("Id", typeof(decimal)), new DbAssignColumn("Name", typeof(string)),
					new DbAssignColumn("Contact_pInfo", typeof(string)), new DbAssignColumn("UserId", typeof(decimal)),
					new DbAssignColumn("PropertiesId", typeof(decimal)),
					new DbAssignColumn("StationClass", typeof(string)));

			// Items are drawn in white when selected and in their own colour otherwise.
			m_ListBox.DrawMode = DrawMode.OwnerDrawFixed;
			m_ListBox.DrawItem += new DrawItemEventHandler(m_ListBox_DrawItem);
			m_ListBox.SelectedIndexChanged += new EventHandler(m_ListBox_SelectedIndexChanged);
		 
			// The list starts with no selection, so the provided parameters begin as null.
			ClearProvided();
		}			 

		private void m_ListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			CCStationListBoxItem item = (CCStationListBoxItem)m_ListBox.SelectedItem;
			if (item == null)
			{
				ClearProvided();
			}
			else
			{
			   
				UpdateProvided(item);

			}
		}

		private void m_ListBox_DrawItem(object sender, DrawItemEventArgs e)
		{
			e.DrawBackground();

			// Index is -1 when there is no item to draw, and only the background is drawn then.
			if (e.Index > -1)
			{
				CCStationListBoxItem item = (CCStationListBoxItem)((ListBox)sender).Items[e.Index];

				Brush color;
				color = new SolidBrush( ((e.State & DrawItemState.Selected) == DrawItemState.Selected)? Color.White : Color.FromArgb(item.m_Color));
				e.Graphics.DrawString(item.m_Text, e.Font, color, e.Bounds);
				e.DrawFocusRectangle();
			}
		}

		private void ClearProvided()
		{
			// The three provided parameters are set between ProvidedUpdateBegin and
			// ProvidedUpdateEnd as one update.
			m_View.ProvidedUpdateBegin();
			
			// provided station id
			m_View.SetProvidedPar("StationId", null);
			m_View.SetProvidedPar("UserId", null);
			m_View.SetProvidedPar("PropertiesId", null);

			m_View.ProvidedUpdateEnd();
		}

		private void UpdateProvided(CCStationListBoxItem item)
		{
			m_View.ProvidedUpdateBegin();

			// provided station id
			m_View.SetProvidedPar("StationId", item.m_Id);
			// provided user id
			m_View.SetProvidedPar("UserId", item.m_UserId);

			// provided properties id
			m_View.SetProvidedPar("PropertiesId", item.m_PropertiesId);

			m_View.ProvidedUpdateEnd();
		}

		/// <summary>
		/// Selects the item with the row's Id and publishes its ids; a null row, or one with no
		/// matching item, clears the provided parameters and the selection.
		/// </summary>
		public void SelectRow(DataRow row)
		{
			if (row != null)
			{
				// find item

				foreach(CCStationListBoxItem item in m_ListBox.Items)
				{
					if (item.m_Id == (decimal)row["Id"])
					{
						m_ListBox.SelectedItem = item;
						UpdateProvided(item);
						m_ListBox.SelectedItem = row;
						return;
					}
				}
			}
            
			ClearProvided();
			m_ListBox.SelectedItem = null;
		}

		public override void SetData(SetDataEvent e)
		{
		  	 
			DataView v;

			// The old selection is read before Clear so the same station can be selected again
			// after the rebuild.
			CCStationListBoxItem old_item = (CCStationListBoxItem)m_ListBox.SelectedItem;
			m_ListBox.Items.Clear();
		   
			v = GetPar(m_Stations);

			if (v == null)
			{
				SelectRow(null);
				return;
			}

			DataRow jump_row = null;
									  
			foreach (DataRowView rv in v)
			{
				DataRow row = rv.Row;

				CCStationListBoxItem item = new CCStationListBoxItem(row,
					rv["Name"] + " (" + rv["Contact_pInfo"] + ")",
					(decimal) rv["Id"], (decimal)rv["UserId"], (decimal)rv["PropertiesId"],(string)rv["StationClass"]);
				
				m_ListBox.Items.Add(item);
								 
				// A pending jump id takes precedence over the previous selection when choosing the
				// row to select.
				if (m_JumpPar != null)
				{
					if ((decimal)m_JumpPar == item.m_Id)
					{
						jump_row = rv.Row;
					}
				}
				else
				{
					if (old_item != null && item.m_Id == old_item.m_Id)
					{
						jump_row = rv.Row;
					}
				}
			}
							 
			SelectRow(jump_row);		  
			// The jump id is used only once, so later reloads restore the user's own selection
			// instead.
			m_JumpPar = null;

			
		}

		/// <summary>
		/// Returns the DataRow held by the selected item, or null without a selection; the copy
		/// menu item relies on this.
		/// </summary>
		public DataRow GetSelectedRow()
		{
			if (m_ListBox.SelectedItem != null)
			{
				return ((CCStationListBoxItem)m_ListBox.SelectedItem).m_Row;
			}
			return null;
		}
		public void SetItemColors()
		{
			if (m_ListBox == null || m_ListBox.Items == null) return;
			
			// Colours are recomputed from the current preferences, and Refresh repaints the
			// owner-drawn items.
			foreach (CCStationListBoxItem item in m_ListBox.Items)
			{
				item.SetItemColor();
			}
			
			m_ListBox.Refresh();
		}
	}
}
