using System;

namespace AdminAPI
{
	/// <summary>
	/// One entry of the services catalogue (Services): the service name as the SS_SERVICE enum
	/// and the texts know it, whether routers may hand calls to it, the view of its settings,
	/// its tones, its scope and the name of an extra view.
	/// </summary>
	public class ServiceDef
	{
		public string m_Service;
		public bool m_Router;
		public Type m_Settings;
		public string m_Tones;
		public string m_Scope;
		public string m_Par;

		public ServiceDef(string service, bool router, Type settings, string tones, string scope, string par)
		{
			m_Service = service;
			m_Router = router;
			m_Settings = settings;
			m_Tones = tones;
			m_Scope = scope;
			m_Par = par;
		}

		/// <summary>
		/// Text key of the service's name.
		/// </summary>
		public string GetText()
		{
			return m_Service;
		}
	}
}
