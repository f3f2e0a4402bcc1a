/*
 * Passes one parameter, with a false flag and no columns, and four controls to the base assign
 * class. SetData is empty, so it does nothing on its own when data arrives.
 */
using System.Windows.Forms;
using Wrapper;

namespace AdminAPI.CC.ComplexRouters
{
	/// <summary>
	/// Summary description for AssignComplexAdditional.
	/// </summary>
	public class AssignComplexAdditional:DbAssignCommon
	{
		public AssignComplexAdditional(DbBasicView view, int par, Control cnt1, Control cnt2, Control cnt3, Control cnt4 ):
			base( view )
		{
			AddPar( par, false );
			AddControl( cnt1 );
			AddControl( cnt2 );
			AddControl( cnt3 );
			AddControl( cnt4 );
		}

		public override void SetData(SetDataEvent e)
		{
		}
	}
}
