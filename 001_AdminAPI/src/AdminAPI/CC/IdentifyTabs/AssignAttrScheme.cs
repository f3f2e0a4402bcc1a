/*
 * Keeps the replace count at zero for tab rows that use the default attribute scheme. The
 * constructor registers parameter par with an "Address_Attr_Scheme" string column. SetData takes
 * the rows whose IdentifyTabs_ParentTabId matches the formatted parent tab parameter, sets
 * ReplaceLast to 0 where the scheme is "DEFAULT", and commits each such row.
 */
using System.Data;
using Wrapper;

namespace AdminAPI.CC.IdentifyTabs
{
    /// <summary>
    /// Summary description for AssignAttrScheme.
    /// </summary>
    public class AssignAttrScheme : DbAssignCommon
    {
        int m_Par;
        public AssignAttrScheme(DbBasicView view, int par) : base(view)
        {
            m_Par = AddPar(par,true, new DbAssignColumn("Address_Attr_Scheme", typeof(string)));
        }

        public override void SetData(SetDataEvent e) 
        {
            DataView info;

            info = GetPar(m_Par);

            // With no parameter view, no row is touched.
            if (info == null)
                return;
            
            //rows with the default attribute scheme get their replace count set to zero
            foreach(DataRow row in info.Table.Select(
                "IdentifyTabs_ParentTabId=" + m_View.m_Accessor.FormatParam("Par(IdentifyTabs_ParentTabId)")))
            {
                if((string)row["Address_Attr_Scheme"] == "DEFAULT")
                {
                    row["ReplaceLast"] = new decimal(0);
                    // Each changed row is committed right away, so rows with other schemes stay as
                    // they are.
                    row.EndEdit();
                }
            }
        }
    }
}
