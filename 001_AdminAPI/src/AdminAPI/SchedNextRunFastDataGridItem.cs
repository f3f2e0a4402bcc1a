/*
 * Read-only grid column that shows a task's next run as localized text. It shows a not-recognized
 * message when the cell is empty or holds DateTime.MaxValue, the value SchedPar writes for runs
 * already in the past.
 */
using System;
using System.Data;
using CommonUtils;

namespace AdminAPI
{
    namespace Misc
    {
        namespace Scheduler
        {
            public class SchedNextRunFastDataGridItem : FastDataGridItem
            {
                public SchedNextRunFastDataGridItem()
                {
                    ReadOnly = true;
                }

                public override string Get(DataRow row, bool edit)
                {
                    if (ColumnPos == -1)
                        return "invalid";
                    else
                    {
                        // The text comes from the row's NextRun column by name rather than from
                        // ColumnPos, and it can be null for dates before 2010.
                        if ((row[ColumnPos] != DBNull.Value) && (((DateTime)row[ColumnPos]) != DateTime.MaxValue))
                        {
                            return SchedNextRun.FormatNextSched(row);

                        }
                        else
                        {
                            return National.GetText("SCHED_NOT_RECOGNIZED");
                        }
                    }
                }
            }
        }
    }
}
