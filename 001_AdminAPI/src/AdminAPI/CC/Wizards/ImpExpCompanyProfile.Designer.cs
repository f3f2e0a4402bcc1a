namespace AdminAPI.CC.Wizards
{
	partial class ImpExpCompanyProfile
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.m_FoldBrows = new System.Windows.Forms.FolderBrowserDialog();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.tbxName = new System.Windows.Forms.TextBox();
			this.radioXML = new System.Windows.Forms.RadioButton();
			this.radioCSV = new System.Windows.Forms.RadioButton();
			this.btnExportDir = new System.Windows.Forms.Button();
			this.tbxExportPath = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.btnImportFile = new System.Windows.Forms.Button();
			this.tbxImportPath = new System.Windows.Forms.TextBox();
			this.button5 = new System.Windows.Forms.Button();
			this.button4 = new System.Windows.Forms.Button();
			this.tbxResult = new System.Windows.Forms.TextBox();
			this.m_CbxAssignToPort = new System.Windows.Forms.CheckBox();
			this.rdNewOnly = new System.Windows.Forms.RadioButton();
			this.rdRemoveOld = new System.Windows.Forms.RadioButton();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.button5);
			this.panel1.Controls.Add(this.button4);
			this.panel1.Tag = "WIZARD_IMPORT_EXPORT";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.rdNewOnly);
			this.panel2.Controls.Add(this.rdRemoveOld);
			this.panel2.Controls.Add(this.m_CbxAssignToPort);
			this.panel2.Controls.Add(this.label3);
			this.panel2.Controls.Add(this.btnImportFile);
			this.panel2.Controls.Add(this.tbxImportPath);
			this.panel2.Tag = "CC_WIZARD_IMPORT";
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.label2);
			this.panel3.Controls.Add(this.label1);
			this.panel3.Controls.Add(this.tbxName);
			this.panel3.Controls.Add(this.radioXML);
			this.panel3.Controls.Add(this.radioCSV);
			this.panel3.Controls.Add(this.btnExportDir);
			this.panel3.Controls.Add(this.tbxExportPath);
			this.panel3.Tag = "CC_WIZARD_EXPORT";
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.tbxResult);
			this.panel4.Tag = "CC_WIZARD_PROGRESS";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(3, 11);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(34, 13);
			this.label2.TabIndex = 26;
			this.label2.Tag = "COMMON_PATH";
			this.label2.Text = "Cesta";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 40);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(38, 13);
			this.label1.TabIndex = 25;
			this.label1.Tag = "COMMON_TITLE";
			this.label1.Text = "Nazev";
			// 
			// tbxName
			// 
			this.tbxName.Location = new System.Drawing.Point(42, 37);
			this.tbxName.Name = "tbxName";
			this.tbxName.Size = new System.Drawing.Size(268, 20);
			this.tbxName.TabIndex = 22;
			this.tbxName.TextChanged += new System.EventHandler(this.tbxName_TextChanged);
			// 
			// radioXML
			// 
			this.radioXML.AutoSize = true;
			this.radioXML.Checked = true;
			this.radioXML.Location = new System.Drawing.Point(6, 82);
			this.radioXML.Name = "radioXML";
			this.radioXML.Size = new System.Drawing.Size(70, 17);
			this.radioXML.TabIndex = 24;
			this.radioXML.TabStop = true;
			this.radioXML.Tag = "IMPORT_CP_XML";
			this.radioXML.Text = "radioXML";
			this.radioXML.UseVisualStyleBackColor = true;
			// 
			// radioCSV
			// 
			this.radioCSV.AutoSize = true;
			this.radioCSV.Location = new System.Drawing.Point(6, 63);
			this.radioCSV.Name = "radioCSV";
			this.radioCSV.Size = new System.Drawing.Size(69, 17);
			this.radioCSV.TabIndex = 23;
			this.radioCSV.TabStop = true;
			this.radioCSV.Tag = "IMPORT_CP_CSV";
			this.radioCSV.Text = "radioCSV";
			this.radioCSV.UseVisualStyleBackColor = true;
			// 
			// btnExportDir
			// 
			this.btnExportDir.Location = new System.Drawing.Point(316, 6);
			this.btnExportDir.Name = "btnExportDir";
			this.btnExportDir.Size = new System.Drawing.Size(25, 23);
			this.btnExportDir.TabIndex = 21;
			this.btnExportDir.Tag = "";
			this.btnExportDir.Text = "...";
			this.btnExportDir.UseVisualStyleBackColor = true;
			this.btnExportDir.Click += new System.EventHandler(this.buttonExportChoose_Click);
			// 
			// tbxExportPath
			// 
			this.tbxExportPath.Location = new System.Drawing.Point(42, 8);
			this.tbxExportPath.Name = "tbxExportPath";
			this.tbxExportPath.Size = new System.Drawing.Size(268, 20);
			this.tbxExportPath.TabIndex = 20;
			this.tbxExportPath.TextChanged += new System.EventHandler(this.tbxExportPath_TextChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(3, 11);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(34, 13);
			this.label3.TabIndex = 21;
			this.label3.Tag = "COMMON_PATH";
			this.label3.Text = "Cesta";
			// 
			// btnImportFile
			// 
			this.btnImportFile.Location = new System.Drawing.Point(316, 6);
			this.btnImportFile.Name = "btnImportFile";
			this.btnImportFile.Size = new System.Drawing.Size(25, 23);
			this.btnImportFile.TabIndex = 19;
			this.btnImportFile.Tag = "";
			this.btnImportFile.Text = "...";
			this.btnImportFile.UseVisualStyleBackColor = true;
			this.btnImportFile.Click += new System.EventHandler(this.buttonImportChoose_Click);
			// 
			// tbxImportPath
			// 
			this.tbxImportPath.Location = new System.Drawing.Point(42, 8);
			this.tbxImportPath.Name = "tbxImportPath";
			this.tbxImportPath.Size = new System.Drawing.Size(268, 20);
			this.tbxImportPath.TabIndex = 18;
			this.tbxImportPath.TextChanged += new System.EventHandler(this.tbxPath_TextChanged);
			// 
			// button5
			// 
			this.button5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.button5.Location = new System.Drawing.Point(177, 131);
			this.button5.Name = "button5";
			this.button5.Size = new System.Drawing.Size(75, 23);
			this.button5.TabIndex = 3;
			this.button5.Tag = "COMMON_EXPORT";
			this.button5.Text = "Export";
			this.button5.UseVisualStyleBackColor = true;
			this.button5.Click += new System.EventHandler(this.Export_Click);
			// 
			// button4
			// 
			this.button4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.button4.Location = new System.Drawing.Point(93, 131);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(75, 23);
			this.button4.TabIndex = 2;
			this.button4.Tag = "COMMON_IMPORT";
			this.button4.Text = "Import";
			this.button4.UseVisualStyleBackColor = true;
			this.button4.Click += new System.EventHandler(this.Import_Click);
			// 
			// tbxResult
			// 
			this.tbxResult.Location = new System.Drawing.Point(0, 0);
			this.tbxResult.Multiline = true;
			this.tbxResult.Name = "tbxResult";
			this.tbxResult.ReadOnly = true;
			this.tbxResult.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.tbxResult.Size = new System.Drawing.Size(325, 285);
			this.tbxResult.TabIndex = 2;
			// 
			// m_CbxAssignToPort
			// 
			this.m_CbxAssignToPort.AutoSize = true;
			this.m_CbxAssignToPort.Location = new System.Drawing.Point(6, 83);
			this.m_CbxAssignToPort.Name = "m_CbxAssignToPort";
			this.m_CbxAssignToPort.Size = new System.Drawing.Size(90, 17);
			this.m_CbxAssignToPort.TabIndex = 22;
			this.m_CbxAssignToPort.Tag = "IMPORT_CP_ASSIGNPORT";
			this.m_CbxAssignToPort.Text = "priraditNaPort";
			this.m_CbxAssignToPort.UseVisualStyleBackColor = true;
			// 
			// rdNewOnly
			// 
			this.rdNewOnly.AutoSize = true;
			this.rdNewOnly.Location = new System.Drawing.Point(6, 60);
			this.rdNewOnly.Name = "rdNewOnly";
			this.rdNewOnly.Size = new System.Drawing.Size(81, 17);
			this.rdNewOnly.TabIndex = 27;
			this.rdNewOnly.Tag = "IMPORT_CP_ADDNEWONLY";
			this.rdNewOnly.Text = "pouze nove";
			this.rdNewOnly.UseVisualStyleBackColor = true;
			// 
			// rdRemoveOld
			// 
			this.rdRemoveOld.AutoSize = true;
			this.rdRemoveOld.Checked = true;
			this.rdRemoveOld.Location = new System.Drawing.Point(6, 37);
			this.rdRemoveOld.Name = "rdRemoveOld";
			this.rdRemoveOld.Size = new System.Drawing.Size(162, 17);
			this.rdRemoveOld.TabIndex = 26;
			this.rdRemoveOld.TabStop = true;
			this.rdRemoveOld.Tag = "IMPORT_CP_ADDNEWREMOVEOLD";
			this.rdRemoveOld.Text = "pridat nove odebrat smazane";
			this.rdRemoveOld.UseVisualStyleBackColor = true;
			// 
			// ImpExpCompanyProfile
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(479, 368);
			this.Name = "ImpExpCompanyProfile";
			this.Tag = "CC_WIZARD_IMPORT_EXPORT";
			this.Text = "ImpExpCompanyProfile";
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.FolderBrowserDialog m_FoldBrows;
		private System.Windows.Forms.Button button5;
		private System.Windows.Forms.Button button4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btnImportFile;
		private System.Windows.Forms.TextBox tbxImportPath;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox tbxName;
		private System.Windows.Forms.RadioButton radioXML;
		private System.Windows.Forms.RadioButton radioCSV;
		private System.Windows.Forms.Button btnExportDir;
		private System.Windows.Forms.TextBox tbxExportPath;
		private System.Windows.Forms.TextBox tbxResult;
		private System.Windows.Forms.CheckBox m_CbxAssignToPort;
		private System.Windows.Forms.RadioButton rdNewOnly;
		private System.Windows.Forms.RadioButton rdRemoveOld;
	}
}
