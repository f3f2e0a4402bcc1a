/*
 * A grid column item for a replace count that depends on a scheme column named in the constructor.
 * Get shows "0" when the scheme is "DEFAULT" or the cell is not a decimal, and otherwise shows the
 * decimal as text. It returns "" when the item has no column position or the scheme is not a
 * string. EndEdit stores 0 for "DEFAULT" rows and otherwise parses the grid's edit text box.
 */
using CommonUtils;
using System;
using System.Data;

namespace AdminAPI.CC.IdentifyTabs
{
    /// <summary>
    /// Summary description for FastDataGridAddressReplaceEnd.
    /// </summary>
    public class FastDataGridAddressReplaceEnd : FastDataGridItem
    {
        string m_Scheme;
        public FastDataGridAddressReplaceEnd(string adrress_scheme)
        {
            m_Scheme = adrress_scheme;
        }

        public override string Get(DataRow row, bool edit)
        {
            if(ColumnPos != -1)
            {
                if(row[m_Scheme] is string)
                {
                    if((string)row[m_Scheme] == "DEFAULT")
                    {
                        return "0";
                    }
                    // A DBNull or non-decimal cell is shown as "0".
                    if(row[ColumnPos] is decimal)
                    {
                        return Convert.ToString((decimal)row[ColumnPos]);
                    }
                    return "0";
                }
            }
            return "";
        }
                
        public override void EndEdit(System.Data.DataRow row) 
        {
            if(ColumnPos != -1 && Grid != null)
            {
                if(row[m_Scheme] is string)
                {
                    if((string)row[m_Scheme] == "DEFAULT")
                    {
                        row[ColumnPos] = new decimal(0);
                    }
                    else
                    {
                        try
                        {
                            // decimal.Parse uses the current culture: "12" stores 12, while "abc"
                            // or empty text throws and stores 0 instead.
                            row[ColumnPos] = decimal.Parse(Grid.GetTextBox().Text);
                        }
                        catch
                        {
                            row[ColumnPos] = new decimal(0);
                        }
                    }
                }
                // Runs even when the scheme is not a string, so that row is committed unchanged.
                row.EndEdit();
            }

        } 
    }
}
