namespace VeldeNor {
	using System.Windows.Forms;
	using Wrapper;
	using CommonUtils;
	using BraviLor;
	using AdminAPI;

	//-----------------------------------------------------------------
	public class mainForm : Form {

	private System.ComponentModel.IContainer components;

	public mainForm() {
		InitializeComponent();
		// These paths are set before anything below reads settings or cache files, so changing
		// them moves where existing settings and cache are looked up.
		Wrapper.AppConsts.CacheDir = "BRILEVIO-telekomunikace" + "\\" + "NSDatabaseCache";
		Wrapper.AppConsts.IniDir = "Netstar tools";
		AdminAPI.AppConsts.IniDir = "Netstar tools";
		AdminAPI.AppConsts.IniName = "Admin.xml";
		AdminAPI.AppConsts.LangName = "VeldeNorIni.txt";
		AdminAPI.AppConsts.HixName = "VeldeNorHix.xml";

		// The library form hosts the whole page tree; it is filled with the tree definition and
		// callbacks before being docked so it fills this window.
		AdminAPI.mainForm m = new AdminAPI.mainForm();
		m.SetBasicTree(this.NsWins);
		// The hardware wizard check is handed over as a delegate, so the library can call into
		// this program without referencing it.
		m.SetCheckWizards(new AdminAPI.mainForm.WizardCheck(BraviLor.NsMain.CheckHwWizard));
		// The library closes the application through this callback, so the normal FormClosing
		// check still runs.
		m.SetCloseApp(new AdminAPI.mainForm.CloseAppDelegate(this.CloseApp));
		m.AppSettings = new mainSettings();
		m.Parent = this;
		m.Dock = DockStyle.Fill;
		// Registering this form and initialising the device API come after the hosted form exists,
		// so both can reach it.
		AdminAPI.Main.SetMainForm(this);
		BraviLor.NsMain.Init();
		// The title is replaced here because the designer sets a default text.
		Text = string.Format("Netstar Administrator {0}", WrapperExternal.GetVersion());
	}
	
	/// <summary>
	/// Going through Close keeps the unsaved-data check and the shutdown steps in the closing
	/// handlers.
	/// </summary>
	private void CloseApp() {
		Close();
	}
	 
