/*
 * WPF value converter that turns a bound value into localized text by passing its string form to
 * National.GetText. Only one-way bindings are supported, because ConvertBack always throws.
 */
using System;
using System.Windows.Data;

namespace CommonUtils
{
  public class NationalConverter : IValueConverter
  {
    #region IValueConverter Members

    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      // A null source value shows the literal text "err" and no lookup is made.
      if (value == null) { return "err"; }
      return National.GetText(value.ToString()); 
    }

    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      throw new Exception("National converter cannot convert back. Property which is using National converter have to be readonly (you have to use OneWay binding mode)");
    }

    #endregion
  }
}
