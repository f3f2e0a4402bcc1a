using System.Windows.Forms;
using CommonUtils;
using Wrapper;

namespace AdminAPI.SS.ServSettings
{
	// The settings views that the services catalogue (Services) names for each service. Only the
	// services page (ServicesProp) opens them; the routing pages read the catalogue for the
	// services a router may hand calls to. Their fields belong to the services page.

	/// <summary>
	/// Settings of a service: whether it is enabled (SST_SERVICES.Enabled of the service and the
	/// properties record) and the tones the catalogue names for it.
	/// </summary>
	public class ServSettingsTones : DbBasicView
	{
		protected CheckBox checkBoxEnabled;
		protected Label labelTones;
		protected DbAssignCheckBox m_Enabled;

		public ServSettingsTones()
		{
			this.checkBoxEnabled = new CheckBox();
			this.checkBoxEnabled.Tag = "SERVICE_ENABLED";
			this.checkBoxEnabled.Location = new System.Drawing.Point(8, 8);
			this.checkBoxEnabled.AutoSize = true;
			this.labelTones = new Label();
			this.labelTones.Location = new System.Drawing.Point(8, 40);
			this.labelTones.AutoSize = true;
			this.Controls.Add(this.checkBoxEnabled);
			this.Controls.Add(this.labelTones);
		}

		public override void Init()
		{
			this.AddProvidedParFromParent("ServiceId", "PropertiesId");
			int services = AddNeededPar("SST_SERVICES", "Par(ServiceId),Par(PropertiesId)", "");
			m_Enabled = new DbAssignCheckBox(this, this.checkBoxEnabled, null, services, "Enabled");
			AddAssign(m_Enabled);
			base.Init();
			this.labelTones.Text = GetTonesText(GetProvidedParFromParent("ServiceId"));
		}

		/// <summary>
		/// The texts of the tones the catalogue names for the service of the given SS_SERVICE value.
		/// </summary>
		protected string GetTonesText(object service_id)
		{
			DbEnum sstype = m_Accessor.GetEnumByName("SS_SERVICE");
			if (sstype == null || !(service_id is decimal))
			{
				return "";
			}
			foreach (ServiceDef sdef in Services.GetServices())
			{
				decimal value;
				if (sdef.m_Tones != null && sstype.GetValue(sdef.m_Service, out value) && value == (decimal)service_id)
				{
					string text = National.GetText("SERVICE_TONES");
					foreach (string tone in sdef.m_Tones.Split(','))
					{
						text += "\n" + National.GetText(tone);
					}
					return text;
				}
			}
			return "";
		}
	}

	public class ServSettingsPark : ServSettingsTones
	{
	}

	public class ServSettingsPrivCall : ServSettingsTones
	{
	}

	public class ServSettingsPrivCallMySt : ServSettingsTones
	{
	}

	public class ServSettingsConfOnDemand : ServSettingsTones
	{
	}
}
