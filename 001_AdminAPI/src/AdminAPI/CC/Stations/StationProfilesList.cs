using System.Drawing;
using System.Windows.Forms;
using Wrapper;

namespace AdminAPI.CC.Stations
{
	/// <summary>
	/// The profiles of the chosen station that belong to profiles of the chosen user, by the user
	/// profile's name. Publishes StationProfileId, StationId and PropertiesId of the selected one.
	/// </summary>
	public class StationProfilesList : DbBasicView
	{
		private System.ComponentModel.IContainer components = null;
		private ListBox listBox1;
		private AssignStationProfiles m_Assign;

		public StationProfilesList()
		{
			InitializeComponent();
		}

		public override void Init()
		{
			AddProvidedParFromParent("StationId", "UserId");
			int user_profiles = AddNeededPar("CCT_USER_PROFILES", "", "Name", null, "Name");
			int station_profiles = AddNeededPar("CCT_STATION_PROFILES", "", "PropertiesId");
			m_Assign = new AssignStationProfiles(this, listBox1, user_profiles, station_profiles);
			AddAssign(m_Assign);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			listBox1 = new ListBox();
			SuspendLayout();
			listBox1.Dock = DockStyle.Fill;
			listBox1.IntegralHeight = false;
			listBox1.Name = "listBox1";
			AutoScaleDimensions = new SizeF(6F, 13F);
			Controls.Add(listBox1);
			Name = "StationProfilesList";
			Size = new Size(200, 150);
			ResumeLayout(false);
		}
	}
}
