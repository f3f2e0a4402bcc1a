/*
 * Plain container for TuneIn lookup lists (genres, countries, languages) and the current list of
 * radio items. The constructor creates every collection empty, so callers can add to them at once.
 * Each setter only replaces the reference and raises no change notification.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace CommonUtils.Radio
{
  public class TuneInData
  {
    /// <summary>
    /// Genres holds key/value string pairs, while countries and languages are keyed by a long id.
    /// </summary>
    ObservableCollection<KeyValuePair<string, string>> _genres;
    Dictionary<long, string> _countries;
    Dictionary<long, string> _languages;
    ObservableCollection<TuneInRadioItem> _radioList;

    public ObservableCollection<KeyValuePair<string, string>> Genres
    {
      get { return _genres; }
      set
      {
        if (_genres != value) { _genres = value; }
      }
    }

    public Dictionary<long, string> Countries
    {
      get { return _countries; }
      set
      {
        if (_countries != value) { _countries = value; }
      }
    }

    public Dictionary<long, string> Languages
    {
      get { return _languages; }
      set
      {
        if (_languages != value) { _languages = value; }
      }
    }

    public ObservableCollection<TuneInRadioItem> RadioList
    {
      get { return _radioList; }
      set
      {
        if (_radioList != value) { _radioList = value; }
      }
    }

    public TuneInData()
    {
      _genres = new ObservableCollection<KeyValuePair<string, string>>();
      _countries = new Dictionary<long, string>();
      _languages = new Dictionary<long, string>();
      _radioList = new ObservableCollection<TuneInRadioItem>();
    }
  }
}
