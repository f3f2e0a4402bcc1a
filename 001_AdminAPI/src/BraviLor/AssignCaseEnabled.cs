/*
 * Binds a check box to the Cfg_Enabled column of the first row of one view parameter, and uses a
 * second board parameter to decide whether the label and check box are shown. SetData reloads the
 * controls from the current data and keeps the row to write into, and each later change of the
 * check box is written back into that row.
 */
using System;
using System.Data;
using Wrapper;
using System.Windows.Forms;
using CommonUtils;

namespace BraviLor
{
    public class AssignCaseEnabled : DbAssignCommon
    {
        Label _label;
        CheckBox _checkBox;
        int _par;
        int _boardPar;
        /// <summary>
        /// Row that check box changes are written into; it is null while no data is loaded, so
        /// clicks then change nothing.
        /// </summary>
        DataRow _r;

        public AssignCaseEnabled( DbBasicView view, int par, int boarPar,
            Label label, CheckBox checkbox )
            : base( view )
        {
            // AddPar returns the index that is kept here and later passed to GetPar.
            _par = AddPar( par, true,
                new DbAssignColumn( "Cfg_Type", typeof( String ) ),
                new DbAssignColumn( "Cfg_Enabled", typeof( Boolean ) ) );

            _boardPar = AddPar( boarPar, true,
                new DbAssignColumn( "Type", typeof( String ) ) );
            _label = label;
            _checkBox = checkbox;
            _checkBox.CheckedChanged += _checkBox_CheckedChanged;
        }

        private void _checkBox_CheckedChanged( object sender, EventArgs e )
        {
            if( _r != null )
            {
                _r["Cfg_Enabled"] = _checkBox.Checked;
            }
        }

        public override void SetData( SetDataEvent e )
        {
            DataView v = GetPar( _par );
            DataView boardView = GetPar( _boardPar );
            // The handler is detached while Checked is set from the data, so loading does not
            // write back into the row; it is reattached at the end.
            _checkBox.CheckedChanged -= _checkBox_CheckedChanged;
            _r = null;
            // Both views need at least one row. For example, with board Type "ECPU" and Cfg_Type
            // "BASIC" the controls are enabled but hidden.
            if( ( v != null ) && ( v.Count > 0 ) && ( boardView != null ) && ( boardView.Count > 0 ) )
            {
                SetVisible( ( boardView[0]["Type"].ToString() == "ECPU" ) &&
                                ( v[0]["Cfg_Type"].ToString() != "BASIC" ) );
                _checkBox.Checked = (Boolean)v[0]["Cfg_Enabled"];
                _r = v[0].Row;
                SetEnabled( true );
            }
            else
            {
                SetEnabled( false );
                SetVisible( false );
            }
            _checkBox.CheckedChanged +=_checkBox_CheckedChanged;
        }

        private void SetVisible( bool val )
        {
            _label.Visible = val;
            _checkBox.Visible = val;
        }

        public override void SetEnabled(bool value) 
        {
            _label.Enabled = value;
            _checkBox.Enabled = value;
        }
    }
}
