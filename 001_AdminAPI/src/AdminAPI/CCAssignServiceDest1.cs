/*
 * Edits the destination of one service through two combo boxes: a destination type (default or
 * DISA) and, for DISA, which DISA entry. SetData finds the service row matching Par(ServiceId) and
 * Par(PropertiesId), decodes its type through CC_DESTINATION_ENUM, and fills the second combo. The
 * change handlers write choices back into that row. m_Updating stops handlers from writing while
 * SetData changes selections, and stops a refresh from running while a write is in progress.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CommonUtils;
using Wrapper;
using AdminAPI.CC.Add;

namespace AdminAPI
{
  public class CCAssignServiceDest1 : DbAssignCommon
  {
    ComboBox m_ComboType;
    ComboBox m_ComboId;
    Label l_Type;
    Label l_Id;
    int m_Services;
    int m_Disas;
    /// <summary>
    /// The service row being edited. It stays null until SetData finds exactly one match, and
    /// handlers ignore changes while it is null.
    /// </summary>
    DataRow m_Row;
    bool
      m_Updating;
    string
      m_DestType,
      m_DestId;

    public CCAssignServiceDest1(DbBasicView view, ComboBox combo1, ComboBox combo2, Label label1, Label label2,
      int services, int disas, string dest_type, string dest_id)
      : base(view)
    {
      m_ComboType = combo1;
      m_ComboType.SelectedIndexChanged += new EventHandler(m_ComboType_OnChanged);
      m_ComboId = combo2;
      m_ComboId.SelectedIndexChanged += new EventHandler(m_ComboId_OnChanged);
      m_DestType = dest_type;
      m_DestId = dest_id;
      l_Type = label1;
      l_Id = label2;
      m_Services = AddPar(services, true,
        new DbAssignColumn(m_DestType, typeof(decimal)),
        new DbAssignColumn(m_DestId, typeof(decimal))
        );
      m_Disas = AddPar(disas, true,
        new DbAssignColumn("Name", typeof(string))
        );
      m_ComboType.Items.Add(National.GetText("DEST_DEFAULT"));
      m_ComboType.Items.Add(National.GetText("DEST_DISA"));
      m_Updating = false;
    }
    public override void SetData(SetDataEvent e)
    {
      if (m_Updating) return;

      m_Updating = true;
      m_Row = null;
      DataView servs = GetPar(m_Services);
      if (servs == null)
      {
        m_Updating = false;
        return;
      }
      // If the formatted parameters come back as the bare names "ServiceId" and "PropertiesId",
      // the code treats them as unset and stops.
      string service = m_View.m_Accessor.FormatParam("Par(ServiceId)");
      string props = m_View.m_Accessor.FormatParam("Par(PropertiesId)");
      if (service == "ServiceId" && props == "PropertiesId")
      {
        m_Updating = false;
        return;
      }
      // For example, ServiceId 7 and PropertiesId 2 give "PrimaryKey_ServiceId=7 AND
      // PrimaryKey_PropertiesId=2".
      string where = String.Format("PrimaryKey_ServiceId={0} AND PrimaryKey_PropertiesId={1}",
        service, props);
      DataRow[] rows = servs.Table.Select(where);

      // Zero or several matches leave m_Row null, so no edits can be written.
      if (rows.Length != 1)
      {
        m_Updating = false;
        return;
      }
      decimal dest = (decimal)rows[0][m_DestType];
      DbEnum destTable = m_View.m_Accessor.GetEnumByName("CC_DESTINATION_ENUM");
      if (destTable == null)
      {
        m_Updating = false;
        return;
      }

      string destString = destTable.GetName(dest);
      m_Row = rows[0];

      switch (destString)
      {
        case "DISA":
          {
            m_ComboId.Items.Clear();

            // Entry 0 is always "none" with value -1.
            m_ComboId.Items.Add(new CCAddComboItem(National.GetText("COMMON_NONE"), new Decimal(-1)));

            m_ComboId.SelectedIndex = 0;
            m_ComboType.SelectedIndex = 1;
            DataView disas = GetPar(m_Disas);
            if (disas == null)
            {
              m_Updating = false;
              return;
            }
            m_ComboId.Enabled = true;
            DataRow[] disaRows = disas.Table.Select();
            // Counting starts at 1 because of the "none" entry. With DISAs Id 4 and Id 9 and a
            // stored Id of 9, index 2 is selected.
            int i = 1;
            foreach (DataRow disa in disaRows)
            {
              m_ComboId.Items.Add(new CCAddComboItem((string)disa["Name"], (decimal)disa["Id"]));
              if ((decimal)disa["Id"] == (decimal)rows[0][m_DestId])
                m_ComboId.SelectedIndex = i;
              i++;
            }
            break;
          }
        // Any type other than DISA shows a disabled combo holding a plain "none" string. It is not
        // a CCAddComboItem, so selecting it writes nothing.
        default:
          m_ComboId.Enabled = false;
          m_ComboType.SelectedIndex = 0;
          m_ComboId.Items.Clear();
          m_ComboId.Items.Add(CommonUtils.National.GetText("COMMON_NONE"));
          m_ComboId.SelectedIndex = 0;
          break;
      }
      m_Updating = false;
    }

    void m_ComboType_OnChanged(object sender, EventArgs e)
    {
      if (m_Updating) return;

      // Index 1 is DISA. Choosing it stores the enum value looked up by name, and choosing default
      // resets the type to 0 and the Id to -1.
      if (m_ComboType.SelectedIndex == 1)
      {
        if (m_Row != null)
        {
          DbEnum enumTable = m_View.m_Accessor.GetEnumByName("CC_DESTINATION_ENUM");
          if (enumTable == null)
            return;
          decimal value = new decimal(0);
          enumTable.GetValue("DISA", out value);
          m_Row[m_DestType] = value;
          m_Row.EndEdit();
        }
      }
      else
      {
        if (m_Row != null)
        {
          m_Row[m_DestType] = new decimal(0);
          m_Row[m_DestId] = new decimal(-1);
          m_Row.EndEdit();
        }
      }
    }
    void m_ComboId_OnChanged(object sender, EventArgs e)
    {
      if (m_Updating) return;
      // Only CCAddComboItem entries carry a value, so only DISA selections, including "none" with
      // -1, are written to the row.
      if (m_Row != null && m_ComboId.SelectedItem != null && m_ComboId.SelectedItem is CCAddComboItem)
      {
        m_Updating = true;
        CCAddComboItem item = (CCAddComboItem)m_ComboId.SelectedItem;
        m_Row[m_DestId] = item.m_Value;
        m_Row.EndEdit();
        m_Updating = false;
      }
    }
  }
}
