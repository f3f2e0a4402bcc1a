using Wrapper;

namespace AdminAPI.SS.ServSettings
{
	// The settings views that the services catalogue (Services) names for each service. Only the
	// services page (ServicesProp) opens them; the routing pages read the catalogue for the
	// services a router may hand calls to. Their fields belong to the services page.

	public class ServSettingsTones : DbBasicView
	{
	}

	public class ServSettingsPark : DbBasicView
	{
	}

	public class ServSettingsPrivCall : DbBasicView
	{
	}

	public class ServSettingsPrivCallMySt : DbBasicView
	{
	}

	public class ServSettingsConfOnDemand : DbBasicView
	{
	}
}
