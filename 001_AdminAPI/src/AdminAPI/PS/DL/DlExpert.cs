using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using Wrapper;


namespace AdminAPI.PS.DL
{
	/// <summary>
	/// Only a docked, empty group box. This view adds no assigns and keeps the base Init, so it
	/// shows no database values.
	/// </summary>
	public class DlExpert : Wrapper.DbBasicView
	{
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public DlExpert()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}


#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(310, 150);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Tag = "DL_EXPERT_BOX";
			this.groupBox1.Text = "Dl Expert settings";
			// 
			// DlExpert
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.groupBox1);
			this.Name = "DlExpert";
			this.Size = new System.Drawing.Size(310, 150);
			this.ResumeLayout(false);

		}
#endregion
	}
}
