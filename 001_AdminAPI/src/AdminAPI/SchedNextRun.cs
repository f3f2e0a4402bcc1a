/*
 * Binds a label to the NextRun value of the first row of one parameter and keeps the text current
 * when the data or the display language changes. The static FormatNextSched turns a row's NextRun
 * into localized text and is shared with grid columns such as SchedNextRunFastDataGridItem.
 */
using System;
using System.Windows.Forms;
using CommonUtils;
using System.Data;
using Wrapper;

namespace AdminAPI
{
    namespace Misc
    {
        namespace Scheduler
        {
            /// <summary>
            /// Controls next run assignion
            /// </summary>
            class SchedNextRun : DbAssignCommon
            {
                private Label m_Label;
                private DataRowView m_Row;

                public SchedNextRun(DbBasicView view, Label label, int par)
                    : base(view)
                {
                    m_Label = label;
                    // This is the first parameter added, which is why SetData reads it as
                    // GetPar(0).
                    AddPar(par, false, "NextRun", typeof(DateTime));
                    AddControl(label);

                    // A language change reformats the last row seen, so the label follows the new
                    // culture without new data arriving.
                    National.OnLanguageChanged += new National.LanguageChanged(National_OnLanguageChanged);
                }

                void National_OnLanguageChanged(string lang_id)
                {                    
                    FormatNextSched();
                }

                /// <summary>
                /// Sets next run in label. Takes first row from DataView included in par specified in DbAssignAdd construktor or use default com(0) index.
                /// </summary>
                public override void SetData(SetDataEvent e)
                {
                    DataView view = GetPar(0);
                    // With no parameter data the label is disabled, and FormatNextSched then sets
                    // its text to null.
                    if (view == null || view.Count < 1)
                    {
                        m_Row = null;
                        m_Label.Enabled = false;
                    }
                    else
                    {
                        m_Row = view[0];
                        m_Label.Enabled = true;
                    }

                    FormatNextSched();
                }

                public static string FormatNextSched(DataRow m_Row)
                {
                    if (m_Row != null && !m_Row.IsNull("NextRun"))
                    {
                        // NextRun is stored as UTC and shown in local time.
                        DateTime utc = (DateTime)m_Row["NextRun"];
                        DateTime value = utc.ToLocalTime();

                        // check if current callback row date is not null
                        if (value.Year >= 2010)
                        {
                            // Dates before the year 2010 fall through to null, so no text is
                            // shown. Otherwise the date is formatted with the localized pattern
                            // SCHED_NEXT_RUN_FMT, and the result fills the third slot of the
                            // SCHED_NEXT_RUN template after the hour and minute.
                            string v = value.ToString(National.GetText("SCHED_NEXT_RUN_FMT"), National.Culture);
                            return string.Format(National.GetText("SCHED_NEXT_RUN"), value.Hour, value.Minute, v);
                        }
                    }
                    return null;
                }

                public void FormatNextSched()
                {                    
                    // A stored DataRowView is unwrapped to its DataRow; when there is none, the
                    // label text becomes null.
                    m_Label.Text = FormatNextSched(m_Row != null ? m_Row.Row : null);
                }
            }
        }
    }
}
