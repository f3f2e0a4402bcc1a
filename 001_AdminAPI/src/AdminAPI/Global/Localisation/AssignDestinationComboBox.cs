using System;
using System.Windows.Forms;
using System.Data;
using Wrapper;

namespace AdminAPI.Global.Localisation
{
    /// <summary>
    /// Binds the destination combo to one stored column that holds CmbDestinaceItem.Id.
    /// </summary>
    public class AssignDestinationComboBox : DbAssignCommon
    {
        String m_Column;
        int m_Par;
        Label m_Caption;
        ComboBox m_Combo;
        
        public AssignDestinationComboBox(DbBasicView view, ComboBox combo, Label caption, int par, string column)
            : base(view)
        {
            m_Caption = caption;         

            m_Par = par;
            m_Column = column;
            m_Combo = combo;
            m_Par = AddPar(par, false, m_Column , typeof(Object));
            m_Combo.SelectedIndexChanged += new EventHandler(WriteData);
            
        

        }
        
        private void WriteData(object sender, EventArgs e)
        {
            DataView view = GetNeededPar(m_Par);
            if (view == null || view.Count <= 0) { return; }

            // Stores the derived Id, not LangId.
            if (m_Combo.SelectedItem == null) { return; }
            view[0][m_Column] = ((CmbDestinaceItem)m_Combo.SelectedItem).Id;
            view[0].EndEdit();
        }

        public override void SetEnabled(bool value)
        {
            m_Combo.Enabled = value;
            if (m_Caption != null) { m_Caption.Enabled = value; }
        }
        public override void SetData(Wrapper.SetDataEvent e)
        {

            DataView view = GetNeededPar(m_Par);

            if (view == null || view.Count <= 0)
            {
                Accessible = false;
                return;
            }

            int index = GetIndex(view, m_Column);
            if (index == -1)
            {   Accessible = false;
                return;
            }
            
            // A non-null stored value must parse as an int. If no item has that Id, the combo keeps its
            // current text, yet the binding still counts as accessible. Setting Text on this
            // drop-down list changes the selection, which raises WriteData and the page's own
            // handler.
            foreach (CmbDestinaceItem cmd in m_Combo.Items)
            {
                if (view[0][m_Column] != null && view[0][m_Column] != DBNull.Value && cmd.Id ==  (decimal)int.Parse(view[0][m_Column].ToString()))
                {
                    m_Combo.Text = cmd.Name;
                    break;
                } 
            }
            

            Accessible = true;
        }
    }
}
