/*
 * Binds a combo box to a view column and fills it from a named enum, showing that enum's DEFAULT
 * entry only when the caller passes true for WantDefault.
 */
using Wrapper;
using CommonUtils;
using System.Windows.Forms;


namespace AdminAPI.CC.Common
{
  class ComboAssign : DbAssignComboBox
  {
    bool
      m_WantDefault;
    int
      m_Parameter;
    public ComboAssign(DbBasicView view, ComboBox combo_box, Control caption,
      int par, string column, string enum_name, string localized_prefix, bool WantDefault)
      :
      base(view, combo_box, caption, par, column)
    {
      DbAssignEnumFillerEnum filler = AddEnumFiller(enum_name, localized_prefix);
      filler.EnableItem("DEFAULT", WantDefault);
      m_WantDefault = WantDefault;
      m_Parameter = par;
    }
  }
}
