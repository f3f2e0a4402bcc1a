/*
 * Shows the localized role name of the current login on a label, enabling the caption only for a
 * known role. The constructor registers a parameter with a string Role column; SetData resets both
 * labels, looks up the row whose Id matches the LoginIdLogin parameter and maps its Role to a text
 * key.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Wrapper;
namespace AdminAPI.Misc.Security 
{
	public class AssignLoginType : DbAssignCommon
	{
		private Label m_Label;
		private Label m_Caption;
		private int m_Par;
		private int m_Pass;
		private DataRow m_Row;
		private DbBasicView View;
		public AssignLoginType(DbBasicView view, Label label, Label caption, int par, int par_pass)
			:base(view)
		{
			m_Label=label;
			m_Caption=caption;
			m_Par=AddPar(par, true, new DbAssignColumn("Role", typeof(String)));
			m_Caption.Enabled=false;
			m_Pass=par_pass;
			View = view;
		}

		public override void SetData(SetDataEvent e)
		{
			// Resetting first means every early return leaves an empty label and a disabled
			// caption.
			m_Label.Text="";
			m_Caption.Enabled=false;
			DataView dataView=GetPar(m_Par);
			m_Row=null;
			if(dataView==null)  
				return;
			
			DataRow[] row= dataView.Table.Select("Id=" + m_View.m_Accessor.FormatParam("Par(LoginIdLogin)"));
			if(row.Length==0) 
				return;
			// Only the first row that matches the Id is used.
			m_Row=row[0];
			switch((String)row[0]["Role"])
			{
				case "VICE_ADMIN":
					m_Label.Text = CommonUtils.National.GetText("USERS_VICE_ADMIN");
				break;
				case "MANAGER":
					m_Label.Text = CommonUtils.National.GetText("USERS_MANAGER");
					break;
				case "SUPER":
					m_Label.Text = CommonUtils.National.GetText("USERS_SUPER");
					break;
				case "VICE_SUPER":
					m_Label.Text = CommonUtils.National.GetText("USERS_VICE_SUPER");
					break;
				case "VICE_MANAGER":
					m_Label.Text= CommonUtils.National.GetText("USERS_VICE_MANAGER");
					break;
				case "USER":
					m_Label.Text= CommonUtils.National.GetText("USERS_USER");
					break;
				// An unrecognized role returns before the caption is enabled.
				default:
					m_Label.Text="";
					return;
			}
			
			m_Caption.Enabled=true;
		}

	}
}
