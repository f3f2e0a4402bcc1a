/*
 * Shows detected hardware boards in a read-only grid bound to NS_BOARD_DET. Init registers the
 * table, binds the grid and appends the columns in display order: address, board, serial and MAC.
 * Each custom column item turns one data row into display text. A context menu writes the grid to
 * a CSV file the user picks.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Wrapper;
using AdminAPI;
using CommonUtils;

namespace BraviLor
{
	public class BoardsDet : DbBasicView
	{
		private int m_BoardDet;
		private System.ComponentModel.IContainer components;
		private CommonUtils.FastDataGrid fastDataGrid1;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem exportToCSVToolStripMenuItem;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;

		public BoardsDet()
		{
			InitializeComponent();
		}

		public override void Init()
		{
			// Keep this before Assign, because the handle it returns is what binds the grid to
			// NS_BOARD_DET. The condition string leaves out rows whose Type is NOT_DETECTED.
			m_BoardDet=AddNeededPar("NS_BOARD_DET","","","Type<>'NOT_DETECTED'", "Key_Case,Key_Board");
			Assign(fastDataGrid1,null,m_BoardDet);
			// Columns appear in the order they are added. Serial needs no formatting, so it uses a
			// plain FastDataGridItem.
			fastDataGrid1.Items.Add(new BoardsDetAddress());
			fastDataGrid1.Items.Add(new BoardsDetBoard(m_Accessor));
			FastDataGridItem item =new FastDataGridItem();
			item.IsTextNational=true;
			item.HeaderText="NS_HW_SERIAL";
			item.ColumnName="Serial";
			fastDataGrid1.Items.Add(item);
			fastDataGrid1.Items.Add(new BoardsDetMAC());
		}

		private void exportToCSVToolStripMenuItem_Click(object sender, EventArgs e)
		{
			saveFileDialog1.Filter=National.GetText("NS_HW_EXPORT_FILES");
			if(saveFileDialog1.ShowDialog()==DialogResult.OK)
			{
				// A false result means the export failed, and the message then shows the chosen
				// file name.
				if(!fastDataGrid1.ExportToCSV(saveFileDialog1.FileName, true))
				{
					MessageBox.Show(string.Format(National.GetText("NS_HW_INFO1"),saveFileDialog1.FileName),
						National.GetText("COMMON_ERROR"),MessageBoxButtons.OK,MessageBoxIcon.Question);
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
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
			this.components = new System.ComponentModel.Container();
			this.fastDataGrid1 = new CommonUtils.FastDataGrid();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.exportToCSVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// fastDataGrid1
			// 
			this.fastDataGrid1.AllowSort = false;
			this.fastDataGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.fastDataGrid1.BackColor = System.Drawing.SystemColors.Window;
			this.fastDataGrid1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.fastDataGrid1.ContextMenuStrip = this.contextMenuStrip1;
			this.fastDataGrid1.DataView = null;
			this.fastDataGrid1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.fastDataGrid1.Location = new System.Drawing.Point(15, 17);
			this.fastDataGrid1.Name = "fastDataGrid1";
			this.fastDataGrid1.ReadOnly = true;
			this.fastDataGrid1.SelectedColumn = -1;
			this.fastDataGrid1.SelectedRow = -1;
			this.fastDataGrid1.SelectWholeRow = true;
			this.fastDataGrid1.Size = new System.Drawing.Size(575, 441);
			this.fastDataGrid1.TabIndex = 0;
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportToCSVToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(149, 26);
			// 
			// exportToCSVToolStripMenuItem
			// 
			this.exportToCSVToolStripMenuItem.Name = "exportToCSVToolStripMenuItem";
			this.exportToCSVToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
			this.exportToCSVToolStripMenuItem.Tag = "NS_HW_EXPORT_TO_CSV";
			this.exportToCSVToolStripMenuItem.Text = "ExportToCSV";
			this.exportToCSVToolStripMenuItem.Click += new System.EventHandler(this.exportToCSVToolStripMenuItem_Click);
			// 
			// BoardsDet
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.fastDataGrid1);
			this.Name = "BoardsDet";
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}

	public class BoardsDetAddress : FastDataGridItem
	{
		public BoardsDetAddress()
		{
			IsTextNational=true;
			HeaderText="NS_HW_ADDRESS";
			ColumnName="Key_Case";
			Width=60;
		}

		public override string Get(DataRow row, bool edit)
		{
			int iCase,iBoard;
			// The keys arrive boxed as decimal, so they are unboxed to decimal first. A direct int
			// cast on the boxed value would throw InvalidCastException.
			iCase=(int)(decimal)row["Key_Case"]; 
			iBoard=(int)(decimal)row["Key_Board"];
			iBoard=BoardsDef.RemapBoard(iCase,iBoard);
			// The case is shown one-based and the board after remapping. For example, Key_Case 0
			// with a remapped board 3 gives "1:3".
			return string.Format("{0}:{1}",iCase+1,iBoard);
		}
	}

	public class BoardsDetBoard : FastDataGridItem
	{
		private DbAccessor m_Acc;

		public BoardsDetBoard(DbAccessor acc)
		{
			IsTextNational=true;
			HeaderText="NS_HW_BOARD";
			ColumnName="Type";
			Width=220;
			m_Acc=acc;
		}

		public override string Get(DataRow row, bool edit)
		{
			BoardDef det;
			// Subtype must hold a decimal or the cast throws. An unknown Type/Subtype pair leaves
			// the cell empty.
			det=BoardsDef.GetBoard(m_Acc,row["Type"].ToString(),(decimal)row["Subtype"]);
			if(det==null)
			{
				return "";
			}
			return det.ToString();
		}
	}

	public class BoardsDetMAC : FastDataGridItem
	{
		public BoardsDetMAC()
		{
			IsTextNational=true;
			HeaderText="NS_HW_MAC_ADDRESS";
			ColumnName="MacAddr";
			Width=120;
		}

		public override string Get(DataRow row, bool edit)
		{
			// The column must hold a byte array, because a DBNull value fails the cast.
			return DbAssignHexBox.ToHex((byte[])row["MacAddr"],6,'-');
		}
	}
}
