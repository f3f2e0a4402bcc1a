using System.Security;
namespace Wrapper
{
	partial class ZenlavikFileProgressDialog
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button CancelButton1;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.Label SourceLabel;
		private System.Windows.Forms.Label SourceText;
		private System.Windows.Forms.Label DestinationLabel;
		private System.Windows.Forms.Label DestinationText;
		private Wrapper.ZenlavikFile zenlavikFile1;
		private Wrapper.ZenlavikStorage zenlavikStorage1;


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.CancelButton1 = new System.Windows.Forms.Button();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.SourceLabel = new System.Windows.Forms.Label();
			this.SourceText = new System.Windows.Forms.Label();
			this.DestinationLabel = new System.Windows.Forms.Label();
			this.DestinationText = new System.Windows.Forms.Label();
			this.zenlavikFile1 = new Wrapper.ZenlavikFile(this.components);
			this.zenlavikStorage1 = new Wrapper.ZenlavikStorage(this.components);
			this.SuspendLayout();
			// 
			// CancelButton1
			// 
			this.CancelButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.CancelButton1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelButton1.Location = new System.Drawing.Point(355, 94);
			this.CancelButton1.Name = "CancelButton1";
			this.CancelButton1.Size = new System.Drawing.Size(75, 23);
			this.CancelButton1.TabIndex = 0;
			this.CancelButton1.Tag = "COMMON_CANCEL";
			this.CancelButton1.Text = "Cancel";
			this.CancelButton1.UseVisualStyleBackColor = true;
			// 
			// progressBar1
			// 
			this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.progressBar1.Location = new System.Drawing.Point(12, 61);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(418, 18);
			this.progressBar1.TabIndex = 1;
			// 
			// SourceLabel
			// 
			this.SourceLabel.AutoSize = true;
			this.SourceLabel.Location = new System.Drawing.Point(9, 9);
			this.SourceLabel.Name = "SourceLabel";
			this.SourceLabel.Size = new System.Drawing.Size(0, 13);
			this.SourceLabel.TabIndex = 4;
			this.SourceLabel.Tag = "";
			// 
			// SourceText
			// 
			this.SourceText.AutoSize = true;
			this.SourceText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.SourceText.Location = new System.Drawing.Point(97, 9);
			this.SourceText.Name = "SourceText";
			this.SourceText.Size = new System.Drawing.Size(0, 13);
			this.SourceText.TabIndex = 5;
			// 
			// DestinationLabel
			// 
			this.DestinationLabel.AutoSize = true;
			this.DestinationLabel.Location = new System.Drawing.Point(9, 33);
			this.DestinationLabel.Name = "DestinationLabel";
			this.DestinationLabel.Size = new System.Drawing.Size(0, 13);
			this.DestinationLabel.TabIndex = 6;
			this.DestinationLabel.Tag = "";
			// 
			// DestinationText
			// 
			this.DestinationText.AutoSize = true;
			this.DestinationText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.DestinationText.Location = new System.Drawing.Point(97, 33);
			this.DestinationText.Name = "DestinationText";
			this.DestinationText.Size = new System.Drawing.Size(0, 13);
			this.DestinationText.TabIndex = 7;
			// 
			// ZenlavikFileProgressDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.CancelButton1;
			this.ClientSize = new System.Drawing.Size(444, 131);
			this.Controls.Add(this.DestinationText);
			this.Controls.Add(this.DestinationLabel);
			this.Controls.Add(this.SourceText);
			this.Controls.Add(this.SourceLabel);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.CancelButton1);
			this.MinimumSize = new System.Drawing.Size(450, 156);
			this.Name = "ZenlavikFileProgressDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Action";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ZenlavikFileProgressDialog_FormClosed);
			this.ResumeLayout(false);
			this.PerformLayout();
		}


		#endregion
	}
}
