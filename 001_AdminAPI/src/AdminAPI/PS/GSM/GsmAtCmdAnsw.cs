/*
 * Shows the answers to one GSM AT command. Init requests the GSMT_ATCMDS_ANSW rows filtered by
 * PortId and CmdId, passing PartNum as the last argument. It binds those rows to a grid with a
 * single Answ column.
 */
using CommonUtils;

namespace AdminAPI.PS.GSM
{
    public class GsmAtCmdAnsw : Wrapper.DbBasicView
    {
        private System.ComponentModel.IContainer components;
        private FastDataGrid fastDataGrid2;

        public GsmAtCmdAnsw()
        {
            InitializeComponent();
        }

        public override void Init()
        {
            int ParamNo = AddNeededPar("GSMT_ATCMDS_ANSW", "Par(PortId),Par(CmdId)", "", "", "PartNum");
            // The label argument is null because the grid has no caption label. The column layout
            // comes from InitializeComponent: Answ, 300 pixels wide, unsortable.
            Assign(fastDataGrid2, null, ParamNo);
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
            FastDataGridItem fastDataGridItem1 = new FastDataGridItem();
            this.fastDataGrid2 = new FastDataGrid();
            this.SuspendLayout();
            // 
            // fastDataGrid2
            // 
            this.fastDataGrid2.BackColor = System.Drawing.SystemColors.Window;
            this.fastDataGrid2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fastDataGrid2.DataView = null;
            this.fastDataGrid2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fastDataGrid2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            fastDataGridItem1.AllowSort = false;
            fastDataGridItem1.BackColor = System.Drawing.SystemColors.Window;
            fastDataGridItem1.ColumnName = "Answ";
            fastDataGridItem1.HeaderText = "GSM_ATCMD_ANSW_COLUMN";
            fastDataGridItem1.Width = 300;
            this.fastDataGrid2.Items.Add(fastDataGridItem1);
            this.fastDataGrid2.Location = new System.Drawing.Point(0, 0);
            this.fastDataGrid2.Name = "fastDataGrid2";
            this.fastDataGrid2.SelectedColumn = -1;
            this.fastDataGrid2.SelectedRow = -1;
            this.fastDataGrid2.SelectWholeRow = true;
            this.fastDataGrid2.Size = new System.Drawing.Size(604, 474);
            this.fastDataGrid2.TabIndex = 1;
            // 
            // GsmAtCmdAnsw
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.fastDataGrid2);
            this.Name = "GsmAtCmdAnsw";
            this.ResumeLayout(false);
        }
    }
}
