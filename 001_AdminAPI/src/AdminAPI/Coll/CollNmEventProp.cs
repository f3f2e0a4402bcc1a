/*
 * Edits the event rule's notification and its four message-flag settings, all bound to one
 * NM_NOTIFICATION parameter. It also hosts one CollNmEventParam per notification kind in a shared
 * panel. Views registered through AssignNotificationParams are docked in the panel and hidden.
 * SelectParamView shows the view for a notification id without hiding any other, so showing a
 * single view needs UnselectParamView first. AddNotificationEnumFiller uses m_Notify, so Init must
 * run before it.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace AdminAPI.Coll
{
	/// <summary>
	/// Properties of the selected event rule: which notification it reports, how its messages go
	/// out, and the selector of the items it covers, shown for its notification.
	/// </summary>
	public class CollNmEventProp : Wrapper.DbBasicView
	{
		/// <summary>
		/// Keyed by notification enum item; registering the same key again replaces its entry.
		/// </summary>
		Dictionary<string, CollNmEventParam> m_ParamViews = new Dictionary<string, CollNmEventParam>();
		Wrapper.DbAssignComboBox m_Notify;

		private Label labelNotify;
		private ComboBox comboNotify;
		private GroupBox groupMessages;
		private Label labelEmail;
		private ComboBox comboEmail;
		private Label labelSave;
		private ComboBox comboSave;
		private Label labelSip;
		private ComboBox comboSip;
		private Label labelExternal;
		private ComboBox comboExternal;
		private Panel panelParams;

		public CollNmEventProp()
		{
			InitializeComponent();
		}

		public override void Init()
		{
			int par = AddNeededPar("NM_NOTIFICATION", "Par(NmNotifyId)", "");
			m_Notify = new Wrapper.DbAssignComboBox(this, comboNotify, labelNotify, par, "NotifyId");
			AddAssign(m_Notify);
			// The four flag combos share the parameter and the COLL_NM_MESSAGE_ prefix and differ
			// only in their column.
			Assign(comboEmail, labelEmail, par, "MessageFlags_EMAIL", "COLL_NM_MESSAGE_");
			Assign(comboSave, labelSave, par, "MessageFlags_SAVE", "COLL_NM_MESSAGE_");
			Assign(comboSip, labelSip, par, "MessageFlags_SIP", "COLL_NM_MESSAGE_");
			Assign(comboExternal, labelExternal, par, "MessageFlags_EXTERNAL", "COLL_NM_MESSAGE_");
			// Binds the parameter views to the same notification parameter and registers them with
			// the other assignments, before the base Init runs.
			AddAssign(new CollNmAssignParam(this, par));
			base.Init();
		}

		public void AssignNotificationParams(string enum_item, CollNmEventParam view)
		{
			m_ParamViews[enum_item] = view;
			// A view already in the panel is neither added again nor hidden, so registering it
			// under a second key keeps its current visibility.
			if (view.Parent != panelParams)
			{
				view.Visible = false;
				view.Dock = DockStyle.Fill;
				panelParams.Controls.Add(view);
			}
		}

		public void AddNotificationEnumFiller(string enum_name, string localized_prefix, params Wrapper.DbAssignEnumFillerEnum.ProvType[] provided)
		{
			m_Notify.AddEnumFiller(enum_name, localized_prefix, provided);
		}

		public void SelectParamView(string notify_id)
		{
			CollNmEventParam view;
			// An id with no registered view shows nothing.
			if (m_ParamViews.TryGetValue(notify_id, out view)) view.Visible = true;
		}

		public void UnselectParamView()
		{
			foreach (CollNmEventParam view in m_ParamViews.Values) view.Visible = false;
		}

		private void AddRow(Label label, ComboBox combo, string tag, string text, int y)
		{
			label.Location = new System.Drawing.Point(6, y + 3);
			label.Size = new System.Drawing.Size(150, 16);
			label.Tag = tag;
			label.Text = text;
			combo.DropDownStyle = ComboBoxStyle.DropDownList;
			combo.Location = new System.Drawing.Point(160, y);
			combo.Size = new System.Drawing.Size(220, 21);
		}

		private void InitializeComponent()
		{
			this.labelNotify = new Label();
			this.comboNotify = new ComboBox();
			this.groupMessages = new GroupBox();
			this.labelEmail = new Label();
			this.comboEmail = new ComboBox();
			this.labelSave = new Label();
			this.comboSave = new ComboBox();
			this.labelSip = new Label();
			this.comboSip = new ComboBox();
			this.labelExternal = new Label();
			this.comboExternal = new ComboBox();
			this.panelParams = new Panel();
			this.SuspendLayout();
			AddRow(labelNotify, comboNotify, "COLL_NM_EVENT_NOTIFICATION", "Event:", 8);
			this.groupMessages.Location = new System.Drawing.Point(3, 36);
			this.groupMessages.Size = new System.Drawing.Size(390, 130);
			this.groupMessages.Tag = "COLL_NM_EVENT_MESSAGES";
			this.groupMessages.Text = "Messages";
			AddRow(labelEmail, comboEmail, "COLL_NM_EVENT_EMAIL", "E-mail:", 20);
			AddRow(labelSave, comboSave, "COLL_NM_EVENT_SAVE", "Save:", 46);
			AddRow(labelSip, comboSip, "COLL_NM_EVENT_SIP", "SIP message:", 72);
			AddRow(labelExternal, comboExternal, "COLL_NM_EVENT_EXTERNAL", "External:", 98);
			this.groupMessages.Controls.AddRange(new Control[] { labelEmail, comboEmail, labelSave, comboSave, labelSip, comboSip, labelExternal, comboExternal });
			this.panelParams.Location = new System.Drawing.Point(3, 172);
			this.panelParams.Size = new System.Drawing.Size(480, 300);
			this.panelParams.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.Controls.Add(this.labelNotify);
			this.Controls.Add(this.comboNotify);
			this.Controls.Add(this.groupMessages);
			this.Controls.Add(this.panelParams);
			this.Name = "CollNmEventProp";
			this.Size = new System.Drawing.Size(686, 500);
			this.ResumeLayout(false);
		}
	}
}
