/*
 * Supplies one fixed item, built once in the constructor, so each Fill adds the same item object.
 * Its provided values are fixed too, and they are set on the view by position whenever that item
 * is selected.
 */
namespace Wrapper
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    public class DbAssignEnumFillerConst : DbAssignEnumFiller
	{
        private DbAssignEnumItem m_Item;
        private Object[] m_Provided;

        public DbAssignEnumFillerConst(DbAssignEnum parent, Object value, string text, bool localized, params Object[] provided)
            : base(parent)
        {
            // Throws unless the number of provided values matches the declared provided pars.
            m_Parent.CheckProvidedParsCount(provided.Length);
            m_Item = new DbAssignEnumItem(value, text, localized, this, null);
            m_Provided = provided;
        }

        public override void Fill(IList collection)
        {
            collection.Add( m_Item );
        }

        public override bool SetProvidedPars (List<string> pars, DbAssignEnumItem item)
        {
            ProvidedUpdateBegin();
			for (int i = 0; i < pars.Count; i++)
				SetProvidedPar(pars[i], m_Provided[i]);
            ProvidedUpdateEnd ();
            return true;
		}
	}
}
