/*
 * Init registers the page's database parameters, and the assigners that fill its controls, with
 * the DbBasicView base, then calls base.Init. The grid lists the NS_CASE_CFG rows of rack 0 and
 * provides the selected row's Key_CaseId as CaseId. The case query and the first-board query
 * filter by it as Slf(CaseId), so they follow the list's selection. Each AddNeededPar returns a
 * handle that the grid and the assigners take, so the parameters are added before the assigners
 * that use them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CommonUtils;
using Wrapper;

namespace BraviLor
{
	/// <summary>
	/// Basic hardware page: the serial number of the detected CPU and the cases of rack 0. For the
	/// case chosen in the list it shows whether an extension case is enabled and which RAWDL port
	/// links an E1 extension case.
	/// </summary>
	public class Basic : DbBasicView
	{
		private IContainer components;
		private Label labelSerial;
		private TextBox textBoxSerial;
		private GroupBox groupBoxCases;
		private FastDataGrid fastDataGrid1;
		private Label labelEnabled;
		private CheckBox checkBoxEnabled;
		private Label labelE1Port;
		private ComboBox comboBoxE1Port;

		private int m_Cases;
		private int m_Case;
		private int m_CaseBoard;
		private int m_Ports;

		public Basic()
		{
			InitializeComponent();
		}

		public override void Init()
		{
			AddAssign(new AssignCpuSerialNum(this, labelSerial, textBoxSerial));

			m_Cases = AddNeededPar("NS_CASE_CFG", "", "", "Key_RackId=0", "Key_CaseId");
			DbAssignFastDataGrid grid = Assign(fastDataGrid1, null, m_Cases);
			grid.AddProvidedPar("CaseId", "Key_CaseId");
			SetProvidedParAsSelf("CaseId");

			// Columns are added in display order: the case id first, then its configured type.
			FastDataGridItem it = new FastDataGridItem();
			it.IsTextNational = true;
			it.HeaderText = "NS_HW_CASE";
			it.ColumnName = "Key_CaseId";
			fastDataGrid1.Items.Add(it);
			it = new FastDataGridItem();
			it.IsTextNational = true;
			it.HeaderText = "NS_HW_TYPE";
			it.ColumnName = "Cfg_Type";
			fastDataGrid1.Items.Add(it);

			m_Case = AddNeededPar("NS_CASE_CFG", "", "", "Key_RackId=0 AND Key_CaseId=Slf(CaseId)", "");
			// The enabled flag belongs to extension cases, whose first board is the ECPU.
			m_CaseBoard = AddNeededPar("NS_BOARD_CFG", "", "Type", "Key_Rack=0 AND Key_Case=Slf(CaseId) AND Key_Board=0", "");
			// Lists the ports with no filter; this is handed to the E1 port assigner together with
			// the cases and the chosen case.
			m_Ports = AddNeededPar("CCT_PORTS", "", "Id,Name,StackId");

			AddAssign(new AssignCaseEnabled(this, m_Case, m_CaseBoard, labelEnabled, checkBoxEnabled));
			AddAssign(new AssignE1ExtenderPort(this, m_Cases, m_Ports, m_Case, comboBoxE1Port));

			// Called last, once every parameter and assigner is registered.
			base.Init();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.labelSerial = new Label();
			this.textBoxSerial = new TextBox();
			this.groupBoxCases = new GroupBox();
			this.fastDataGrid1 = new FastDataGrid();
			this.labelEnabled = new Label();
			this.checkBoxEnabled = new CheckBox();
			this.labelE1Port = new Label();
			this.comboBoxE1Port = new ComboBox();
			this.groupBoxCases.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelSerial
			// 
			this.labelSerial.AutoSize = true;
			this.labelSerial.Location = new Point(12, 15);
			this.labelSerial.Name = "labelSerial";
			this.labelSerial.Tag = "NS_CPU_SERIAL_NUMBER_TEXT";
			this.labelSerial.Text = "CPU serial number";
			// 
			// textBoxSerial
			// 
			this.textBoxSerial.Location = new Point(180, 12);
			this.textBoxSerial.Name = "textBoxSerial";
			this.textBoxSerial.Size = new Size(200, 20);
			// 
			// fastDataGrid1
			// 
			this.fastDataGrid1.Location = new Point(10, 20);
			this.fastDataGrid1.Name = "fastDataGrid1";
			this.fastDataGrid1.ReadOnly = true;
			this.fastDataGrid1.SelectWholeRow = true;
			this.fastDataGrid1.Size = new Size(370, 180);
			// 
			// labelEnabled
			// 
			this.labelEnabled.AutoSize = true;
			this.labelEnabled.Location = new Point(10, 215);
			this.labelEnabled.Name = "labelEnabled";
			this.labelEnabled.Tag = "NS_HW_ENABLED";
			this.labelEnabled.Text = "Enabled";
			// 
			// checkBoxEnabled
			// 
			this.checkBoxEnabled.Location = new Point(170, 212);
			this.checkBoxEnabled.Name = "checkBoxEnabled";
			this.checkBoxEnabled.Size = new Size(20, 20);
			// 
			// labelE1Port
			// 
			this.labelE1Port.AutoSize = true;
			this.labelE1Port.Location = new Point(10, 243);
			this.labelE1Port.Name = "labelE1Port";
			this.labelE1Port.Tag = "NS_HW_PORT";
			this.labelE1Port.Text = "Port";
			// 
			// comboBoxE1Port
			// 
			this.comboBoxE1Port.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxE1Port.Location = new Point(170, 240);
			this.comboBoxE1Port.Name = "comboBoxE1Port";
			this.comboBoxE1Port.Size = new Size(200, 21);
			// 
			// groupBoxCases
			// 
			this.groupBoxCases.Controls.Add(this.fastDataGrid1);
			this.groupBoxCases.Controls.Add(this.labelEnabled);
			this.groupBoxCases.Controls.Add(this.checkBoxEnabled);
			this.groupBoxCases.Controls.Add(this.labelE1Port);
			this.groupBoxCases.Controls.Add(this.comboBoxE1Port);
			this.groupBoxCases.Location = new Point(12, 45);
			this.groupBoxCases.Name = "groupBoxCases";
			this.groupBoxCases.Size = new Size(390, 275);
			this.groupBoxCases.Tag = "NS_HW_CASE";
			this.groupBoxCases.Text = "Cases";
			// 
			// Basic
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.Controls.Add(this.labelSerial);
			this.Controls.Add(this.textBoxSerial);
			this.Controls.Add(this.groupBoxCases);
			this.Name = "Basic";
			this.Size = new Size(604, 474);
			this.groupBoxCases.ResumeLayout(false);
			this.groupBoxCases.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
