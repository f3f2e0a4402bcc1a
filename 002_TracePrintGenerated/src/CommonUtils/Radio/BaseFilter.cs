using System.Collections.Generic;
using System.Collections.Specialized;

namespace CommonUtils.Radio
{
  /// <summary>
  /// Query parameters of a directory request, one value per key.
  /// </summary>
  public class BaseFilter
  {
    protected Dictionary<string, string> List;

    public BaseFilter()
    {
      List = new Dictionary<string, string>();
    }

    /// <summary>
    /// The parameters as a query string collection; keys without a name are left out.
    /// </summary>
    protected NameValueCollection PrepareQueryString()
    {
      NameValueCollection query = new NameValueCollection();
      foreach (KeyValuePair<string, string> item in List)
      {
        if (!string.IsNullOrEmpty(item.Key)) { query.Add(item.Key, item.Value); }
      }
      return query;
    }
  }
}
