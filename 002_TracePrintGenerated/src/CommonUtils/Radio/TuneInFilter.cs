/*
 * Builds query parameters for TuneIn requests. Each setter stores its value under a fixed key in
 * the List inherited from BaseFilter, and GetQueryString returns the result of PrepareQueryString.
 * A null or empty value leaves any earlier entry unchanged, and setting the same key again
 * overwrites it.
 */
using System.Collections.Generic;
using System.Collections.Specialized;

namespace CommonUtils.Radio
{
  public class TuneInFilter : BaseFilter
  {
    public TuneInFilter() : base()
    {
    }

    public NameValueCollection GetQueryString()
    {
      return this.PrepareQueryString();
    }

    public string GenreValue
    {
      set
      {
        if (!string.IsNullOrEmpty(value))
        {
          string keyName = "c";

          if (this.List.ContainsKey(keyName)) { this.List[keyName] = value; }
          else { this.List.Add(keyName, value); }
        }
      }
    }

    public string SearchGenreValue
    {
      set
      {
        if (!string.IsNullOrEmpty(value))
        {
          // Search genre uses the "id" key, separate from the "c" key used by GenreValue.
          string keyName = "id";

          if (this.List.ContainsKey(keyName)) { this.List[keyName] = value; }
          else { this.List.Add(keyName, value); }
        }
      }
    }

    public string CountryValue
    {
      set
      {
        if (!string.IsNullOrEmpty(value))
        {
          // CountryValue and LanguageValue store under the same key name, so each overwrites the
          // other.
          string keyName = "";

          if (this.List.ContainsKey(keyName)) { this.List[keyName] = value; }
          else { this.List.Add(keyName, value); }
        }
      }
    }

    public string LanguageValue
    {
      set
      {
        if (!string.IsNullOrEmpty(value))
        {
          string keyName = "";

          if (this.List.ContainsKey(keyName)) { this.List[keyName] = value; }
          else { this.List.Add(keyName, value); }
        }
      }
    }

    public string KeyWordValue
    {
      set
      {
        if (!string.IsNullOrEmpty(value))
        {
          string keyName = "query";

          if (this.List.ContainsKey(keyName)) { this.List[keyName] = value; }
          else { this.List.Add(keyName, value); }
        }
      }
    }

    public string LocalRadioValue
    {
      set
      {
        if (!string.IsNullOrEmpty(value))
        {
          // Shares the "c" key with GenreValue, so whichever of the two is set last wins.
          string keyName = "c";

          if (this.List.ContainsKey(keyName)) { this.List[keyName] = value; }
          else { this.List.Add(keyName, value); }
        }
      }
    }
  }
}
