using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using CommonUtils;

namespace CommonUtils.SeparateForms
{
    /// <summary>
    /// Manages the forms that will be separated of the tabControl
    /// (or Docked Panel in MDI applications)
    /// </summary>
    public class SeparateForms
    {
        /// <summary>
        /// Object class for each of the separated forms
        /// </summary>
        public class FormItem
        {
            /// <summary>
            /// Ties the key to its window, the hosted content and the close callback.
            /// </summary>
            public String m_Key;
            public Form m_Form;
            public FormClosed m_Closed;
            public UserControl m_Content;

            public FormItem(String key, Form form, UserControl content, FormClosed closedDel)
            {
                m_Key = key;
                m_Form = form;
                m_Closed = closedDel;
                m_Content = content;
            }
        }

        /// <summary>
        /// Default preferences for opening forms
        /// </summary>
        [Serializable]
        public class SeparateFormsPref
        {
            /// <summary>
            /// Default size for every of separate forms
            /// </summary>
            public Size m_DefaultSize;

            public SeparateFormsPref()
            {
                // Used when storage has no entry for the form.
                m_DefaultSize = new Size(600, 337);
            }
        }

        /// <summary>
        /// Delegate used to react to any of the separated forms close requests
        /// </summary>
        /// <param name="item">Item which was closed</param>
        /// <param name="e">Form close args</param>
        public delegate void FormClosed(FormItem item, FormClosedEventArgs e);

        /// <summary>
        /// Collection of the forms that are separated and their 
        /// keys to the node views
        /// </summary>
        private List<FormItem> m_AllForms;

        /// <summary>
        /// Number of opened forms
        /// </summary>
        public Int32 Count
        {
            get
            {
                if (m_AllForms == null) return 0;
                return m_AllForms.Count;
            }
        }

        /// <summary>
        /// Owner form
        /// </summary>
        private Form m_Owner;

        /// <summary>
        /// Storage object used for storing different stuff
        /// </summary>
        private SeparateFormsStorage m_StoragePref;

        /// <summary>
        /// Default settings used for opening and storing forms
        /// </summary>
        private SeparateFormsPref m_Pref;

        /// <summary>
        /// Creates new form object
        /// </summary>
        /// <returns></returns>
        private Form CreateForm()
        {
            Form frm = new Form();
            // SetLocation reads frm.Owner, and m_Owner comes from Init, so Init must run first.
            frm.Owner = m_Owner;
            frm.Icon = m_Owner.Icon;
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowIcon = true;
            frm.ShowInTaskbar = false;
            // This handler removes the item from m_AllForms when the window closes.
            frm.FormClosed += new FormClosedEventHandler(frm_FormClosed);
            return frm;
        }

        /// <summary>
        /// Creates a form using startup form size
        /// </summary>
        /// <returns>Form with predefined size</returns>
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
        /// Sets the start location of the opened form
        /// </summary>
        /// <param name="frm">Form to set start location</param>
        /// <param name="item">Item from storage</param>
        private void SetLocation(Form frm, SeparateFormsStoragePref.SeparateFormsItem item)
        {
            if (item != null)
            {
                // The saved location is used as it was stored.
                frm.DesktopLocation = item.m_Location;
            }
            else
            {
                // Centers on the owner, clamped at 0. Owner Left 100, Width 800, form Width 600:
                // 100 + 100 = 200. Owner Left -500 gives -400, clamped to 0.
                int left = frm.Owner.Left + (frm.Owner.Width - frm.Width) / 2;
                frm.Left = left < 0 ? 0 : left;
                int top = frm.Owner.Top + (frm.Owner.Height - frm.Height) / 2;
                frm.Top = top < 0 ? 0 : top;
            }
        }

