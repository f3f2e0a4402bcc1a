/*
 * Shows the state of an LDAP synchronisation on three labels, using only the last row of the data
 * view held in parameter 0. The constructor registers the labels and a parameter with the columns
 * LastSync, NextSync and LastResult. SetData formats the two times in local time through localized
 * format strings and shows a failure text for any result other than SUCCESS or UNKNOWN. A language
 * change calls SetData again, so the label texts are rebuilt in the new language.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Wrapper;
using CommonUtils;

namespace AdminAPI.Net
{
	public class AssignLdapState : DbAssignCommon
	{
		Label m_Succeeded;
        Label m_Failed;
        Label m_NextSync;
        /// <summary>
        /// File time zero serves as the "never" marker; a LastSync or NextSync equal to it leaves
        /// its label empty instead of showing a formatted time.
        /// </summary>
        DateTime m_NotYet = DateTime.FromFileTimeUtc(0);

		public AssignLdapState(DbBasicView view, Label succeeded, Label failed, Label nextSync, int par) : base(view)
		{
            m_Succeeded = succeeded;
            m_Failed = failed;
            m_NextSync = nextSync;
            AddControl(m_Succeeded);
            AddControl(m_Failed);
            AddControl(m_NextSync);
			AddPar(par, true, new DbAssignColumn[]{ 
												  new DbAssignColumn("LastSync", typeof(object))
                                                  , new DbAssignColumn("NextSync", typeof(object))
                                                  , new DbAssignColumn("LastResult", typeof(object))
                                                  });
            National.OnLanguageChanged += new CommonUtils.National.LanguageChanged(OnLanguageChanged);
		}

        void OnLanguageChanged(String lang_id)
        {
            try
            {
                // SetData does not use its argument, so null is passed; any exception, for example
                // when no data is loaded yet, is swallowed.
                SetData(null);
            }
            catch { }      
        }
		public override void ClearData()
		{
            m_Succeeded.Text = "";
            m_NextSync.Text = "";
            m_Failed.Text = "";
		}

		public override void SetData(SetDataEvent e)
		{
			DataView rows = (DataView)GetPar(0);
			if(rows == null || rows.Count == 0) return;
			// Only the most recent row is displayed.
			int index = rows.Count - 1;
			if(index >= 0)
			{
                if ((DateTime)rows[index]["LastSync"] == m_NotYet)
                {
                    m_Succeeded.Text = "";
                }
                else
                {
                    DateTime dt = (DateTime)(rows[index]["LastSync"]);
                    // The stored value is converted to local time, and its six parts are passed as
                    // format arguments {0} to {5} of the localized text.
                    DateTime dt_loc = dt.ToLocalTime();
                    m_Succeeded.Text = String.Format(
                        National.GetText("LDAP_SUCCEEDED"),
                        dt_loc.Year, dt_loc.Month, dt_loc.Day, dt_loc.Hour, dt_loc.Minute, dt_loc.Second
                        );
                }

				if((DateTime)rows[index]["NextSync"] == m_NotYet)
				{
					m_NextSync.Text = "";
				}
				else
				{
					DateTime dt = (DateTime)(rows[index]["NextSync"]);
					DateTime dt_loc = dt.ToLocalTime();
					m_NextSync.Text = String.Format(
						National.GetText("LDAP_NEXT_SYNC"),
						dt_loc.Year, dt_loc.Month, dt_loc.Day, dt_loc.Hour, dt_loc.Minute, dt_loc.Second
						);
				}

                // Both SUCCESS and UNKNOWN count as no failure and clear the failure label; any
                // other string shows the localized failure text.
                switch ((string)rows[index]["LastResult"])
                {
                    case "SUCCESS":
                    case "UNKNOWN":
                        m_Failed.Text = ""; 
                        break;
                    default:
                        m_Failed.Text = National.GetText("LDAP_FAILED_0");
                        break;
                }
			}
			else
			{
				ClearData();
			}
			RefreshEnabled();
		}
	}
}
