/*
 * Stores help configurations keyed by language name, and opens help for a topic in the current
 * interface language. m_HelpNames and m_Helps are parallel lists: the position of the language in
 * m_HelpNames selects the configuration list that is passed to HelpService.ActHelp.
 */
namespace CommonAppAPI
{
    using CommonUtils;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using System.Xml.Serialization;

    [Serializable]
    public class HelpPref
    {
        public string m_HelpFile;
        public List<List<HelpConfig>> m_Helps;
        public List<string> m_HelpNames;

        public HelpPref()
        {
            this.m_HelpNames = new List<string>();
            this.m_Helps = new List<List<HelpConfig>>();
            this.m_HelpFile = "index.html";
        }
        /// <summary>
        /// The sender's ToString text is used as the help topic; a null sender shows nothing.
        /// </summary>
        public void HelpHandler(object sender, EventArgs e)
        {
            if (sender != null)
            {
                this.ShowHelp(sender.ToString());
            }
        }
        public void ShowHelp(string sender)
        {
            string language = AppMain.m_AppPref.m_Language;
            // Only the first matching name is used; if no name matches, or its index has no entry
            // in m_Helps, no help opens.
            for (int i = 0; i < this.m_HelpNames.Count; i++)
            {
                if (language == this.m_HelpNames[i])
                {
                    if (i < this.m_Helps.Count)
                    {
                        string str2 = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + @"\";
                        HelpService.ActHelp(this.m_Helps[i], sender, language);
                    }
                    break;
                }
            }
        }
    }
}
