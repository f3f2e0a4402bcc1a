using System;
using System.Data;
using System.Drawing.Design;
using Wrapper;
using CommonUtils;

namespace AdminAPI.Net
{
    /// <summary>
    /// Implementace podpory Timeoutu v Gridu
    /// </summary>
    public class Timeout
    {
        /// <summary>
        /// Grid na kterám se zpracovávají data
        /// </summary>
        private DbAssignFastDataGrid m_Grid;

        /// <summary>
        /// Check u položky o timeoutu
        /// </summary>
        private FastDataGridCheck m_Check;

        /// <summary>
        /// Položka gridu s časem timeoutu
        /// </summary>
        private TimeoutItem m_Time;

        /// <summary>
        /// Konstruktor. Předá gri na kterém se pracuje.
        /// </summary>
        /// <param name="grid"></param>
        public Timeout(DbAssignFastDataGrid grid)
        {
            // The grid is only kept here. The columns are created in AddToFastDataGrid, so that
            // must run before the grid uses this timeout support.
            m_Grid = grid;
        }

        /// <summary>
        /// Přidání podpory pro Timeout do svého FastDataGrid
        /// </summary>
        /// <param name="pos"></param>
        public void AddToFastDataGrid(int pos)
        {
            m_Check = new FastDataGridCheck();
            m_Check.HeaderText = "MSGB_KEEP";
            m_Check.ColumnName = "NotTimed";
            m_Check.Width = 120;
            m_Check.Alignment = FastDataGridAlignment.Middle;
            // The check column goes in first at pos, so the timeout column lands right after it at
            // pos + 1. Its ColumnName must stay "NotTimed", because TimeoutItem reads the row by
            // that name.
            m_Grid.m_Grid.Items.Insert(pos, m_Check);

            m_Time = new TimeoutItem();
            m_Time.HeaderText = "MSGB_TIMEOUT";
            // The stored value is in thousandths of the shown value: the grid shows 2.5 for a
            // stored 2500.
            m_Time.ColumnName = "PollTout";
            m_Time.Width = 120;
            m_Grid.m_Grid.Items.Insert(pos + 1, m_Time);
        }

        /// <summary>
        /// Nový prvek v FastagridDataItem
        /// </summary>
        public class TimeoutItem : FastDataGridItem
        {
            /// <summary>
            /// Konstruktor
            /// </summary>
            public TimeoutItem()
                : base()
            {
            }

            /// <summary>
            /// Testování a zobrazování obsahu
            /// </summary>
            /// <param name="row"></param>
            /// <param name="edit"></param>
            /// <returns></returns>
            public override string Get(DataRow row, bool edit)
            {
                // Returns an empty cell when the column is not placed or NotTimed holds no bool,
                // such as DBNull. Returns "0" when NotTimed is false or PollTout is not a decimal.
                if ((ColumnPos != -1) && (row["NotTimed"] is bool))
                {
                    if ((bool)row["NotTimed"])
                    {
                        if (row["PollTout"] is decimal)
                        {
                            return Convert.ToString((decimal)row["PollTout"] / 1000);
                        }

                        return "0";
                    }

                    return "0";
                }
                return "";
            }

            /// <summary>
            /// ukončení práce s gridem
            /// </summary>
            /// <param name="row"></param>
            public override void EndEdit(DataRow row)
            {
                if ((ColumnPos != -1) && (Grid != null))
                {
                    if (row["NotTimed"] is bool)
                    {
                        if (!(bool)row["NotTimed"])
                        {
                            // Clearing NotTimed always resets the stored timeout to zero.
                            row["PollTout"] = 0m;
                        }
                        else
                        {
                            try
                            {
                                // Typed text is scaled up and clamped to at least 2500. For
                                // example, "1" becomes 1000 and is stored as 2500, while "3" is
                                // stored as 3000. Text that does not parse leaves the earlier
                                // PollTout in place.
                                decimal val = decimal.Parse(Grid.GetTextBox().Text) * 1000;

                                row["PollTout"] = val < 2500 ? 2500 : val;
                            }
                            catch
                            {
                            }
                        }
                    }
                    // The row edit is closed whether or not a new value was stored.
                    row.EndEdit();
                }
            }
            /// <summary>
            /// Zahájení práce s gridem
            /// </summary>
            /// <param name="row"></param>
            /// <returns></returns>
            public override bool BeginEdit(DataRow row)
            {
                if (ColumnPos == -1)
                    return false;

                if (row["NotTimed"] is bool)
                {
                    if ((bool)row["NotTimed"])
                    {
                        Grid.SetTextBox(row["PollTout"] is decimal ? ((decimal)row["PollTout"] / 1000).ToString() : "0");
                    }
                    // Editing is allowed only while NotTimed is true. In that case the text box is
                    // prefilled with the stored value divided by 1000.
                    return (bool)row["NotTimed"];
                }

                return false;
            }
        }
    }


}
