/*
 * Holds two modal forms for the credits of an object. CreditAdd lists the given tariffs. Each time
 * the chosen tariff changes, it refills the example list from the AOCT_CREDITS rows of the same
 * object type under that tariff, one entry per object. The caller then reads SelectedTarif and
 * ExemplaryCredit. CreditEdit fills its spin boxes and its mode list from one credit row, and the
 * caller reads the edited values back through its properties.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CommonUtils;
using Wrapper;
using AdminAPI.CC.Add;

namespace AdminAPI.Bill
{
	/// <summary>
	/// Choice of the tariff for new credits of an object, and optionally of another object of the
	/// same type whose credits under that tariff serve as the example for limits and mode.
	/// </summary>
	public class CreditAdd : DbModalForm
	{
		private DbAccessor m_Accessor;
		private string m_ObjType;
		private ComboBox cmbTarif, cmbExample;
		private Label lblTarif, lblExample;
		private Button btnOk, btnCancel;

		public CreditAdd(DbAccessor accessor, DataView tarifs, string obj_type)
		{
			m_Accessor = accessor;
			m_ObjType = obj_type;
			InitializeComponent();
			foreach (DataRowView r in tarifs)
				cmbTarif.Items.Add(new CCAddComboItem((string)r["Name"], (decimal)r["Id"]));
			// The handler is attached before the first selection, so selecting index 0 fills the
			// example list. With no tariffs, both lists stay empty.
			cmbTarif.SelectedIndexChanged += new EventHandler(cmbTarif_SelectedIndexChanged);
			if (cmbTarif.Items.Count > 0)
				cmbTarif.SelectedIndex = 0;
		}

		public CCAddComboItem SelectedTarif
		{
			get { return cmbTarif.SelectedItem as CCAddComboItem; }
		}

		/// <summary>
		/// The credits of the example object under the chosen tariff, or null without an example.
		/// </summary>
		public DataRow[] ExemplaryCredit
		{
			get
			{
				CCAddComboItem ex = cmbExample.SelectedItem as CCAddComboItem;
				// The "none" entry carries -1, so any negative value means no example was chosen.
				if (ex == null || ex.m_Value < 0 || SelectedTarif == null)
					return null;
				DataTable credits = m_Accessor.GetTable("AOCT_CREDITS");
				if (credits == null)
					return null;
				// The values are written into the filter as text. For example, type X, example
				// object 5 and tariff 2 give ObjType='X' AND ObjId=5 AND TarifNameId=2.
				return credits.Select(string.Format("ObjType='{0}' AND ObjId={1} AND TarifNameId={2}", m_ObjType, ex.m_Value, SelectedTarif.m_Value));
			}
		}

		private void cmbTarif_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The list is rebuilt with the none entry selected, so an example chosen for another
			// tariff never carries over.
			cmbExample.Items.Clear();
			cmbExample.Items.Add(new CCAddComboItem(National.GetText("COMMON_NONE"), -1));
			cmbExample.SelectedIndex = 0;
			DataTable credits = m_Accessor.GetTable("AOCT_CREDITS");
			if (credits == null || SelectedTarif == null)
				return;
			List<decimal> seen = new List<decimal>();
			// Rows come sorted by ObjId, so objects are listed in ascending id order. seen drops
			// repeats, because one object may have several credits under the same tariff.
			foreach (DataRow r in credits.Select(string.Format("ObjType='{0}' AND TarifNameId={1}", m_ObjType, SelectedTarif.m_Value), "ObjId"))
			{
				decimal id = (decimal)r["ObjId"];
				if (seen.Contains(id))
					continue;
				seen.Add(id);
				cmbExample.Items.Add(new CCAddComboItem(m_ObjType + " " + id.ToString(), id));
			}
		}

		private void InitializeComponent()
		{
			lblTarif = new Label(); lblExample = new Label();
			cmbTarif = new ComboBox(); cmbExample = new ComboBox();
			btnOk = new Button(); btnCancel = new Button();
			SuspendLayout();
			lblTarif.AutoSize = true; lblTarif.Location = new Point(12, 15); lblTarif.Tag = "TF_CREDIT_USED_TARIF"; lblTarif.Text = "Tariff";
			lblExample.AutoSize = true; lblExample.Location = new Point(12, 45); lblExample.Tag = "TF_CREDIT_EXAMPLE"; lblExample.Text = "Example";
			cmbTarif.DropDownStyle = ComboBoxStyle.DropDownList; cmbTarif.Location = new Point(120, 12); cmbTarif.Size = new Size(200, 21);
			cmbExample.DropDownStyle = ComboBoxStyle.DropDownList; cmbExample.Location = new Point(120, 42); cmbExample.Size = new Size(200, 21);
			btnOk.DialogResult = DialogResult.OK; btnOk.Location = new Point(12, 80); btnOk.Tag = "COMMON_OK"; btnOk.Text = "OK";
			btnCancel.DialogResult = DialogResult.Cancel; btnCancel.Location = new Point(245, 80); btnCancel.Tag = "COMMON_CANCEL"; btnCancel.Text = "Cancel";
			AcceptButton = btnOk; CancelButton = btnCancel;
			ClientSize = new Size(332, 115);
			Controls.AddRange(new Control[] { lblTarif, lblExample, cmbTarif, cmbExample, btnOk, btnCancel });
			Name = "CreditAdd";
			Tag = "TF_CREDIT_CREATE";
			StartPosition = FormStartPosition.CenterParent;
			ResumeLayout(false);
			PerformLayout();
		}
	}

	/// <summary>
	/// Edits the limits of one credit row: minutes and SMS per month and for this month, the
	/// reload day and the mode. Minutes are shown as the row's seconds divided by 60.
	/// </summary>
	public class CreditEdit : DbModalForm
	{
		private NumericUpDown numSecMon, numSecThis, numSmsMon, numSmsThis, numReload;
		private ComboBox cmbMode;
		private Button btnOk, btnCancel;

		public CreditEdit(DbAccessor accessor, DataRow row)
		{
			InitializeComponent();
			// A negative monthly limit is shown as -1 instead of being divided. For example, 600
			// seconds shows 10 minutes, while -1 stays -1 rather than becoming about -0.0167.
			numSecMon.Value = Dec(row["LimitSecMon"]) < 0 ? -1 : Dec(row["LimitSecMon"]) / 60;
			numSecThis.Value = Dec(row["LimitSec"]) / 60;
			numSmsMon.Value = Dec(row["LimitSmsMon"]);
			numSmsThis.Value = Dec(row["LimitSms"]);
			numReload.Value = Dec(row["ReloadMonthDay"]);
			DbEnum modes = accessor.GetEnumByName("AOC_TARIF_CREDIT_MODE_ENUM");
			if (modes != null)
				foreach (DbEnumItem item in modes.Items)
				{
					CCAddComboItem ci = new CCAddComboItem(National.GetText("AOC_TARIF_CREDIT_MODE_" + item.Name), item.Value);
					cmbMode.Items.Add(ci);
					// The mode is compared only when the row holds a decimal. A DBNull leaves no
					// item selected, and Mode then returns null.
					if (row["Mode"] is decimal && (decimal)row["Mode"] == item.Value)
						cmbMode.SelectedItem = ci;
				}
		}

		private static decimal Dec(object o)
		{
			// Anything that is not a decimal, such as DBNull, counts as 0.
			return o is decimal ? (decimal)o : 0m;
		}

		/// <summary>
		/// The two seconds limits come back in minutes, as the form shows them.
		/// </summary>
		public decimal LimitSecMon { get { return numSecMon.Value; } }
		public decimal LimitSecThisMon { get { return numSecThis.Value; } }
		public decimal LimitSmsMon { get { return numSmsMon.Value; } }
		public decimal LimitSmsThisMon { get { return numSmsThis.Value; } }
		public decimal ReloadMonthDay { get { return numReload.Value; } }

		/// <summary>
		/// The chosen mode value, or null when none is chosen.
		/// </summary>
		public object Mode
		{
			get { return cmbMode.SelectedItem == null ? null : (object)((CCAddComboItem)cmbMode.SelectedItem).m_Value; }
		}

		/// <summary>
		/// Adds a caption and a spin box straight onto the form. The caption's text starts out as
		/// its tag.
		/// </summary>
		private NumericUpDown AddRow(string tag, int y, decimal min, decimal max)
		{
			Label l = new Label();
			l.AutoSize = true; l.Location = new Point(12, y + 3); l.Tag = tag; l.Text = tag;
			NumericUpDown n = new NumericUpDown();
			n.Location = new Point(200, y); n.Size = new Size(100, 20); n.Minimum = min; n.Maximum = max;
			Controls.Add(l);
			Controls.Add(n);
			return n;
		}

		/// <summary>
		/// The monthly limits allow -1, the this-month limits start at 0, and the reload day runs
		/// from 0 to 255. Rows are 28 pixels apart.
		/// </summary>
		private void InitializeComponent()
		{
			SuspendLayout();
			numSecMon = AddRow("TF_CREDIT_LIMIT_SEC_MON", 12, -1, 1000000);
			numSecThis = AddRow("TF_CREDIT_LIMIT_SEC_THIS_MON", 40, 0, 1000000);
			numSmsMon = AddRow("TF_CREDIT_LIMIT_SMS_MON", 68, -1, 1000000);
			numSmsThis = AddRow("TF_CREDIT_LIMIT_SMS_THIS_MON", 96, 0, 1000000);
			numReload = AddRow("TF_CREDIT_RELOAD_MONTH_DAY", 124, 0, 255);
			Label l = new Label();
			l.AutoSize = true; l.Location = new Point(12, 155); l.Tag = "TF_CREDIT_MODE"; l.Text = "Mode";
			cmbMode = new ComboBox();
			cmbMode.DropDownStyle = ComboBoxStyle.DropDownList; cmbMode.Location = new Point(200, 152); cmbMode.Size = new Size(100, 21);
			btnOk = new Button(); btnCancel = new Button();
			btnOk.DialogResult = DialogResult.OK; btnOk.Location = new Point(12, 190); btnOk.Tag = "COMMON_OK"; btnOk.Text = "OK";
			btnCancel.DialogResult = DialogResult.Cancel; btnCancel.Location = new Point(225, 190); btnCancel.Tag = "COMMON_CANCEL"; btnCancel.Text = "Cancel";
			AcceptButton = btnOk; CancelButton = btnCancel;
			Controls.AddRange(new Control[] { l, cmbMode, btnOk, btnCancel });
			ClientSize = new Size(312, 225);
			Name = "CreditEdit";
			Tag = "TF_CREDIT_SETTINGS";
			StartPosition = FormStartPosition.CenterParent;
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
