namespace AdminAPI.Fs
{
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using CommonUtils;


	public class FsStorageLogicalQuotas : Wrapper.DbBasicView
	{
		private CommonUtils.FastDataGrid fastDataGrid1;
		private IContainer components = null;
		private int m_LogicalStorageUsers;

		private Wrapper.DbAssignFastDataGrid m_DataGrid;

		public FsStorageLogicalQuotas()
		{
		    InitializeComponent();
		}

		public override void Init()
		{
		    this.m_LogicalStorageUsers = this.AddNeededPar("FS_QUOTA", string.Empty, string.Empty, "Key_Service='Par(LogStorageService)'", string.Empty);
		    m_DataGrid = Assign(fastDataGrid1, null, m_LogicalStorageUsers);
				
		    SidTypeFastDataGridItem subjTypeItem = new SidTypeFastDataGridItem(m_DataGrid, "FS_SUBJECT_TYPE");
		    subjTypeItem.HeaderText = "SID_TYPE";
		    subjTypeItem.SidTypeName  = "Key_Sid_Type";
		    subjTypeItem.Width = 80;
		    m_DataGrid.m_Grid.Items.Add(subjTypeItem);

		    SidIdFastDataGridItem subjIdItem = new SidIdFastDataGridItem(m_DataGrid);
		    subjIdItem.HeaderText = "SID_ID";
                    subjIdItem.SidTypeName= "Key_Sid_Type";
                    subjIdItem.SidIdName = "Key_Sid_Id";
		    subjIdItem.Width = 200;
		    m_DataGrid.m_Grid.Items.Add(subjIdItem);

		    CommonUtils.FastDataGridNumber quotaUsageItem = new CommonUtils.FastDataGridNumber();
		    quotaUsageItem.HeaderText = "FS_QUOTA_USAGE";
		    quotaUsageItem.ColumnName = "UseQuota";
		    quotaUsageItem.Width = 100;
		    m_DataGrid.m_Grid.Items.Add(quotaUsageItem);

		    CommonUtils.FastDataGridNumber maxItemSizeItem = new CommonUtils.FastDataGridNumber();
		    maxItemSizeItem.HeaderText = "FS_QUOTA_ITEM_MAX_SIZE";
		    maxItemSizeItem.ColumnName = "MaxFileSize";
		    maxItemSizeItem.Width = 100;
		    m_DataGrid.m_Grid.Items.Add(maxItemSizeItem);

		    CommonUtils.FastDataGridNumber itemNumberItem = new CommonUtils.FastDataGridNumber();
		    itemNumberItem.HeaderText = "FS_QUOTA_ITEM_NUMBER";
		    itemNumberItem.ColumnName = "MaxNumberOfFiles";
		    itemNumberItem.Width = 100;
		    m_DataGrid.m_Grid.Items.Add(itemNumberItem);

		    CommonUtils.FastDataGridNumber itemLifeItem = new CommonUtils.FastDataGridNumber();
		    itemLifeItem.HeaderText = "FS_QUOTA_ITEM_LIFE";
	            itemLifeItem.ColumnName = "TimeAlive";
		    itemLifeItem.Width = 100;
		    m_DataGrid.m_Grid.Items.Add(itemLifeItem);

		    CommonUtils.FastDataGridCheck itemOldestItem = new CommonUtils.FastDataGridCheck();
		    itemOldestItem.HeaderText = "FS_QUOTA_ITEM_DELETE_OLDEST";
	            itemOldestItem.ColumnName = "Flags_DELETE_OLDEST";
		    itemOldestItem.Width = 100;
		    m_DataGrid.m_Grid.Items.Add(itemOldestItem);

		  base.Init();
		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.fastDataGrid1 = new CommonUtils.FastDataGrid();
			this.SuspendLayout();
			// 
			// fastDataGrid1
			// 
			this.fastDataGrid1.BackColor = System.Drawing.SystemColors.Window;
			this.fastDataGrid1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.fastDataGrid1.DataView = null;
			this.fastDataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fastDataGrid1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.fastDataGrid1.Location = new System.Drawing.Point(0, 0);
			this.fastDataGrid1.Name = "fastDataGrid1";
			this.fastDataGrid1.SelectedColumn = -1;
			this.fastDataGrid1.SelectedRow = -1;
			this.fastDataGrid1.Size = new System.Drawing.Size(604, 474);
			this.fastDataGrid1.TabIndex = 0;
			// 
			// FsStorageLogicalQuotas
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.fastDataGrid1);
			this.Name = "FsStorageLogicalQuotas";
			this.ResumeLayout(false);
		}
		#endregion
	}

}   // namespace AdminAPI.Fs
