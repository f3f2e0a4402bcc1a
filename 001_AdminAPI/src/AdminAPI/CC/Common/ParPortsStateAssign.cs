/*
 * Binds a port's live state to a form control. AddStatePar registers a PS_PORT_INFO lookup for one
 * port parameter, and AddStateAssign builds an enum assign for its State, fills it with
 * PS_PORT_STATE_ texts and registers it with the view. Each instance also adds a nested color
 * assign that turns the same control red while StateAttr is ERROR.
 */
using System.Drawing;
using System.Windows.Forms;
using Wrapper;

namespace AdminAPI.CC.Common
{
	//*****************************************************************************
	public class ParPortsStateAssign : DbAssignEnumControl
	{
		//*****************************************************************************
		public ParPortsStateAssign(DbBasicView view, Control control, Control caption, int par) : base(view, control, caption, par, "State")
		{
			// Registered in the constructor, so every state assign also colors its control.
			view.AddAssign(new ParPortsStateAssignColor(view, control, par));
		}

		//*****************************************************************************
		public static int AddStatePar(DbBasicView view, string par)
		{
			// Reads VirtAddr, State and StateAttr from PS_PORT_INFO, filtered so that VirtAddr
			// equals the given parameter; the returned index is the par that the assigns bind to.
			return view.AddNeededPar("PS_PORT_INFO", "", "VirtAddr,State,StateAttr", "VirtAddr=Par(" + par + ")", "");
		}

		//*****************************************************************************
		public static ParPortsStateAssign AddStateAssign(DbBasicView view, Control control, Control caption, int par)
		{
			ParPortsStateAssign assign = new ParPortsStateAssign(view, control, caption, par);
			// Uses the same PS_PORT_STATE_ text prefix as the grid state column.
			assign.AddEnumFiller(null, "PS_PORT_STATE_");
			view.AddAssign(assign);

			return assign;
		}

		//*****************************************************************************
		public static ParPortsStateAssign AddStateAssign(DbBasicView view, Control control, Control caption, string par)
		{
			return AddStateAssign(view, control, caption, AddStatePar(view, par));
		}

		//*****************************************************************************
		public static ParPortsStateAssign AddStateAssignConnected(DbBasicView view, Control control, Control caption, string par)
		{
			// When not connected, no state assign is created, the control and caption are hidden,
			// and null is returned, so callers must allow for null.
			if(WrapperMain.IsConnected)
			{
				return AddStateAssign(view, control, caption, AddStatePar(view, par));
			}
			else
			{
				if(control != null) control.Visible = false;
				if(caption != null) caption.Visible = false;
			}
			return null;
		}

		//*****************************************************************************
		public class ParPortsStateAssignColor : DbAssignSingle
		{
			private Control m_Control;

			//*****************************************************************************
			public ParPortsStateAssignColor(DbBasicView view, Control control, int par) : base(view, null, par, "StateAttr", typeof(object))
			{
				m_Control = control;
			}

			//*****************************************************************************
			protected override void ClearControl()
			{                                           
				m_Control.ForeColor = SystemColors.WindowText;
			}
                      
			//*****************************************************************************
			protected override void FillControl()
			{
				// Only the exact text ERROR turns the control red; any other value restores
				// WindowText.
				string attr = Value.ToString();
				if(attr == "ERROR")
				{
					m_Control.ForeColor = Color.Red;
				}
				else
				{
					m_Control.ForeColor = SystemColors.WindowText;
				}
			}
		}
	}
}
