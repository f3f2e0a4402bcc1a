/*
 * Builds the wizard's last page, a scrolling panel to which callers add result rows as labels
 * stacked top to bottom. Every Insert overload ends in InsertText, InsertOffsetText or the
 * seven-argument InsertLeftRightText, and each of these places its labels at the running m_Top and
 * then moves m_Top down by the row height. When national is true, text goes through
 * CommonUtils.National.GetText before display. The page reports itself filled at all times, offers
 * only the Finish button and has no next page, so it closes the sequence reached through
 * SetPrevious and GetPrevious.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using AdminAPI;


namespace AdminAPI.CC.Wizards.WizardItems
{
    public class ResultItem : UserControl, IWizardItem
	{
		IWizardItem m_Previous;
		/// <summary>
		/// Y position in pnlResults where the next row goes; starts at 0 and only grows, so rows
		/// stay in the order they were inserted.
		/// </summary>
		int m_Top;
		/// <summary>
		/// Width kept free for the panel's vertical scrollbar; it is also reused as the left indent
		/// for offset rows.
		/// </summary>
		int m_ScrollBarWidth = 16;

		public ResultItem()
		{
			InitializeComponent();
			m_Top = 0;
  			this.GotFocus += new System.EventHandler(this.ResultItem_GotFocus);
			// Starts hidden; the wizard shows it through IWizardItem.Show.
			this.Hide();
		}

		private void ResultItem_GotFocus(object sender, System.EventArgs e)
		{
			// Raises DataFilled with Filled, which is always true, each time the page gets focus.
			if(DataFilled != null)
				DataFilled(this, new DataFilledEventArgs (Filled));
		}

		public event EventHandler<DataFilledEventArgs> DataFilled;

		public bool Filled
		{
			get
			{
				return true;
			}
		}

		public WizardButtons Buttons
		{
			get
			{
				return WizardButtons.Finish;
			}
		}
		#region IWizardItem Members

		public IWizardItem GetNext()
		{
			// Null marks this as the final page.
			return null;
		}

		public IWizardItem GetPrevious()
		{
			return m_Previous;
		}

		public void SetPrevious(IWizardItem item)
		{
			m_Previous = item;
		}

		public void Process()
		{
		}

		#endregion
		#region RESULT functions
		/// <summary>
		/// Adds one full-width row. With the designer's 345 px panel, the label may be at most 345
		/// - 16 = 329 px wide and 100 px tall, and m_Top then advances by the label's height.
		/// </summary>
		public void InsertText(string text, System.Drawing.FontStyle fontstyle, bool national)
		{
			Label myLabel = new Label();
			
			myLabel.Text= GetText(text, national);
			myLabel.AutoSize = true;
			myLabel.Font=new Font (myLabel.Font, fontstyle);
			myLabel.Top=m_Top;
			myLabel.MaximumSize = new System.Drawing.Size(this.pnlResults.Width - m_ScrollBarWidth, 100);

			this.pnlResults.Controls.Add (myLabel);
			m_Top=m_Top+myLabel.Height;
		}

		public void InsertOffsetText(string text, System.Drawing.FontStyle fontstyle, bool national)
		{
			Label myLabel = new Label();
			
			myLabel.Text = GetText(text, national);
			myLabel.AutoSize = true;
			myLabel.Font=new Font (myLabel.Font, fontstyle);
			myLabel.Top=m_Top;
			// Indents by the scrollbar width (16 px), while the maximum width stays the same as in
			// InsertText.
			myLabel.Left=m_ScrollBarWidth;
			myLabel.MaximumSize = new System.Drawing.Size(this.pnlResults.Width - m_ScrollBarWidth, 100);

			this.pnlResults.Controls.Add (myLabel);
			m_Top=m_Top+myLabel.Height;
		}

		/// <summary>
		/// Puts two labels on one row: the left one at leftOffset, the right one aligned to the
		/// panel's right edge less the scrollbar width and rightOffset.
		/// </summary>
		public void InsertLeftRightText(
			string ltext,
			string rtext, 
			System.Drawing.FontStyle lfontstyle, 
			System.Drawing.FontStyle rfontstyle,
			bool national,
			int leftOffset,
			int rightOffset)
		{
			Label left;
			Label right;
			left = new Label();
			right = new Label();
			left.Text = GetText(ltext, national);
			left.AutoSize = true;
			left.Font=new Font (left.Font, lfontstyle);
			left.Top=m_Top;
			left.Left=leftOffset;
			right.Text = GetText(rtext, national);
			right.AutoSize = true;
			right.Font=new Font (right.Font, rfontstyle);
			this.pnlResults.Controls.Add (left);
			this.pnlResults.Controls.Add (right);
			right.Top=m_Top;
			// Example: on a 345 px panel, a right label 100 px wide with rightOffset 0 gets Left =
			// 345 - 100 - 16 - 0 = 229.
			right.Left=this.pnlResults.Width-right.Width-m_ScrollBarWidth - rightOffset;

            // Each side is capped at half the panel less the scrollbar, 172 - 16 = 156 px for 345
            // px, and at 100 px height; the caps are set after the right label's Left was
            // computed.
            left.MaximumSize = new System.Drawing.Size(this.pnlResults.Width / 2 - m_ScrollBarWidth, 100);
            right.MaximumSize = new System.Drawing.Size(this.pnlResults.Width / 2 - m_ScrollBarWidth, 100);

			// Advances by the taller of the two labels so the next row clears both.
			m_Top=m_Top+(left.Height>right.Height ? left.Height : right.Height);
		}

		public void InsertLeftRightText(string ltext, string rtext, System.Drawing.FontStyle lfontstyle, System.Drawing.FontStyle rfontstyle, bool national)
		{
			this.InsertLeftRightText(ltext, rtext, lfontstyle, rfontstyle, national, 0, 0);
		}

		/// <summary>
		/// Returns text unchanged unless national is true.
		/// </summary>
		private string GetText(string text, bool national)
		{
			if (!national)
				return text;
			return CommonUtils.National.GetText(text);
		}

		public void InsertLeftRightText(string ltext, string rtext, bool national)
		{
			this.InsertLeftRightText(ltext, rtext, FontStyle.Regular, FontStyle.Regular, national);
		}

		public void InsertLeftRightText(string ltext, string rtext)
		{
			this.InsertLeftRightText(ltext, rtext, FontStyle.Regular, FontStyle.Regular, false);
		}

		public void InsertText(string text)
		{
			this.InsertText(text, FontStyle.Regular, false);
		}

		public void InsertText(string text, bool national)
		{
			this.InsertText(text, FontStyle.Regular, national);
		}

		public void InsertOffsetText (string text, bool national)
		{
			this.InsertOffsetText(text, FontStyle.Regular, national);
		}

		public void InsertLeftOffsetRightText(
			string ltext,
			string rtext,
			System.Drawing.FontStyle lfontstyle,
			System.Drawing.FontStyle rfontstyle,
			bool national)
		{
			// Indents the left text by the scrollbar width, matching InsertOffsetText rows.
			this.InsertLeftRightText(ltext, rtext, lfontstyle, rfontstyle, national, m_ScrollBarWidth, 0);
		}

		public void InsertLeftOffsetRightText (string ltext, string rtext, bool national)
		{
			this.InsertLeftOffsetRightText(ltext, rtext, FontStyle.Regular, FontStyle.Regular, national);
		}

		public void InsertLeftOffsetRightText (string ltext, string rtext)
		{
			this.InsertLeftOffsetRightText(ltext, rtext, FontStyle.Regular, FontStyle.Regular, false);
		}
		#endregion
		#region Designer generated code

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblHeader = new System.Windows.Forms.Label();
            this.pnlResults = new System.Windows.Forms.Panel();
            this.lblSaveDiscardInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblHeader.Location = new System.Drawing.Point(0, 0);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(175, 13);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Tag = "WIZITEM_RESULT_HEADER";
            this.lblHeader.Text = "WIZITEM_RESULT_HEADER";
            // 
            // pnlResults
            // 
            this.pnlResults.AutoScroll = true;
            this.pnlResults.Location = new System.Drawing.Point(0, 25);
            this.pnlResults.Name = "pnlResults";
            this.pnlResults.Size = new System.Drawing.Size(345, 211);
            this.pnlResults.TabIndex = 1;
            // 
            // lblSaveDiscardInfo
            // 
            this.lblSaveDiscardInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblSaveDiscardInfo.Location = new System.Drawing.Point(0, 239);
            this.lblSaveDiscardInfo.Name = "lblSaveDiscardInfo";
            this.lblSaveDiscardInfo.Size = new System.Drawing.Size(345, 46);
            this.lblSaveDiscardInfo.TabIndex = 2;
            this.lblSaveDiscardInfo.Tag = "WIZITEM_RESULT_SAVEDISCARDINFO";
            this.lblSaveDiscardInfo.Text = "WIZITEM_RESULT_SAVEDISCARDINFO";
            // 
            // ResultItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblSaveDiscardInfo);
            this.Controls.Add(this.pnlResults);
            this.Controls.Add(this.lblHeader);
            this.Name = "ResultItem";
            this.Size = new System.Drawing.Size(345, 285);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		#region IWizardItem Members

		/// <summary>
		/// Explicit interface members forward to the Control's own Show and Hide.
		/// </summary>
		void IWizardItem.Show()
		{
            this.Show();
		}

		void IWizardItem.Hide()
		{
            this.Hide();
		}

		#endregion
		System.Windows.Forms.Label lblHeader;
		System.Windows.Forms.Panel pnlResults;

		System.Windows.Forms.Label lblSaveDiscardInfo;
    }
}
