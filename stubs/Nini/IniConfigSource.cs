// Stands in for Nini.Config (not served by a registry): the members FirmwareDialog calls, handing
// on to the ini-parser package.
using System.IO;
using IniParser;
using IniParser.Model;

namespace Nini.Config
{
	public interface IConfig
	{
		string Name { get; }
		string Get(string key);
	}

	/// <summary>
	/// The sections of an INI source; a section that is not there gives null.
	/// </summary>
	public class ConfigCollection
	{
		class Config : IConfig
		{
			readonly SectionData m_Section;
			public Config(SectionData section) { m_Section = section; }
			public string Name { get { return m_Section.SectionName; } }
			public string Get(string key) { return m_Section.Keys[key]; }
		}

		readonly IniData m_Data;

		internal ConfigCollection(IniData data)
		{
			m_Data = data;
		}

		public IConfig this[string configName]
		{
			get
			{
				SectionData section = m_Data.Sections.GetSectionData(configName);
				return section == null ? null : new Config(section);
			}
		}
	}

	/// <summary>
	/// An INI document read from a stream, from its current position.
	/// </summary>
	public class IniConfigSource
	{
		public ConfigCollection Configs { get; private set; }

		public IniConfigSource(Stream stream)
		{
			Configs = new ConfigCollection(new StreamIniDataParser().ReadData(new StreamReader(stream)));
		}
	}
}
