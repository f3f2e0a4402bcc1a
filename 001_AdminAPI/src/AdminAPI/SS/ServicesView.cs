namespace AdminAPI.SS
{
	using System.Windows.Forms;
	using Wrapper;

	/// <summary>
	/// Second tab of a service with an extra view (its parameter: SERVICE_VIEW_BUNDLE,
	/// SERVICE_VIEW_PROGRESS or SERVICE_VIEW_GROUP): whether the service is enabled for it.
	/// </summary>
	public class ServicesView : AdminAPI.SS.ServSettings.ServSettingsTones
	{
		public override void Init()
		{
			base.Init();
			if (m_Parameter is string)
			{
				this.labelTones.Text = CommonUtils.National.GetText((string)m_Parameter);
			}
		}
	}
}
