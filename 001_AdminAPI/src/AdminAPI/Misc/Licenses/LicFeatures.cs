/*
 * Shows licensed features in a read-only grid whose columns are added in code rather than by the
 * designer. Init registers the LIC_FEATURES parameter, binds the grid to it, and inserts type,
 * subtype, quantity and requested-quantity columns at the front. The subtype column is a custom
 * item that reads each row's type value to decide how to turn the numeric subtype into text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace AdminAPI.Misc.Licenses
{
	/// <summary>
	/// Licence features
	/// </summary>
	[Description("Seznam licencovaných vlastností.")]
	public class LicFeatures : Wrapper.DbBasicView
	{
		private System.ComponentModel.IContainer components;
		private CommonUtils.FastDataGrid fastDataGrid;
		private System.Windows.Forms.Label labelFiles;
		private int m_LicFeatures;

		public LicFeatures()
		{
			InitializeComponent();
		}

		public override void Init()
		{
			// The integer returned here is the handle that Assign uses to bind the grid to this
			// parameter's data.
			m_LicFeatures = AddNeededPar("LIC_FEATURES", "", "", "Flags_PUBLIC", "");

			CommonUtils.FastDataGridComboBox fastDataGridComboBox;
			CommonUtils.FastDataGridItem fastDataGridItem;

			// Columns are inserted at indices 0 to 3, so they appear ahead of any items the grid
			// already has.
			Wrapper.DbAssignFastDataGrid assign = Assign(fastDataGrid, null, m_LicFeatures);

			fastDataGridComboBox = new CommonUtils.FastDataGridComboBox(false);
			fastDataGridComboBox.HeaderText = "LIC_FEATURE_TYPE";
			fastDataGridComboBox.ColumnName = "Id_Type";
			fastDataGridComboBox.Width = 250;
			// Each enum item gets a label key built by prefixing its name, so every new feature
			// type needs a matching text entry.
			foreach(Wrapper.DbEnumItem item in m_Accessor.GetEnumByName("LIC_FEATURE_TYPE").Items)
				fastDataGridComboBox.AddItem(item.Name, "LIC_FEATURE_TYPE_" + item.Name, true);
			assign.m_Grid.Items.Insert(0, fastDataGridComboBox);

			// The 0 is the DataRow column index from which the subtype item reads the feature
			// type.
			fastDataGridItem = new FastDataGridLicFeatureSubtype(0, m_Accessor);
			fastDataGridItem.HeaderText = "LIC_FEATURE_SUBTYPE";
			fastDataGridItem.ColumnName = "Id_Subtype";
			fastDataGridItem.Width = 120;
			assign.m_Grid.Items.Insert(1, fastDataGridItem);

			fastDataGridComboBox = new CommonUtils.FastDataGridComboBox(false);
			fastDataGridComboBox.HeaderText = "LIC_FEATURE_QTY";
			fastDataGridComboBox.ColumnName = "Qty";
			// Only the value -1 is mapped to the unlimited label.
			fastDataGridComboBox.AddItem(-1m, "LIC_FEATURE_QTY_UNLIMITED", true);		
			assign.m_Grid.Items.Insert(2, fastDataGridComboBox);
			
			fastDataGridItem = new CommonUtils.FastDataGridItem();
			fastDataGridItem.HeaderText = "LIC_FEATURE_REQESTED_QTY";
			fastDataGridItem.ColumnName = "RequestedQty";
			assign.m_Grid.Items.Insert(3, fastDataGridItem);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.fastDataGrid = new CommonUtils.FastDataGrid();
			this.labelFiles = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// fastDataGrid
			// 
			this.fastDataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.fastDataGrid.BackColor = System.Drawing.SystemColors.Window;
			this.fastDataGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.fastDataGrid.DataView = null;
			this.fastDataGrid.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.fastDataGrid.Location = new System.Drawing.Point(20, 29);
			this.fastDataGrid.Name = "fastDataGrid";
			this.fastDataGrid.ReadOnly = true;
			this.fastDataGrid.SelectedColumn = -1;
			this.fastDataGrid.SelectedRow = -1;
			this.fastDataGrid.Size = new System.Drawing.Size(588, 423);
			this.fastDataGrid.TabIndex = 0;
			// 
			// labelFiles
			// 
			this.labelFiles.AutoSize = true;
			this.labelFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.labelFiles.Location = new System.Drawing.Point(17, 13);
			this.labelFiles.Name = "labelFiles";
			this.labelFiles.Size = new System.Drawing.Size(138, 13);
			this.labelFiles.TabIndex = 1;
			this.labelFiles.Tag = "LIC_FEATURES";
			this.labelFiles.Text = "Licencované vlastnosti";
			// 
			// LicFeatures
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.labelFiles);
			this.Controls.Add(this.fastDataGrid);
			this.Name = "LicFeatures";
			this.Size = new System.Drawing.Size(630, 473);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}

	/// <summary>
	/// Subtype feature data 
	/// </summary>
	public class FastDataGridLicFeatureSubtype : CommonUtils.FastDataGridItem
	{
		/// <summary>
		/// Index into the DataRow, not the grid, where the feature type name is read.
		/// </summary>
		private int m_TypeColumnPos;
		private Wrapper.DbEnum m_PortTypeEnum;
		private Wrapper.DbEnum m_ChannelTypeEnum;

		public FastDataGridLicFeatureSubtype(int typeColumnPos, Wrapper.DbAccessor accessor)
		{
			m_TypeColumnPos = typeColumnPos;
			m_PortTypeEnum = accessor.GetEnumByName("PS_PORT_TYPE");					
			m_ChannelTypeEnum = accessor.GetEnumByName("SW_CHANNEL_TYPE");					
		}

		public override string Get(DataRow row, bool edit)
		{
			// The type's text chooses how the subtype number is decoded; any other type yields an
			// empty cell.
			switch (row[m_TypeColumnPos].ToString())
			{
				case "PS_PORT":
				case "PS_CHANNEL":
					// Port and channel features share the port enum; if that enum could not be
					// loaded, the cell is empty.
					return m_PortTypeEnum != null ? CommonUtils.National.GetText("LIC_FEATURE_PORT_TYPE_" + m_PortTypeEnum.GetName((decimal)row[ColumnPos])) : "";

				case "SW_CHANNEL":
					return m_ChannelTypeEnum != null ? CommonUtils.National.GetText("LIC_FEATURE_CHANNEL_TYPE_" + m_ChannelTypeEnum.GetName((decimal)row[ColumnPos])) : "";
					
				case "SURF_CHANNEL":
					// The board id is split into four bytes, high byte first: 0x01020304 gives 1,
					// 2, 3, 4. Decimal.ToUInt32 throws OverflowException for negative or too-large
					// values.
					uint Id_Board = Decimal.ToUInt32((decimal)row[ColumnPos]);
					return string.Format(CommonUtils.National.GetText("LIC_FEATURE_SUBTYPE_SURF_BOARD"), Id_Board >> 24 & 0xFF, (Id_Board >> 16) & 0xFF, (Id_Board >> 8) & 0xFF, (Id_Board & 0xFF));
			}
			return "";
		}
	}
}
