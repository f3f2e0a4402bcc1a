/*
 * Shows two lists for one key type: the offered items and the items assigned to the event. Init
 * creates one CollNmEventParSelection per side, binds each to its list box with the Name column,
 * and registers both before the base Init runs. The buttons act on the parameters only: > inserts
 * the selected offered row, < removes the selected assigned row, and << removes every assigned
 * row.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace AdminAPI.Coll
{
	/// <summary>
	/// The items of one key type (ports, stations, ...) that the selected event reports on: the
	/// offered items on the left, the assigned ones on the right, moved by the buttons between.
	/// </summary>
	public class CollNmEventParam : Wrapper.DbBasicView
	{
		/// <summary>
		/// Kept internal so that the selection parameters, which receive this view, can read the
		/// key type and offer table settings.
		/// </summary>
		internal string m_KeyType;
		internal string m_OfferTableName;
		internal string m_OfferColumnIdName;
		internal string m_OfferColumnDescName;
		internal string m_OfferColumnIdNameEnumPrefix;

		CollNmEventParSelection m_OfferPar;
		CollNmEventParSelection m_SelectPar;
		Wrapper.DbAssignListBox m_OfferList;
		Wrapper.DbAssignListBox m_SelectList;

		private ListBox listOffer;
		private ListBox listSelect;
		private Button buttonAdd;
		private Button buttonRemove;
		private Button buttonRemoveAll;
		private Label labelOffer;
		private Label labelSelect;

		public CollNmEventParam(string key_type, string offer_table, string offer_id, string offer_desc, string offer_enum_prefix)
		{
			m_KeyType = key_type;
			m_OfferTableName = offer_table;
			m_OfferColumnIdName = offer_id;
			m_OfferColumnDescName = offer_desc;
			m_OfferColumnIdNameEnumPrefix = offer_enum_prefix;
			InitializeComponent();
		}

		public override void Init()
		{
			// The flag is what tells the two parameters apart: true for the offer side, false for
			// the assigned side.
			m_OfferPar = new CollNmEventParSelection(this, true);
			m_SelectPar = new CollNmEventParSelection(this, false);
			m_OfferList = new Wrapper.DbAssignListBox(this, listOffer, labelOffer);
			m_OfferList.AddParFiller(AddNeededPar(m_OfferPar), null, "Name");
			m_SelectList = new Wrapper.DbAssignListBox(this, listSelect, labelSelect);
			m_SelectList.AddParFiller(AddNeededPar(m_SelectPar), null, "Name");
			AddAssign(m_OfferList);
			AddAssign(m_SelectList);
			base.Init();
		}

		private void buttonAdd_Click(object sender, EventArgs e)
		{
			DataRow row = m_OfferList.GetSelectedRow();
			// Nothing happens when no row is selected; the same holds for Remove.
			if (row != null) m_OfferPar.Insert(row);
		}

		private void buttonRemove_Click(object sender, EventArgs e)
		{
			DataRow row = m_SelectList.GetSelectedRow();
			if (row != null) m_SelectPar.Remove(row);
		}

		private void buttonRemoveAll_Click(object sender, EventArgs e)
		{
			m_SelectPar.RemoveAll();
		}

		private void InitializeComponent()
		{
			this.labelOffer = new Label();
			this.labelSelect = new Label();
			this.listOffer = new ListBox();
			this.listSelect = new ListBox();
			this.buttonAdd = new Button();
			this.buttonRemove = new Button();
			this.buttonRemoveAll = new Button();
			this.SuspendLayout();
			this.labelOffer.Location = new System.Drawing.Point(3, 3);
			this.labelOffer.Size = new System.Drawing.Size(200, 16);
			this.labelOffer.Tag = "COLL_NM_EVENT_PARAM_OFFER";
			this.labelOffer.Text = "Offered";
			this.listOffer.Location = new System.Drawing.Point(3, 22);
			this.listOffer.Size = new System.Drawing.Size(200, 250);
			this.listOffer.Name = "listOffer";
			this.buttonAdd.Location = new System.Drawing.Point(212, 60);
			this.buttonAdd.Size = new System.Drawing.Size(40, 23);
			this.buttonAdd.Text = ">";
			this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
			this.buttonRemove.Location = new System.Drawing.Point(212, 90);
			this.buttonRemove.Size = new System.Drawing.Size(40, 23);
			this.buttonRemove.Text = "<";
			this.buttonRemove.Click += new EventHandler(this.buttonRemove_Click);
			this.buttonRemoveAll.Location = new System.Drawing.Point(212, 120);
			this.buttonRemoveAll.Size = new System.Drawing.Size(40, 23);
			this.buttonRemoveAll.Text = "<<";
			this.buttonRemoveAll.Click += new EventHandler(this.buttonRemoveAll_Click);
			this.labelSelect.Location = new System.Drawing.Point(261, 3);
			this.labelSelect.Size = new System.Drawing.Size(200, 16);
			this.labelSelect.Tag = "COLL_NM_EVENT_PARAM_SELECT";
			this.labelSelect.Text = "Reported";
			this.listSelect.Location = new System.Drawing.Point(261, 22);
			this.listSelect.Size = new System.Drawing.Size(200, 250);
			this.listSelect.Name = "listSelect";
			this.Controls.Add(this.labelOffer);
			this.Controls.Add(this.listOffer);
			this.Controls.Add(this.buttonAdd);
			this.Controls.Add(this.buttonRemove);
			this.Controls.Add(this.buttonRemoveAll);
			this.Controls.Add(this.labelSelect);
			this.Controls.Add(this.listSelect);
			this.Name = "CollNmEventParam";
			this.Size = new System.Drawing.Size(470, 280);
			this.ResumeLayout(false);
		}
	}
}