	/// <summary>
	/// Level 0 is a top group, 1 a page under it, 2 a page under a level 1 entry; order in the
	/// array is the order in the tree, so each entry belongs to the nearest earlier entry one level
	/// up. Entries without a type are groups only. A string argument is passed to the page type,
	/// letting one type serve several pages, such as PortsMain per port stack. The trailing number
	/// is passed on as given.
	/// </summary>
	public AdminAPI.AdminTreeDef[] NsWins = {
		new AdminAPI.AdminTreeDef(0, "TREE_HW"),
		new AdminAPI.AdminTreeDef(1, "TREE_BASIC", typeof(BraviLor.Basic)),
		new AdminAPI.AdminTreeDef(1, "TREE_BOARDS", typeof(BraviLor.BoardsTab)),
		new AdminAPI.AdminTreeDef(1, "TREE_SYNCHRONIZATION", typeof(AdminAPI.Sw.SwSynchronization)),
		new AdminAPI.AdminTreeDef(1, "TREE_PH_PORT_LIST", typeof(BraviLor.PhPortsList)),
		new AdminAPI.AdminTreeDef(0, "TREE_PORTS"),
		new AdminAPI.AdminTreeDef(1, "TREE_ALL", typeof(AdminAPI.CC.Ports.PortsMain)),
		new AdminAPI.AdminTreeDef(1, "TREE_BRI_PRI", typeof(AdminAPI.CC.Ports.PortsMain), "DSS1"),
		new AdminAPI.AdminTreeDef(1, "TREE_CORNET", typeof(AdminAPI.CC.Ports.PortsMain), "CORNET"),
		new AdminAPI.AdminTreeDef(1, "TREE_AVL", typeof(AdminAPI.CC.Ports.PortsMain), "AVL"),
		new AdminAPI.AdminTreeDef(1, "TREE_ASL", typeof(AdminAPI.CC.Ports.PortsMain), "ASL"),
		new AdminAPI.AdminTreeDef(1, "TREE_GSM", typeof(AdminAPI.CC.Ports.PortsMain), "GSM"),
		new AdminAPI.AdminTreeDef(1, "TREE_SIP", typeof(AdminAPI.CC.Ports.PortsMain), "SIP"),
		new AdminAPI.AdminTreeDef(1, "TREE_SMTP", typeof(AdminAPI.CC.Ports.PortsMain), "SMTP"),
		new AdminAPI.AdminTreeDef(0, "TREE_SIM"),
		new AdminAPI.AdminTreeDef(1, "TREE_SIM_MNG", typeof(AdminAPI.PS.SIM.SimMngMain)),

		new AdminAPI.AdminTreeDef(0, "TREE_NET"),
		new AdminAPI.AdminTreeDef(1, "TREE_NET_INTERFACES", typeof(AdminAPI.Net.NetItfMain)),
		new AdminAPI.AdminTreeDef(1, "TREE_NET_SERVICES"),
		new AdminAPI.AdminTreeDef(2, "TREE_NET_SVC_NTP", typeof(AdminAPI.Net.NetSvcNtp)),
		new AdminAPI.AdminTreeDef(2, "TREE_NET_TFTP", typeof(AdminAPI.Net.NetTftpMain)),
		new AdminAPI.AdminTreeDef(2, "TREE_NET_SVC_MSGB", typeof(AdminAPI.Net.NetSvcMsgb)),
		new AdminAPI.AdminTreeDef(2, "TREE_NET_SVC_SYSTEM", typeof(AdminAPI.Net.NetSvcSystem)),
		new AdminAPI.AdminTreeDef(2, "TREE_NET_DHCP", typeof(AdminAPI.Net.NetDhcp)),
		new AdminAPI.AdminTreeDef(1, "TREE_NET_EVENTS"),
		new AdminAPI.AdminTreeDef(2, "TREE_NET_EVENTS_REPORTER", typeof(AdminAPI.Coll.CollNmEventMain)),
		new AdminAPI.AdminTreeDef(2, "TREE_NET_EVENTS_SNMP", typeof(AdminAPI.Net.Snmp.NetSnmpTab)),

		new AdminAPI.AdminTreeDef(0, "TREE_GLOBAL_DATA"),
		new AdminAPI.AdminTreeDef(1, "TREE_GLOBAL_PARAMS", typeof(AdminAPI.Global.GlobalParameters.GlobalParameters)),
		new AdminAPI.AdminTreeDef(1, "TREE_EM_CALLS", typeof(AdminAPI.Global.GlobalParameters.Emergency)),
		new AdminAPI.AdminTreeDef(1, "TREE_LOCALIZATION", typeof(AdminAPI.Global.Localisation.Localisation)),
		new AdminAPI.AdminTreeDef(1, "TREE_LICENCE", typeof(AdminAPI.Misc.Licenses.LicMain), 5),
		new AdminAPI.AdminTreeDef(1, "TREE_LANG_PACKAGES", typeof(AdminAPI.Global.LangPackages.LangPackages), 5),
		new AdminAPI.AdminTreeDef(1, "TREE_SERVICES", typeof(AdminAPI.SS.ServicesMain)),
		new AdminAPI.AdminTreeDef(1, "TREE_CF_ROOMS", typeof(AdminAPI.SS.Conference.SsCfMain), 2),
		new AdminAPI.AdminTreeDef(1, "TREE_CF_ROOMS", typeof(AdminAPI.SS.Conference.SsCfOnline), 5),
		// not yet built: new AdminAPI.AdminTreeDef(1, "TREE_TONE_PROGRES", typeof(AdminAPI.Sw.SwProgressMain)),
		new AdminAPI.AdminTreeDef(1, "TREE_TONE_RING", typeof(AdminAPI.CC.RingTones.RingToneMain)),
		new AdminAPI.AdminTreeDef(1, "TREE_AC_PARAMS", typeof(AdminAPI.Global.ACParameters.ACParametersMain)),
		// not yet built: new AdminAPI.AdminTreeDef(1, "TREE_STORAGES", typeof(BraviLor.NsFsStorage)),
		new AdminAPI.AdminTreeDef(1, "TREE_DB_BACKUP", typeof(AdminAPI.Misc.DbBackup.DbBackup)),

		new AdminAPI.AdminTreeDef(1, "TREE_CAUSES"),
		new AdminAPI.AdminTreeDef(2, "TREE_CAUSES_OBJECTS", typeof(AdminAPI.CC.Causes.CausesObjectMain)),
		new AdminAPI.AdminTreeDef(2, "TREE_USER_CAUSES", typeof(AdminAPI.CC.Causes.UserCauses)),
		// not yet built: new AdminAPI.AdminTreeDef(2, "TREE_CAUSES_MAPS", typeof(AdminAPI.CC.Causes.CausesMapMain)),

		new AdminAPI.AdminTreeDef(1, "TREE_TIME_PARAMS"),
		new AdminAPI.AdminTreeDef(2, "TREE_DATETIME", typeof(AdminAPI.Misc.PbxDateTime.GetDateTime), 5),
		new AdminAPI.AdminTreeDef(2, "TREE_TIME_COND", typeof(AdminAPI.Misc.TimeConditions.TcMain)),
		new AdminAPI.AdminTreeDef(2, "TREE_HOLIDAYS", typeof(AdminAPI.Misc.TimeConditions.HolidayMain)),

		new AdminAPI.AdminTreeDef(1, "TREE_ASSISTANT"),
		// not yet built: new AdminAPI.AdminTreeDef(2, "TREE_ASIST_GLOBAL", typeof(AdminAPI.Assist.Global.GlobalMain)),
		// not yet built: new AdminAPI.AdminTreeDef(2, "TREE_ASIST_REL", typeof(AdminAPI.Assist.Sessions.SessionsMain)),

		new AdminAPI.AdminTreeDef(0, "TREE_ROUTING"),
		new AdminAPI.AdminTreeDef(1, "TREE_ROUTERS", typeof(AdminAPI.CC.Routers.RoutersMain)),
		new AdminAPI.AdminTreeDef(1, "TREE_COMPLEX_ROUTERS", typeof(AdminAPI.CC.ComplexRouters.ComplexRoutersMain)),
		new AdminAPI.AdminTreeDef(1, "TREE_ROUTING_OBJECTS"),
		new AdminAPI.AdminTreeDef(2, "TREE_BUNDLES", typeof(AdminAPI.CC.Bundles.BundlesMain)),
		new AdminAPI.AdminTreeDef(2, "TREE_DISA", typeof(AdminAPI.SS.Disa.DisaMain)),
		new AdminAPI.AdminTreeDef(2, "TREE_RING_GROUPS", typeof(AdminAPI.CC.RingGroups.RingGroupsMain)),
		new AdminAPI.AdminTreeDef(2, "TREE_RING_TABS", typeof(AdminAPI.CC.RingTabs.RingTabsMain)),
		new AdminAPI.AdminTreeDef(2, "TREE_MODEMS", typeof(AdminAPI.SS.Modems.ModemsMain)),
		new AdminAPI.AdminTreeDef(2, "TREE_SETS", typeof(AdminAPI.CC.Sets.SetsMain)),
		new AdminAPI.AdminTreeDef(2, "TREE_SS_AUX", typeof(AdminAPI.SS.Audio.SsAuxMain)),
		new AdminAPI.AdminTreeDef(2, "TREE_SS_BIO", typeof(AdminAPI.SS.Bio.SsBioMain)),
		new AdminAPI.AdminTreeDef(2, "TREE_OBJCALLBACK", typeof(AdminAPI.SS.ObjCallBack.ObjCallBackMain)),
		new AdminAPI.AdminTreeDef(1, "TREE_IDENT_TABLES", typeof(AdminAPI.CC.IdentifyTabs.IdentifyTabsMain)),
		new AdminAPI.AdminTreeDef(1, "TREE_AC_ROUTERS", typeof(AdminAPI.CC.ACRouters.ACRoutersMain)),

		new AdminAPI.AdminTreeDef(0, "TREE_USERS"),
		new AdminAPI.AdminTreeDef(1, "TREE_USER_GROUP", typeof(AdminAPI.CC.Summary.SummaryMain)),
		new AdminAPI.AdminTreeDef(1, "TREE_RIGHTS", typeof(AdminAPI.Misc.Security.UserRightsMain)),

		new AdminAPI.AdminTreeDef(1, "TREE_STATION_TYPES", typeof(AdminAPI.CC.StationTypes.StationTypesMain)),
		new AdminAPI.AdminTreeDef(1, "TREE_STATIONS"),
		new AdminAPI.AdminTreeDef(2, "TREE_STATIONS_NORMAL", typeof(AdminAPI.CC.Stations.StationsMain), "NORMAL"),
		new AdminAPI.AdminTreeDef(2, "TREE_STATIONS_SIP", typeof(AdminAPI.CC.Stations.StationsMain), "SIP"),
		new AdminAPI.AdminTreeDef(2, "TREE_STATIONS_EXTERNAL", typeof(AdminAPI.CC.Stations.StationsMain), "EXTERNAL"),
		new AdminAPI.AdminTreeDef(2, "TREE_STATIONS_EMAIL", typeof(AdminAPI.CC.Stations.StationsMain), "EMAIL"),

		new AdminAPI.AdminTreeDef(1, "TREE_PHONE_BOOK"),
		new AdminAPI.AdminTreeDef(2, "TREE_PB_USERS", typeof(AdminAPI.PB.PbMain), "0"),
		new AdminAPI.AdminTreeDef(2, "TREE_PB_GROUPS", typeof(AdminAPI.PB.PbMain), "1"),
		new AdminAPI.AdminTreeDef(2, "TREE_PB_GENERATED", typeof(AdminAPI.PB.PbMainGen), "1", 5),
		new AdminAPI.AdminTreeDef(2, "TREE_PB_COMMON", typeof(AdminAPI.PB.PbMain), "3"),
		new AdminAPI.AdminTreeDef(2, "TREE_NET_SIPPB", typeof(AdminAPI.Net.NetSipPbMain)),
		
		new AdminAPI.AdminTreeDef(0, "TREE_BILLING"),
		new AdminAPI.AdminTreeDef(1, "TREE_BILLING", typeof(AdminAPI.Bill.TarifNamesMain))
	};
 
