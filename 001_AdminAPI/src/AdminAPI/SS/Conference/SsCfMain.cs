using System.Drawing;
using System.Windows.Forms;
using Wrapper;
using CommonUtils;
using AdminAPI.CC;

namespace AdminAPI.SS.Conference
{
	/// <summary>
	/// Conference rooms (SST_CF_ROOMS): the room list on the left; on the right the selected room
	/// (its name, number, flags and the destination of calls into it) and its members.
	/// </summary>
	public class SsCfMain : RoutingObjectsMain
	{
		public SsCfMain()
			: base(new RoutingObjectsList("SST_CF_ROOMS", "CfRoomId", "CF_ROOM", null), new SsCfProp())
		{
		}
	}

	/// <summary>
	/// Conference rooms while connected: as offline, and the members of the selected room's running
	/// conference below its members.
	/// </summary>
	public class SsCfOnline : RoutingObjectsMain
	{
		public SsCfOnline()
			: base(new RoutingObjectsList("SST_CF_ROOMS", "CfRoomId", "CF_ROOM", null), new SsCfProp(new SsCfActiveItems()))
		{
		}
	}

	/// <summary>
	/// The room selected in the list (one grid row) and its members (SST_CF_ROOMS_ITEMS), each a
	/// user, station or address that is dialled into the room or may dial in.
	/// </summary>
	public class SsCfProp : DbBasicView
	{
		int m_Rooms;
		int m_DestPar;
		public DbAssignFastDataGrid m_Grid;
		public RoutingRecordsProp m_Items;
		private FastDataGrid fastDataGrid1;

		public SsCfProp()
			: this(null)
		{
		}

		public SsCfProp(DbBasicView active)
		{
			SplitContainer split = new SplitContainer();
			split.Dock = DockStyle.Fill;
			split.FixedPanel = FixedPanel.Panel1;
			split.Orientation = Orientation.Horizontal;
			split.Size = new Size(400, 474);
			split.SplitterDistance = 60;
			this.fastDataGrid1 = new FastDataGrid();
			this.fastDataGrid1.Dock = DockStyle.Fill;
			this.fastDataGrid1.Name = "fastDataGrid1";
			split.Panel1.Controls.Add(this.fastDataGrid1);
			m_Items = new RoutingRecordsProp("SST_CF_ROOMS_ITEMS", "CfRoomId", CCDest.TD_ConferenceItem);
			m_Items.Dock = DockStyle.Fill;
			m_Items.Name = "items1";
			split.Panel2.Controls.Add(m_Items);
			if (active != null)
			{
				active.Dock = DockStyle.Bottom;
				active.Height = 150;
				active.Name = "active1";
				split.Panel2.Controls.Add(active);
				AddChildView(active);
			}
			this.Controls.Add(split);
			this.Name = "SsCfProp";
			AddChildView(m_Items);
		}

		public override void Init()
		{
			m_Rooms = AddNeededPar("SST_CF_ROOMS", "Par(CfRoomId)", "");
			m_DestPar = CCDest.AddParams(this);
			AddProvidedParFromParent("CfRoomId");
			SetVisiblePar("CfRoomId");

			m_Grid = Assign(fastDataGrid1, null, m_Rooms);
			AddColumn(new FastDataGridItem(), "Name", "COMMON_NAME", 150);
			AddColumn(new FastDataGridItem(), "Number", "CF_ROOM_NUMBER", 100);
			AddColumn(new FastDataGridCheck(), "Flags_ONLY_ITEMS", "CF_ROOM_ONLY_ITEMS", 120);
			AddColumn(new FastDataGridCheck(), "Flags_UNKNOWN_DIAL_OTHERS", "CF_ROOM_UNKNOWN_DIAL_OTHERS", 120);
			AddColumn(new FastDataGridCheck(), "Flags_ASSIST_VISIBLE", "CF_ROOM_ASSIST_VISIBLE", 120);
			CCDest.AddToFastDataGrid(m_Grid, m_Grid.m_Grid.Items.Count, CCDest.TD_Conference, m_DestPar, "COMMON_DEST_TYPE", "COMMON_DEST_ID", "Dest");
			// the members (and the running conference) below
			base.Init();
		}

		void AddColumn(FastDataGridItem item, string column, string header, int width)
		{
			item.ColumnName = column;
			item.HeaderText = header;
			item.Width = width;
			m_Grid.m_Grid.Items.Add(item);
		}
	}

	/// <summary>
	/// Members of the running conference of the selected room (SST_CF_ACTIVE_ITEMS, from the
	/// exchange): who is in it and whether muted.
	/// </summary>
	public class SsCfActiveItems : DbBasicView
	{
		int m_Items;
		int m_DestPar;
		public DbAssignFastDataGrid m_Grid;
		private FastDataGrid fastDataGrid1;

		public SsCfActiveItems()
		{
			this.fastDataGrid1 = new FastDataGrid();
			this.fastDataGrid1.Dock = DockStyle.Fill;
			this.fastDataGrid1.Name = "fastDataGrid1";
			this.Controls.Add(this.fastDataGrid1);
			this.Name = "SsCfActiveItems";
		}

		public override void Init()
		{
			m_Items = AddNeededPar("SST_CF_ACTIVE_ITEMS", "Par(CfRoomId)", "");
			m_DestPar = CCDest.AddParams(this);
			AddProvidedParFromParent("CfRoomId");
			SetVisiblePar("CfRoomId");

			m_Grid = Assign(fastDataGrid1, null, m_Items);
			CCDest.AddToFastDataGrid(m_Grid, 0, CCDest.TD_ConferenceItem, m_DestPar, "COMMON_DEST_TYPE", "COMMON_DEST_ID", "Dest");
			FastDataGridCheck muted = new FastDataGridCheck();
			muted.ColumnName = "Flags_MUTED";
			muted.HeaderText = "CF_ROOM_MUTED";
			muted.ReadOnly = true;
			muted.Width = 100;
			m_Grid.m_Grid.Items.Add(muted);
		}
	}
}
