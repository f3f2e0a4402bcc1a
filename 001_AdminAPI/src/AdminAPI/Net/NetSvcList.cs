using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CommonUtils;
using Wrapper;

namespace AdminAPI.Net
{
	/// <summary>
	/// Fixed list of the network services that can be configured.
	/// </summary>
	[Description("Seznam síťových služeb.")]
	public class NetSvcList : DbBasicView
	{
		// Přiřazovač pro zobrazení v komponentě ListBox.
		private DbAssignListBox m_ListBox;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ListBox listBox;
		
		//------------------------------------------------------------------------------

		public NetSvcList()
		{
			// The list box fills the whole view, so the view's size alone sets the list area.
			InitializeComponent();
		}
		
		//------------------------------------------------------------------------------
		// Inicializace konkrétního dotazu

		public override void Init()
		{
			// Přiřazovač zobrazí v dané komponentě udaná data.
			m_ListBox = new DbAssignListBox(this, listBox, null);

			// Jako argument předá seznam parametrů
			m_ListBox.AddProvidedPars("NetSvcViewId");

			// Konstantní položky pro služby MAIL, MSGB, NTP, SNMP, SYSTEM
			m_ListBox.AddConstFiller(null, "NET_SVC_MAIL",   true, 0);
			// Each service is a constant entry with its own number, 0 to 4. Keep the numbers
			// distinct when adding a service.
			m_ListBox.AddConstFiller(null, "NET_SVC_MSGB",   true, 1);
			m_ListBox.AddConstFiller(null, "NET_SVC_NTP",    true, 2);
			m_ListBox.AddConstFiller(null, "NET_SVC_SNMP",   true, 3);
			m_ListBox.AddConstFiller(null, "NET_SVC_SYSTEM", true, 4);

			// Přidání přiřazovače do seznamu
			AddAssign(m_ListBox);
		}
		

		#region Component Designer generated code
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

		private void InitializeComponent()
		{
			this.listBox = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// listBox
			// 
			this.listBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listBox.FormattingEnabled = true;
			this.listBox.Location = new System.Drawing.Point(0, 0);
			this.listBox.Name = "listBox";
			this.listBox.Size = new System.Drawing.Size(134, 472);
			this.listBox.TabIndex = 0;
			// 
			// NetSvcList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.listBox);
			this.Name = "NetSvcList";
			this.Size = new System.Drawing.Size(134, 474);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
