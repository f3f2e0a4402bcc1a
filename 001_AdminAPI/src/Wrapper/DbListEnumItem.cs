/*
 * Wraps a DbEnumItem for list display: ToString returns its name, or, when localizable,
 * National.GetText of prefix plus name.
 */
using CommonUtils;

namespace Wrapper
{
  public class DbListEnumItem
  {
    public DbEnumItem m_DbEnumItem;
    bool m_Localizable;
    string m_LocalizablePrefix;

    public DbListEnumItem (DbEnumItem item, bool localizable, string localizable_prefix)
    {
      m_DbEnumItem = item;
      m_Localizable = localizable;
      m_LocalizablePrefix = localizable_prefix;
    }

    public override string ToString ()
    {
      // A null prefix becomes "", so prefix "Color." with name "Red" looks up "Color.Red" and no
      // prefix looks up "Red".
      string prefix = string.IsNullOrEmpty (m_LocalizablePrefix) ? "" : m_LocalizablePrefix;

      if (m_Localizable)
        return National.GetText (prefix + m_DbEnumItem.Name);

      return m_DbEnumItem.Name;
    }
  }
}
