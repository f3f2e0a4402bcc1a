/*
 * Splits the screen into the notification list on the left and its property view on the right, and
 * hangs five parameter views (ports, stations, users, logical storages, SIMs) under the list. Init
 * pairs each notification enum item with the parameter view that holds its keys, then, after
 * base.Init(), adds the enum filler for NM_NOTIFICATION with the COLL_NM_EVENT_ENUM_ prefix.
 */
using System.Windows.Forms;

namespace AdminAPI.Coll
{
	public class CollNmEventMain : Wrapper.DbBasicView
	{
		/// <summary>
		/// One parameter view per key type; several enum items can share the same view.
		/// </summary>
		CollNmEventParam m_Ports;
		CollNmEventParam m_Stations;
		CollNmEventParam m_Users;
		CollNmEventParam m_LogStorages;
		CollNmEventParam m_Sims;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private CollNmEventList collNmEventList1;
		private CollNmEventProp collNmEventProp1;

		public CollNmEventMain()
		{
			InitializeComponent();

			m_Ports = new CollNmEventParam("PORT_ADDR", "CCT_PORTS", "Id", "Name", null);
			m_Stations = new CollNmEventParam("STATION", "CCT_STATIONS", "Id", "Name", null);
			m_Users = new CollNmEventParam("USER", "CCT_USERS", "Id", "Name", null);
			// Logical storages are the only view given a prefix, and their display column is
			// Service rather than Name; the other views pass null.
			m_LogStorages = new CollNmEventParam("LOG_STORAGE", "FS_LOGICAL_STORAGE", "Id", "Service", "FS_LOGICAL_STORAGE_SERVICE_");
			m_Sims = new CollNmEventParam("SIM", "GSMT_SIM", "Id", "Name", null);

			// The property view becomes the list's first child, ahead of every parameter view.
			collNmEventList1.AddChildView(collNmEventProp1);
			collNmEventList1.AddChildView(m_Ports);
			collNmEventList1.AddChildView(m_Stations);
			collNmEventList1.AddChildView(m_Users);
			collNmEventList1.AddChildView(m_LogStorages);
			collNmEventList1.AddChildView(m_Sims);
		}

		/// <summary>
		/// Twelve items are mapped: five to ports, two each to stations, users and SIMs, and one to
		/// logical storages.
		/// </summary>
		public override void Init()
		{
			AssignNotificationParams("PS_PORT_READY", m_Ports);
			AssignNotificationParams("PS_PORT_ERROR", m_Ports);
			AssignNotificationParams("PS_PORT_CHANNEL_BUSY", m_Ports);
			AssignNotificationParams("FS_LOG_STORAGE_FULL", m_LogStorages);

			AssignNotificationParams("AOC_PORT_NO_CREDIT", m_Ports);
			AssignNotificationParams("AOC_STATION_NO_CREDIT", m_Stations);
			AssignNotificationParams("AOC_USER_NO_CREDIT", m_Users);
			AssignNotificationParams("AOC_SIM_NO_CREDIT", m_Sims);

			AssignNotificationParams("AOC_PORT_NO_SMS_CREDIT", m_Ports);
			AssignNotificationParams("AOC_STATION_NO_SMS_CREDIT", m_Stations);
			AssignNotificationParams("AOC_USER_NO_SMS_CREDIT", m_Users);
			AssignNotificationParams("AOC_SIM_NO_SMS_CREDIT", m_Sims);

			// The pairings above are made before base.Init(); the enum filler is added only after
			// it.
			base.Init();
			AddNotificationEnumFiller("NM_NOTIFICATION", "COLL_NM_EVENT_ENUM_");
		}

		/// <summary>
		/// Each call attaches the view under the list again before the property view learns the
		/// pairing, so a view used by several items, such as m_Ports, is passed to AddChildView
		/// once per item.
		/// </summary>
		public void AssignNotificationParams(string enum_item, CollNmEventParam view)
		{
			collNmEventList1.AddChildView(view); // Order is important
			collNmEventProp1.AssignNotificationParams(enum_item, view);
		}

		/// <summary>
		/// Passes straight through to the property view; calling without provided types gives an
		/// empty array.
		/// </summary>
		public void AddNotificationEnumFiller(string enum_name, string localized_prefix, params Wrapper.DbAssignEnumFillerEnum.ProvType[] provided)
		{
			collNmEventProp1.AddNotificationEnumFiller(enum_name, localized_prefix, provided);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.collNmEventList1 = new CollNmEventList();
			this.collNmEventProp1 = new CollNmEventProp();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.collNmEventList1);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.collNmEventProp1);
			this.splitContainer1.Size = new System.Drawing.Size(891, 500);
			this.splitContainer1.SplitterDistance = 201;
			this.splitContainer1.TabIndex = 0;
			// 
			// collNmEventList1
			// 
			this.collNmEventList1.AutoScroll = true;
			this.collNmEventList1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.collNmEventList1.Location = new System.Drawing.Point(0, 0);
			this.collNmEventList1.Name = "collNmEventList1";
			this.collNmEventList1.Size = new System.Drawing.Size(201, 500);
			this.collNmEventList1.TabIndex = 0;
			// 
			// collNmEventProp1
			// 
			this.collNmEventProp1.AutoScroll = true;
			this.collNmEventProp1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.collNmEventProp1.Location = new System.Drawing.Point(0, 0);
			this.collNmEventProp1.Name = "collNmEventProp1";
			this.collNmEventProp1.Size = new System.Drawing.Size(686, 500);
			this.collNmEventProp1.TabIndex = 0;
			// 
			// CollNmEventMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.splitContainer1);
			this.Name = "CollNmEventMain";
			this.Size = new System.Drawing.Size(891, 500);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
