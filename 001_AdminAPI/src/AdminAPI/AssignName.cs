/*
 * Shows the name and id from the first row of one parameter's data in a bold black label. The
 * label and its caption are enabled only while such a row exists. The constructor asks for a
 * string name column and a decimal id column, Name and Id by default, and starts disabled. SetData
 * fills the label from the first row, and ClearData disables the controls and empties the label.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Wrapper;

namespace AdminAPI
{
	/// <summary>
	/// Summary description for AssignName.
	/// </summary>
	public class AssignName : DbAssignCommon
	{
		#region private members

		private Label		m_Label;
		private Label		m_Caption;
		private int			m_Par;
		private	string		m_ColName;
		private string		m_ColId;

		#endregion

		#region public method

		public AssignName( DbBasicView view, int par, Label label, Label caption ):
		    this( view, par, "Name", "Id", label, caption )
		{
        }

		public AssignName( DbBasicView view, int par, string colName, string colId, Label label, Label caption ):base( view )
		{
			m_Par		= AddPar( par, true, new DbAssignColumn( colName, typeof(string) ), new DbAssignColumn( colId, typeof(decimal) ) );
			m_Label		= label;
			m_Caption	= caption;
			m_ColId     = colId;
			m_ColName   = colName;
			SetEnabled( false );
			m_Label.Font = new Font( m_Label.Font, FontStyle.Bold );
			m_Label.ForeColor = Color.Black;
		}
		#endregion

		#region public override methods

		public override void SetData(SetDataEvent e)
		{
			System.Data.DataView data = GetPar( m_Par );
			if( data != null && data.Count > 0 )
			{
				// Only the first row is shown. For a row with Name "Sales" and Id 12, the label
				// reads "Sales, Id:12".
				m_Label.Text = string.Format( "{0}, Id:{1}", data[0][m_ColName].ToString(), data[0][m_ColId].ToString() );
				SetEnabled( true );
			}
			else
				SetEnabled( false );
		}

		public override void ClearData()
		{
			SetEnabled( false );
			m_Label.Text = "";
		}

		public override void SetEnabled( bool value )
		{
			m_Caption.Enabled	= value;
			m_Label.Enabled		= value;
		}
		#endregion
	}
}
