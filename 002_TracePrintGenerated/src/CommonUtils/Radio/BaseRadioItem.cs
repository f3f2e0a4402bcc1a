using System.ComponentModel;

namespace CommonUtils.Radio
{
  /// <summary>
  /// One radio station; property changes are announced for bound views.
  /// </summary>
  public class BaseRadioItem : INotifyPropertyChanged
  {
    string m_Name, m_Url, m_Id, m_Description, m_ImageUri;
    int m_BitRate;

    public event PropertyChangedEventHandler PropertyChanged;

    public string Name { get { return m_Name; } set { m_Name = value; OnPropertyChanged("Name"); } }
    public string Url { get { return m_Url; } set { m_Url = value; OnPropertyChanged("Url"); } }
    public int BitRate { get { return m_BitRate; } set { m_BitRate = value; OnPropertyChanged("BitRate"); } }
    public string Id { get { return m_Id; } set { m_Id = value; OnPropertyChanged("Id"); } }
    public string Description { get { return m_Description; } set { m_Description = value; OnPropertyChanged("Description"); } }
    public string ImageUri { get { return m_ImageUri; } set { m_ImageUri = value; OnPropertyChanged("ImageUri"); } }

    protected void OnPropertyChanged(string name)
    {
      if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(name)); }
    }
  }
}
