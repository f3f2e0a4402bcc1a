/*
 * Fills a combo box with the KER_LANGUAGES enum entries, sorted by localized name, and on the
 * first data load selects the entry matching the stored DefaultLanguageId. Each combo item pairs
 * its shown text with a numeric language id, which SetData compares against.
 */
using System.Windows.Forms;
using CommonUtils;
using Wrapper;
using System.Data;

namespace AdminAPI.Sw
{
  internal class SwProgressLanguageItem
  {
    private string m_Name;
    public int LangId;

    public SwProgressLanguageItem(
      string name, 
      int value
      )
    {
      m_Name = name;
      LangId = value;
    }

    /// <summary>
    /// The combo displays and sorts items by this text.
    /// </summary>
    public override string ToString()
    {
      return m_Name;
    }
  }

  internal class SwProgressStatisticsLnaguage : DbAssignCommon
  {
    private int m_DefaultLangId;
    private ComboBox m_Combo;

    public SwProgressStatisticsLnaguage(
      SwProgressSeqProp view, 
      ComboBox combo, 
      int global
      )
      : base(view)
    {
      // AddPar returns the slot that SetData later reads with GetPar.
      m_DefaultLangId = AddPar(global, false, new DbAssignColumn("DefaultLanguageId", typeof(object)));
      m_Combo = combo;
      m_Combo.Sorted = true;
      m_Combo.BeginUpdate();
      DbEnum lang = view.m_Accessor.GetEnumByName("KER_LANGUAGES");
      foreach (DbEnumItem item in lang.Items)
      {
        m_Combo.Items.Add(new SwProgressLanguageItem(National.GetText("LANGUAGE_"+item.Name), item.Value));
      }
      m_Combo.EndUpdate();
    }

    private bool InitialLoaded;

    public override void SetData(SetDataEvent e)
    {
      DataView clients = GetPar(m_DefaultLangId);

      if (clients == null) return;

      if (InitialLoaded) return; // Load just the first time   

      // The flag is set only once a parameter view exists, so a call that finds none still leaves
      // the first load to come.
      InitialLoaded = true;

      DataRow[] result = clients.Table.Select();
      if (result.Length == 0) return;
      
      // The column value is unboxed as a decimal before the int conversion. Only the low 16 bits
      // are compared: 0x00010007 & 0xFFFF gives 7.
      int langId = (int)((decimal)result[0]["DefaultLanguageId"]) & 0xFFFF;

      // If no item has that id, the selection stays as it was.
      foreach (SwProgressLanguageItem item in m_Combo.Items)
      {
        if (item.LangId == langId)
        {
          m_Combo.SelectedItem = item;
          break;
        }
      }
    }
  }
}
