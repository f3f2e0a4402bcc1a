namespace AdminAPI.Net
{
	partial class NetTftpcSvrStatus
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label labelFailed;
		private System.Windows.Forms.Label labelNextSync;
		private System.Windows.Forms.Label labelSucceeded;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}

		#region Kód vygenerovaný pomocí Návrháře komponent

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelFailed = new System.Windows.Forms.Label();
			this.labelNextSync = new System.Windows.Forms.Label();
			this.labelSucceeded = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labelFailed
			// 
			this.labelFailed.AutoSize = true;
			this.labelFailed.Location = new System.Drawing.Point(11, 52);
			this.labelFailed.Name = "labelFailed";
			this.labelFailed.Size = new System.Drawing.Size(56, 13);
			this.labelFailed.TabIndex = 5;
			this.labelFailed.Text = "FilesCount";
			this.labelFailed.Click += new System.EventHandler(this.labelFailed_Click);
			// 
			// labelNextSync
			// 
			this.labelNextSync.AutoSize = true;
			this.labelNextSync.Location = new System.Drawing.Point(11, 27);
			this.labelNextSync.Name = "labelNextSync";
			this.labelNextSync.Size = new System.Drawing.Size(80, 13);
			this.labelNextSync.TabIndex = 4;
			this.labelNextSync.Text = "StatusMessage";
			this.labelNextSync.Click += new System.EventHandler(this.labelNextSync_Click);
			// 
			// labelSucceeded
			// 
			this.labelSucceeded.AutoSize = true;
			this.labelSucceeded.Location = new System.Drawing.Point(11, 0);
			this.labelSucceeded.Name = "labelSucceeded";
			this.labelSucceeded.Size = new System.Drawing.Size(37, 13);
			this.labelSucceeded.TabIndex = 3;
			this.labelSucceeded.Text = "Status";
			this.labelSucceeded.Click += new System.EventHandler(this.labelSucceeded_Click);
			// 
			// NetTftpcSvrStatus
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.labelFailed);
			this.Controls.Add(this.labelNextSync);
			this.Controls.Add(this.labelSucceeded);
			this.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.Name = "NetTftpcSvrStatus";
			this.Size = new System.Drawing.Size(503, 101);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
