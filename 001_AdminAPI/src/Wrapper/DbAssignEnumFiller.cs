/*
 * Base for objects that add items to a DbAssignEnum's list and can set an item's provided par
 * values on the owning enum's view, batched between the begin and end calls.
 */
namespace Wrapper
{
	using System.Collections;
	using System.Collections.Generic;

	public abstract class DbAssignEnumFiller
	{
		public	DbAssignEnum m_Parent;

		public DbAssignEnumFiller (DbAssignEnum parent)
		{
			m_Parent = parent;
		}

		public void ProvidedUpdateBegin ()
		{
			m_Parent.GetView().ProvidedUpdateBegin ();
		}

		public void ProvidedUpdateEnd ()
		{
			m_Parent.GetView().ProvidedUpdateEnd ();
		}

		public void SetProvidedPar (string par, object val)
		{
			m_Parent.GetView().SetProvidedPar(par, val);
		}

		public abstract void Fill (IList collection);
		public virtual bool SetProvidedPars (List<string> pars, DbAssignEnumItem item) { return false; }
	}
}