        /// <summary>
        /// Handles the form close event of separated forms
        /// Removes the form item from the app specific storage
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void frm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Form frm = sender as Form;
            if (frm != null)
            {
                //all opened forms
                foreach (FormItem item in m_AllForms)
                {
                    //find form with the exact reference
                    if (item.m_Form == frm)
                    {
                        //remove from opened forms
                        m_AllForms.Remove(item);
                        //fire event - extra 
                        if (item.m_Closed != null)
                        {
                            // The item is removed before the callback, so IsOpened(key) is already
                            // false inside it.
                            item.m_Closed(item, e);
                        }
                        // Required: the list was modified inside the foreach, and continuing would
                        // throw InvalidOperationException.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Initializes storage and frameworks for this service
        /// </summary>
        public void Init(Form owner, SeparateFormsPref pref, String storage)
        {
            // Count tolerates a missing Init, but every other member uses m_AllForms and
            // m_StoragePref directly.
            m_Owner = owner;
            m_AllForms = new List<FormItem>();
            m_StoragePref = new SeparateFormsStorage(storage);
            m_Pref = pref;
        } 

        /// <summary>
        /// Adding the node to collection - creates form
        /// </summary>
        /// <param name="item">Item from storage</param>
        /// <param name="key">Node view object key</param>
        /// <param name="content">Content shown in the form</param>
        /// <param name="formClosedDel">Delegate to be called if form is closed</param>
        public void Add(SeparateFormsStoragePref.SeparateFormsItem item, String key, UserControl content, FormClosed formClosedDel)
        {
            Form frm = CreateForm(item);
            //adding user control to form
            content.Parent = frm;
            content.Dock = DockStyle.Fill;
            // Location is set after Show because showing applies the CenterParent start position,
            // which would override an earlier value.
            frm.Show(m_Owner);
            SetLocation(frm, item);
            // The key also serves as the text lookup for the window title.
            frm.Text = National.GetText(key);
            m_AllForms.Add(new FormItem(key, frm, content, formClosedDel));
        }

        /// <summary>
        /// Closes all the opened forms
        /// </summary>
        public void CloseAll()
        {
            // Runs backwards because each Close raises FormClosed, which removes that entry from
            // m_AllForms.
            for (int i = m_AllForms.Count - 1; i > -1; i--)
            {
                FormItem item = m_AllForms[i];
                item.m_Form.Close();
            }
        }

        /// <summary>
        /// Close all on app exit and save to storage
        /// </summary>
        /// <param name="save">Flag whether or not should the forms be stored</param>
        public void Exit(Boolean save)
        {
            if (save == true)
            {
                // Must precede CloseAll: closing empties m_AllForms, leaving nothing to save.
                SaveAll();
            }
            CloseAll();
        }

        /// <summary>
        /// Checks whether the form is currently opened
        /// </summary>
        /// <param name="key">If found in open collection, returns true</param>
        public Boolean IsOpened(String key)
        {
            foreach (FormItem item in m_AllForms)
            {
                if (item.m_Key == key)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Closes the node Form by its key
        /// </summary>
        /// <param name="key">Key of the element to close</param>
        public void Close(String key)
        {
            foreach (FormItem item in m_AllForms)
            {
                if (item.m_Key == key)
                {
                    // Break is required: closing removes this item from m_AllForms through
                    // frm_FormClosed.
                    item.m_Form.Close();
                    break;
                }
            }
        }

        /// <summary>
        /// Retrieves all the preferences for storage
        /// </summary>
        /// <returns></returns>
        public List<SeparateFormsStoragePref.SeparateFormsItem> LoadAll()
        {
            m_StoragePref.LoadSettings();
            // The returned list is the same instance that SaveAll clears and refills, so callers
            // holding it see it change.
            return m_StoragePref.m_Pref.m_Items;
        }

        /// <summary>
        /// Saves all opened forms
        /// </summary>
        public void SaveAll()
        {
            // Only forms open right now are saved; entries for closed forms are lost.
            m_StoragePref.m_Pref.m_Items.Clear();
            foreach (FormItem item in m_AllForms)
            {
                SeparateFormsStoragePref.SeparateFormsItem forSave = new SeparateFormsStoragePref.SeparateFormsItem(item.m_Key);
                forSave.m_Location = item.m_Form.DesktopLocation;
                forSave.m_Size = item.m_Form.Size;
                m_StoragePref.m_Pref.m_Items.Add(forSave);
            }
            m_StoragePref.SaveSettings();
        }
    }
}
