/*
 * Connects the language list in National to WPF. It fills menus and combo boxes with one item per
 * language, and selecting an item switches the language. It also walks a window's element tree and
 * replaces displayed text with National.GetText lookups keyed by each element's Tag, with tooltips
 * taken from the Tag plus "hint". Texts are assigned once rather than bound, so they change only
 * when SetTexts runs again.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace CommonUtils
{
  public static class WpfNational
  { 

    #region SubMenu

    /// <summary>
    /// Fill menu with available languages.
    /// </summary>
    public static void FeedSubMenu(ItemCollection col)
    {
      // Existing items are removed first, so calling this again rebuilds the menu instead of
      // appending to it.
      col.Clear();

      foreach (var language in National.m_Langs)
      {
        MenuItem rbi = new MenuItem();

        rbi.Header = language.Name;
        // The Tag holds the NationalItem itself, which the click handler and CheckMenuItem read
        // back.
        rbi.Tag = language;
        rbi.Click += new RoutedEventHandler(sitem_Click);

        col.Add(rbi);
      }
    }

    /// <summary>
    /// Check menu item of given language.
    /// </summary>
    public static void CheckMenuItem(ItemCollection col, string langId)
    {
      if ((col != null) && (!col.IsEmpty))
      {
        // foreach casts every item to MenuItem, so the collection must hold only MenuItems. The
        // item for the matching language is checked and all the others are cleared.
        foreach (MenuItem rbi in col)
        {
          if ((rbi.Tag != null) && (rbi.Tag is NationalItem) && ((rbi.Tag as NationalItem).Id == langId)) { rbi.IsChecked = true; }
          else { rbi.IsChecked = false; }

        }
      }
    }

    static void sitem_Click(object sender, RoutedEventArgs e)
    {
      MenuItem item = sender as MenuItem;
      if (item == null) { return; }

      NationalItem li = item.Tag as NationalItem;
      if (li == null) { return; }

      National.SwitchLanguage(li);
    }

    #endregion

    /// <summary>
    /// Change all texts.
    /// </summary>
    public static void SetTexts(Window window)
    {
      if (window.Tag != null) { window.Title = National.GetText(window.Tag.ToString()); }

      if ((window.Content != null) && (window.Content is UIElement)) { SetTexts((UIElement)window.Content); }
    }

    public static void SetTexts(UserControl ctrl)
    {
      if ((ctrl.Content != null) && (ctrl.Content is FrameworkElement)) { SetTexts((FrameworkElement)ctrl.Content); }
    }

    public static void SetTexts(Object element)
    {
      if (element == null) { return; }

      // An element implementing INational handles its own texts, and its children are not visited.
      if (element is INational) { ((INational)element).ChangeLanguage(); }
      else if (element is ContentControl)
      {
        #region Header

        if (element is HeaderedContentControl)
        {
          HeaderedContentControl hcontrol = (HeaderedContentControl)element;
          // A header that is itself a ContentControl is translated recursively; otherwise the Tag
          // supplies the header text.
          if (hcontrol.Header is ContentControl) { SetTexts(hcontrol.Header); }
          else if (hcontrol.Tag != null) { hcontrol.Header = National.GetText(hcontrol.Tag.ToString()); }

        }

        #endregion

        ContentControl ccontrol = element as ContentControl;
        // Content is replaced from the Tag only when it is empty or a string, so nested controls
        // keep their content and are visited instead.
        if ((ccontrol.Content == null) || (ccontrol.Content is String))
        {
          if (ccontrol.Tag is String) { ccontrol.Content = National.GetText(ccontrol.Tag.ToString()); }
        }
        else if (ccontrol.Content != null) { SetTexts(ccontrol.Content); }
      }
      else if (element is ItemsControl)
      {
        #region Header

        if (element is MenuItem)
        {
          MenuItem hcontrol = element as MenuItem;
          if (hcontrol.Tag is String) { hcontrol.Header = National.GetText(hcontrol.Tag.ToString()); }
        }

        #endregion

        ItemsControl icontrol = (ItemsControl)element;
        if (icontrol.HasItems)
        {
          // Items may be data objects rather than elements; SetTexts does nothing with a type it
          // does not match, apart from the tooltip step for FrameworkElements.
          foreach (Object obj in icontrol.Items) { SetTexts(obj); }
        }
      }
      else if (element is HeaderedItemsControl) { SetTexts((HeaderedItemsControl)element); }
      else if (element is Panel)
      {
        Panel ctrl = (Panel)element;
        if ((ctrl.Children != null) && (ctrl.Children.Count > 0))
        {
          foreach (UIElement obj in ctrl.Children) { SetTexts(obj); }
        }
      }
      else if (element is TextBlock)
      {
        TextBlock tbl = element as TextBlock;
        if (tbl.Tag != null) { tbl.Text = National.GetText(tbl.Tag.ToString()); }
      }
      else if (element is Menu) { }
      else if (element is Border)
      {
        Border brd = element as Border;
        if (brd.Child != null) { SetTexts(brd.Child); }
      }
      else if (element is CheckBox)
      {
        CheckBox chk = element as CheckBox;
        if (chk.Tag != null) { chk.Content = National.GetText(chk.Tag.ToString()); }
      }

      // Runs for every FrameworkElement whichever branch was taken, including INational ones.
      if (element is FrameworkElement) { SetToolTip(element as FrameworkElement); }
    }

    /// <summary>
    /// Set tooltip by control tag.
    /// </summary>
    public static void SetToolTip(FrameworkElement element)
    {
      if (element.Tag == null) { return; }

      // For Tag "save" the lookup key is "savehint". A null result, or one starting with "err(",
      // leaves the existing tooltip alone.
      string text = National.GetText(element.Tag + "hint");
      if ((text != null) && (!text.StartsWith("err(")))
      {
        // An existing ToolTip object is reused; any other tooltip value, such as a plain string,
        // is replaced.
        if (!(element.ToolTip is ToolTip)) { element.ToolTip = new ToolTip(); }
        ((ToolTip)element.ToolTip).Content = text;
      }
    }

    /// <summary>
    /// Set specific tooltip.
    /// </summary>
    public static void SetToolTip(FrameworkElement element, string tag)
    {
      // Overwrites the element's Tag, which SetTexts also uses as the key for the element's own
      // text.
      element.Tag = tag;
      SetToolTip(element);
    }

    /// <summary>
    /// Fill combo box with available languages.
    /// </summary>
    public static void FeedComboBox(ItemCollection col, bool switchLanguageImmediately = true)
    {
      col.Clear();

      foreach (var language in National.m_Langs)
      {
        ComboBoxItem rbi = new ComboBoxItem();

        rbi.Content = language.Name;
        rbi.Tag = language;
        // With switchLanguageImmediately false no handler is attached, so the caller has to switch
        // the language from the selected item's Tag.
        if (switchLanguageImmediately) { rbi.Selected += new RoutedEventHandler(sitem_Selected); }

        col.Add(rbi);
      }
    }

    static void sitem_Selected(object sender, RoutedEventArgs e)
    {
      ComboBoxItem item = sender as ComboBoxItem;
      if (item == null) { return; }

      NationalItem li = item.Tag as NationalItem;
      if (li == null) { return; }

      National.SwitchLanguage(li);
    }
  }
}
