/*
 * Binds the fields of the CCT_AC_PARAMS record to the controls of a page and adds an assign that
 * watches how many records there are. Init registers the table, binds the combo, the timeout box
 * and the two flag checks, and then attaches AssignACParamsError, which shows and handles the
 * repair controls.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Wrapper;

namespace AdminAPI.Global.ACParameters
{
	/// <summary>
	/// Autoclip parameters, one record of CCT_AC_PARAMS (key 0): which calls are remembered, for
	/// how long [s], and whether a remembered call is deleted or started again when its time is out
	/// (the action that the autoclip routers page shows). While the record is missing, or when there
	/// are more, the warning and the button that repairs it are shown.
	/// </summary>
	public class ACParametersMain : DbBasicView
	{
		int m_Params;
		ComboBox cbxStoreType;
		Label lblStoreType;
		NumericUpDown numTimeout;
		Label lblTimeout;
		CheckBox cbxDelete;
		CheckBox cbxRestart;
		Label label1;
		Button button1;

		public ACParametersMain()
		{
			InitializeComponent();
		}

		public override void Init()
		{
			m_Params = AddNeededPar("CCT_AC_PARAMS", "", "");
			Assign(cbxStoreType, lblStoreType, m_Params, "StoreType", "GLOBAL_ACPARAMS_STORE_");
			Assign(numTimeout, lblTimeout, m_Params, "TimeOut", 1);
			Assign(cbxDelete, null, m_Params, "Flags_TIMEOUT_DELETE");
			Assign(cbxRestart, null, m_Params, "Flags_TIMEOUT_RESTART");
			AddAssign(new AssignACParamsError(this, label1, button1, m_Params));
		}

		/// <summary>
		/// The maximum of numTimeout is the decimal whose low 32 bits are all set, which is
		/// 4294967295.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.lblStoreType = new Label();
			this.lblStoreType.AutoSize = true;
			this.lblStoreType.Location = new Point(12, 15);
			this.lblStoreType.Name = "lblStoreType";
			this.lblStoreType.Tag = "GLOBAL_ACPARAMS_STORE";
			this.lblStoreType.Text = "Remembered calls";
			this.cbxStoreType = new ComboBox();
			this.cbxStoreType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbxStoreType.Location = new Point(176, 12);
			this.cbxStoreType.Name = "cbxStoreType";
			this.cbxStoreType.Size = new Size(160, 21);
			this.cbxStoreType.TabIndex = 0;
			this.lblTimeout = new Label();
			this.lblTimeout.AutoSize = true;
			this.lblTimeout.Location = new Point(12, 44);
			this.lblTimeout.Name = "lblTimeout";
			this.lblTimeout.Tag = "GLOBAL_ACPARAMS_TIME";
			this.lblTimeout.Text = "Time [s]";
			this.numTimeout = new NumericUpDown();
			this.numTimeout.Location = new Point(176, 42);
			this.numTimeout.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
			this.numTimeout.Name = "numTimeout";
			this.numTimeout.Size = new Size(120, 20);
			this.numTimeout.TabIndex = 1;
			this.cbxDelete = new CheckBox();
			this.cbxDelete.AutoSize = true;
			this.cbxDelete.Location = new Point(12, 72);
			this.cbxDelete.Name = "cbxDelete";
			this.cbxDelete.Tag = "GLOBAL_ACPARAMS_DEL";
			this.cbxDelete.Text = "Delete";
			this.cbxDelete.TabIndex = 2;
			this.cbxRestart = new CheckBox();
			this.cbxRestart.AutoSize = true;
			this.cbxRestart.Location = new Point(12, 98);
			this.cbxRestart.Name = "cbxRestart";
			this.cbxRestart.Tag = "GLOBAL_ACPARAMS_RES";
			this.cbxRestart.Text = "Reset";
			this.cbxRestart.TabIndex = 3;
			this.label1 = new Label();
			this.label1.AutoSize = true;
			this.label1.ForeColor = Color.Red;
			this.label1.Location = new Point(12, 132);
			this.label1.Name = "label1";
			this.label1.Visible = false;
			this.button1 = new Button();
			this.button1.Location = new Point(12, 156);
			this.button1.Name = "button1";
			this.button1.Size = new Size(111, 23);
			this.button1.Tag = "GLOBAL_LOCALIZATION_REPAIR";
			this.button1.Text = "Repair";
			this.button1.Visible = false;
			this.Controls.AddRange(new Control[] { this.lblStoreType, this.cbxStoreType, this.lblTimeout, this.numTimeout,
				this.cbxDelete, this.cbxRestart, this.label1, this.button1 });
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.Name = "ACParametersMain";
			this.Size = new Size(500, 300);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}

	/// <summary>
	/// Shows the warning and the repair button while CCT_AC_PARAMS does not hold exactly one
	/// record; the button inserts the missing record (key 0) or deletes the extra ones.
	/// </summary>
	public class AssignACParamsError : DbAssignCommon
	{
		int m_Par;
		Label m_Label;
		Button m_Button;

		public AssignACParamsError(DbBasicView view, Label label, Button button, int par)
			: base(view)
		{
			m_Label = label;
			m_Button = button;
			m_Par = AddPar(par, true, "Id", typeof(decimal));
			m_Button.Click += new EventHandler(button_Click);
		}

		public override void ClearData()
		{
			m_Label.Visible = false;
			m_Button.Visible = false;
		}

		public override void SetData(SetDataEvent e)
		{
			DataView rows = GetPar(m_Par);
			// A null view also counts as an error, but the label text is then left as it was.
			bool error = rows == null || rows.Count != 1;
			if (rows != null && error)
			{
				// No record gives ERROR1 and more than one gives ERROR2; for example, three rows
				// show ERROR2.
				m_Label.Tag = rows.Count == 0 ? "GLOBAL_ACPARAMS_ERROR1" : "GLOBAL_ACPARAMS_ERROR2";
				m_Label.Text = CommonUtils.National.GetText((string)m_Label.Tag);
			}
			m_Label.Visible = error;
			m_Button.Visible = error;
		}

		private void button_Click(object sender, EventArgs e)
		{
			DataView rows = GetPar(m_Par);
			if (rows == null)
				return;
			// Begin and End wrap the insert or the deletes as one batch of the accessor.
			m_View.m_Accessor.Begin(null);
			if (rows.Count == 0)
				m_View.m_Accessor.Insert("CCT_AC_PARAMS", "0");
			// The first row in view order is kept and every later one deleted, so with three rows,
			// rows 1 and 2 go. With no rows the loop does nothing after the insert.
			for (int i = 1; i < rows.Count; i++)
				m_View.m_Accessor.Delete(rows[i].Row);
			m_View.m_Accessor.End();
		}
	}
}
