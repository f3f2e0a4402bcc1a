namespace AdminAPI.Net
{
    partial class NetSvcNtp
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBoxEnable = new System.Windows.Forms.CheckBox();
            this.textServer = new System.Windows.Forms.TextBox();
            this.labelServer = new System.Windows.Forms.Label();
            this.groupBoxStatus = new System.Windows.Forms.GroupBox();
            this.labelFailed = new System.Windows.Forms.Label();
            this.labelNextSync = new System.Windows.Forms.Label();
            this.labelSucceeded = new System.Windows.Forms.Label();
            this.groupBoxStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxEnable
            // 
            this.checkBoxEnable.AutoSize = true;
            this.checkBoxEnable.Location = new System.Drawing.Point(23, 21);
            this.checkBoxEnable.Name = "checkBoxEnable";
            this.checkBoxEnable.Size = new System.Drawing.Size(244, 17);
            this.checkBoxEnable.TabIndex = 0;
            this.checkBoxEnable.Tag = "NTP_ENABLE";
            this.checkBoxEnable.Text = "Synchronizovat čas s časovým serverem v síti";
            this.checkBoxEnable.UseVisualStyleBackColor = true;
            // 
            // textServer
            // 
            this.textServer.Location = new System.Drawing.Point(23, 64);
            this.textServer.Name = "textServer";
            this.textServer.Size = new System.Drawing.Size(335, 20);
            this.textServer.TabIndex = 1;
            // 
            // labelServer
            // 
            this.labelServer.AutoSize = true;
            this.labelServer.Location = new System.Drawing.Point(20, 48);
            this.labelServer.Name = "labelServer";
            this.labelServer.Size = new System.Drawing.Size(131, 13);
            this.labelServer.TabIndex = 2;
            this.labelServer.Tag = "NTP_SERVER";
            this.labelServer.Text = "Adresa časového serveru:";
            // 
            // groupBoxStatus
            // 
            this.groupBoxStatus.Controls.Add(this.labelFailed);
            this.groupBoxStatus.Controls.Add(this.labelNextSync);
            this.groupBoxStatus.Controls.Add(this.labelSucceeded);
            this.groupBoxStatus.Location = new System.Drawing.Point(23, 104);
            this.groupBoxStatus.Name = "groupBoxStatus";
            this.groupBoxStatus.Size = new System.Drawing.Size(335, 91);
            this.groupBoxStatus.TabIndex = 3;
            this.groupBoxStatus.TabStop = false;
            this.groupBoxStatus.Tag = "NTP_STATUS";
            this.groupBoxStatus.Text = "Výsledek synchronizace";
            // 
            // labelFailed
            // 
            this.labelFailed.AutoSize = true;
            this.labelFailed.Location = new System.Drawing.Point(6, 42);
            this.labelFailed.Name = "labelFailed";
            this.labelFailed.Size = new System.Drawing.Size(321, 13);
            this.labelFailed.TabIndex = 2;
            this.labelFailed.Text = "Poslední synchronizace selhala. Nedostatek správných odpovědí.";
            // 
            // labelNextSync
            // 
            this.labelNextSync.AutoSize = true;
            this.labelNextSync.Location = new System.Drawing.Point(6, 62);
            this.labelNextSync.Name = "labelNextSync";
            this.labelNextSync.Size = new System.Drawing.Size(287, 13);
            this.labelNextSync.TabIndex = 1;
            this.labelNextSync.Text = "Další synchronizace je naplánována na 27.6.2008 v 18:00.";
            // 
            // labelSucceeded
            // 
            this.labelSucceeded.AutoSize = true;
            this.labelSucceeded.Location = new System.Drawing.Point(6, 22);
            this.labelSucceeded.Name = "labelSucceeded";
            this.labelSucceeded.Size = new System.Drawing.Size(254, 13);
            this.labelSucceeded.TabIndex = 0;
            this.labelSucceeded.Text = "Čas byl úspěšně synchronizován 20.6.2008 v 18:00.";
            // 
            // NetSvcNtp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxStatus);
            this.Controls.Add(this.labelServer);
            this.Controls.Add(this.textServer);
            this.Controls.Add(this.checkBoxEnable);
            this.Name = "NetSvcNtp";
            this.Size = new System.Drawing.Size(489, 371);
            this.groupBoxStatus.ResumeLayout(false);
            this.groupBoxStatus.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBoxEnable;
        private System.Windows.Forms.TextBox textServer;
        private System.Windows.Forms.Label labelServer;
        private System.Windows.Forms.GroupBox groupBoxStatus;
        private System.Windows.Forms.Label labelNextSync;
        private System.Windows.Forms.Label labelSucceeded;
        private System.Windows.Forms.Label labelFailed;
    }
}