	/// <summary>
	/// Only managed components are released when disposing; the base form then frees its own
	/// handle.
	/// </summary>
	protected override void Dispose(bool disposing) {
		if (disposing && (this.components != null))
			this.components.Dispose();
		base.Dispose(disposing);
	}

	/// <summary>
	/// Closing is cancelled when CheckSaved returns false, so the window stays open and no exit
	/// steps run.
	/// </summary>
	private void mainForm_FormClosing(object sender, FormClosingEventArgs e) {
		e.Cancel = ! Wrapper.DbMain.CheckSaved();
	}

	/// <summary>
	/// Settings are written first while the device connection is still open, then the external
	/// layers are shut down, with WrapperExternal last.
	/// </summary>
	private void mainForm_FormClosed(object sender, FormClosedEventArgs e) {
		AdminAPI.Main.SaveSettings();
		AdminAPI.Main.SaveSerializableSettings(AdminAPI.Main.m_ViewsPref, AdminAPI.Main.m_ViewsFileName);
		AdminAPI.Main.SaveCustomConfigsSettings(DbBasicView.GetCustomConfigItems(true), AdminAPI.Main.m_CustomConfigsFileName);
		PbxStorage.SaveSettings();
		ZenlavikExternal.Exit();
		AudioExternal.Exit();
		WrapperExternal.Exit();
	}

	private void InitializeComponent() {
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mainForm));
		this.SuspendLayout();
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(292, 273);
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.Name = "mainForm";
		this.StartPosition = FormStartPosition.Manual;
		this.Text = "Form1";
		this.FormClosed += new FormClosedEventHandler(this.mainForm_FormClosed);
		this.FormClosing += new FormClosingEventHandler(this.mainForm_FormClosing);
		this.ResumeLayout(false);
	}
	}
}
