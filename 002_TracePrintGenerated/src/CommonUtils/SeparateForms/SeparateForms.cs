/*
 * Hosts UserControls in separate owned windows, one per key, and remembers each window's position
 * and size between sessions. Init must run first: it sets the owner, creates the list of open
 * windows and creates the storage object for the given storage name. Add wraps a control in a new
 * window, sizes and places it from a stored item or from defaults, and records it. The window's
 * FormClosed handler removes that record and calls the caller's close delegate. SaveAll writes the
 * layout of the windows still open, and LoadAll reads the stored layout back as items that can be
 * passed to Add.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace CommonUtils.SeparateForms
{
  public class SeparateForms
  {
    /// <summary>
    /// Links one open window to the key it was opened under, the content control placed in it and
    /// the delegate to call when it closes.
    /// </summary>
    public class FormItem
    {
      public string m_Key;
      public Form m_Form;
      public FormClosed m_Closed;
      public UserControl m_Content;

      public FormItem ( string key, Form form, UserControl content, FormClosed closedDel )
      {
        m_Key = key;
        m_Form = form;
        m_Closed = closedDel;
        m_Content = content;
      }
    }

    /// <summary>
    /// Called after a window has closed and its record has been removed from the open list, with
    /// that record and the original close arguments.
    /// </summary>
    public delegate void FormClosed ( FormItem item, FormClosedEventArgs e );

    /// <summary>
    /// Records of currently open windows. It is null until Init runs, which is why Count checks for
    /// null while the other members assume Init was called.
    /// </summary>
    List<FormItem> m_AllForms;

    /// <summary>
    /// Number of currently opened separated forms.
    /// </summary>
    public int Count
    {
      get
      {
        if ( m_AllForms == null )
        {
          return 0;
        }
        else
        {
          return m_AllForms.Count;
        }
      }
    }

    Form m_Owner;

    SeparateFormsStorage m_StoragePref;
    SeparateFormsPref m_Pref;

    [Serializable]
    public class SeparateFormsPref
    {
      /// <summary>
      /// Size for windows that have no stored item: 600 by 337 unless the caller sets another.
      /// </summary>
      public System.Drawing.Size m_DefaultSize;

      public SeparateFormsPref()
      {
        m_DefaultSize = new System.Drawing.Size(600, 337);
      }
    }

    /// <summary>
    /// Every window is owned by m_Owner and uses its icon. It is kept out of the taskbar and
    /// reports its closing to frm_FormClosed.
    /// </summary>
    private Form CreateForm()
    {
      Form frm = new Form();
      frm.Owner = m_Owner;
      frm.Icon = m_Owner.Icon;
      frm.StartPosition = FormStartPosition.CenterParent;
      frm.ShowIcon = true;
      frm.ShowInTaskbar = false;
      frm.FormClosed += new FormClosedEventHandler(frm_FormClosed); 

      return frm;
    }

    private Form CreateForm(SeparateFormsStoragePref.SeparateFormsItem item)
    {
      Form frm = CreateForm();

      if (item != null)
      {
        frm.Size = item.m_Size;
      }
      else
      {
        frm.Size = m_Pref.m_DefaultSize;
      }

      return frm;
    }

    /// <summary>
    /// A stored item restores the saved desktop location. Otherwise the window is centred on the
    /// owner and each axis is clamped to 0. For example, owner Left 100, Width 800 and window Width
    /// 600 give Left 100 + 100 = 200, while a window wider than an owner at Left 0 gets a negative
    /// value and is set to 0.
    /// </summary>
    private void SetLocation ( Form frm, SeparateFormsStoragePref.SeparateFormsItem item )
    {
      if (item != null)
      {
        frm.DesktopLocation = item.m_Location;
      }
      else
      {
        int left = frm.Owner.Left + (frm.Owner.Width - frm.Width) / 2;
        frm.Left = left < 0 ? 0 : left;
        int top = frm.Owner.Top + (frm.Owner.Height - frm.Height) / 2;
        frm.Top = top < 0 ? 0 : top;
      }
    }

    void frm_FormClosed( object sender, FormClosedEventArgs e )
    {
      Form frm = sender as Form;
      if ( frm != null )
      {
        // Finds the record for the closed window. Stopping right after Remove matters, because
        // continuing a foreach over a modified List would throw.
        foreach ( FormItem item in m_AllForms )
        {
          if ( item.m_Form == frm )
          {
            m_AllForms.Remove ( item );

            if ( item.m_Closed != null )
            {
              item.m_Closed ( item, e );
            }

            break;
          }
        }
      }
    }

    public void Init ( Form owner, SeparateFormsPref pref, string storage )
    {
      m_Owner = owner;
      m_AllForms = new List<FormItem>();
      m_StoragePref = new SeparateFormsStorage ( storage );
      m_Pref = pref;
    }

    /// <summary>
    /// item may be null, which selects the default size and centring. The window is shown before
    /// SetLocation runs, so the position set afterwards replaces wherever Show put it. Duplicate
    /// keys are not checked here; IsOpened can be used first.
    /// </summary>
    public void Add ( SeparateFormsStoragePref.SeparateFormsItem item, string key, UserControl content, FormClosed formClosedDel )
    {
      Form frm = CreateForm ( item );
      content.Parent = frm;
      content.Dock = DockStyle.Fill;
      frm.Show ( m_Owner );
      SetLocation(frm, item);

      frm.Text = National.GetText ( key );

      m_AllForms.Add ( new FormItem ( key, frm, content, formClosedDel ) );
    }

    public void CloseAll()
    {
      // Walks backwards because each Close runs frm_FormClosed, which removes that record from
      // m_AllForms while the loop is still going.
      for ( int i = m_AllForms.Count-1; i>-1; i-- )
      {
        FormItem item = m_AllForms[i];
        item.m_Form.Close();
      }
    }

    public void Exit ( bool save )
    {
      // Saving must come before CloseAll: closing empties m_AllForms, and SaveAll records only the
      // windows still in it.
      if ( save == true )
      {
        SaveAll();
      }

      CloseAll();
    }

    public bool IsOpened ( string key )
    {
      foreach ( FormItem item in m_AllForms )
      {
        if ( item.m_Key == key )
        {
          return true;
        }
      }

      return false;
    }

    public void Close ( string key )
    {
      // Closes only the first window with this key. The break is needed because the close handler
      // removes the record from the list being enumerated.
      foreach ( FormItem item in m_AllForms )
      {
        if ( item.m_Key == key )
        {
          item.m_Form.Close();
          break;
        }
      }
    }

    public List<SeparateFormsStoragePref.SeparateFormsItem> LoadAll()
    {
      // Returns the stored list object itself, the same one SaveAll clears and refills.
      m_StoragePref.LoadSettings();
      return m_StoragePref.m_Pref.m_Items;
    }

    public void SaveAll()
    {
      // Replaces the stored layout completely, so keys whose windows are closed at save time are
      // dropped from storage.
      m_StoragePref.m_Pref.m_Items.Clear();
      foreach (FormItem item in m_AllForms)
      {
        SeparateFormsStoragePref.SeparateFormsItem newItem = new SeparateFormsStoragePref.SeparateFormsItem(item.m_Key);
        newItem.m_Location = item.m_Form.DesktopLocation;
        newItem.m_Size = item.m_Form.Size;

        m_StoragePref.m_Pref.m_Items.Add(newItem);
      }

      m_StoragePref.SaveSettings();
    }
  }

  [Serializable]
  public class SeparateFormsStorage
  {
    string m_Storage;

    public SeparateFormsStoragePref m_Pref;

    public SeparateFormsStorage(string storage)
    {
      m_Storage = storage;
      m_Pref = new SeparateFormsStoragePref();
    }

    public void LoadSettings()
    {
      Serializer.Deserialize<SeparateFormsStoragePref> ( m_Storage, ref m_Pref );
    }

    public void SaveSettings()
    {
      Serializer.Serialize<SeparateFormsStoragePref>(m_Storage, m_Pref);
    }
  }

  [Serializable]
  public class SeparateFormsStoragePref
  {
    [Serializable]
    public class SeparateFormsItem
    {
      /// <summary>
      /// The key is written as an XML attribute. The parameterless constructor leaves it empty.
      /// </summary>
      [XmlAttribute]
      public string m_Key;
      public System.Drawing.Point m_Location;
      public System.Drawing.Size m_Size;

      public SeparateFormsItem(string key)
      {
        m_Key = key;
      }

      public SeparateFormsItem()
      {
        m_Key = "";
      }
    }

    public List<SeparateFormsItem> m_Items;

    public SeparateFormsStoragePref()
    {
      m_Items = new List<SeparateFormsItem>();
    }
  }
}
