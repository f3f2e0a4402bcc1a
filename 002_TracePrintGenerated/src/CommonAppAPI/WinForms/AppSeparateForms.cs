/*
 * Moves application user controls out of the main form into separate windows managed by a
 * SeparateForms instance, puts them back when those windows close, and records which windows were
 * open. The constructor turns the preference file name into a full path through AppStorage, loads
 * the preferences, and then initializes SeparateForms with those preferences and its own config
 * file. Load reopens the saved windows by key: four known keys map to fixed viewers on the main
 * form, and any other key is resolved through the navigator. FormClosed puts content back unless
 * Exit has marked the application as closing. Exit can ask whether to keep the windows, then saves
 * the preferences and closes all forms.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Windows.Forms;

using CommonUtils.Navigator;
using CommonUtils.SeparateForms;
using CommonUtils;



namespace CommonAppAPI.WinForms
{
  public class AppSeparateForms
  {
    //*******************************************************************************************
    // Classes
    //*******************************************************************************************
    /// <summary>
    /// Application specific preferences for SeparateForms object.
    /// </summary>
    [Serializable()]
    public class AppVariousFormsPref: SeparateForms.SeparateFormsPref
    {
      [XmlAttribute]
      public bool m_SaveForms;
      [XmlAttribute]
      public bool m_ShowSavePrompt;

      public AppVariousFormsPref()
      {
        m_SaveForms = true;
        m_ShowSavePrompt = true;
      }
    }

    //******************************************************************************************
    // Objects and variables
    //******************************************************************************************
    #region Objects and variables

    private const string m_IniFileName = "SeparateForms.xml";
    /// <summary>
    /// Holds the bare file name until the constructor replaces it with the full path; readonly
    /// still allows that assignment there.
    /// </summary>
    private readonly string m_PrefIniFileName = "SeparateFormsPref.xml";

    protected CommonNavigator m_Navigator;
    protected SeparateForms m_Forms;

    internal AppVariousFormsPref m_Pref;
    /// <summary>
    /// Set by Exit. While it is true, FormClosed neither puts content back nor raises m_FormClosed.
    /// </summary>
    private bool m_AppClosed;
    protected AppMainForm m_MainForm;
    public event SeparateForms.FormClosed m_FormClosed;

    /// <summary>
    /// Parents of the two trace viewers, recorded when they are separated so FormClosed can return
    /// them there. The other viewers go back to fixed tab pages instead.
    /// </summary>
    private Control m_TraceParent;
    private Control m_TraceAnalyzerParent;

    #endregion
    //******************************************************************************************
    // Methods
    //******************************************************************************************
    public AppSeparateForms(AppMainForm mainForm, Form owner, AppStorage appStorage, CommonNavigator navigator)
    {
      m_Navigator = navigator;
      m_Forms = new SeparateForms();
      // The path must be resolved before LoadSettings, which reads from it.
      m_PrefIniFileName = appStorage.GetConfigFilePath(m_PrefIniFileName);

      m_MainForm = mainForm;
      // m_Pref must be loaded before m_Forms.Init, which receives it.
      LoadSettings();
      m_AppClosed = false;

      // initialization of the SepratedForms instance
      m_Forms.Init(owner, m_Pref, appStorage.GetConfigFilePath(m_IniFileName));

    }

    /// <summary>
    /// The window key is the active definition's m_Text, the same key that IsSeparated(def) and
    /// CloseActForm look up.
    /// </summary>
    public void MoveToForm()
    {
      UserControl userControl = m_Navigator.ActUserControl;
      m_Forms.Add(null, m_Navigator.ActControlDef.m_Text, userControl, FormClosed);
      m_Navigator.SetActControl(m_Navigator.ActControlDef);
    }

    /// <summary>
    /// Creation new separate form from a UserControl
    /// </summary>
    /// <param name="key"></param>
    /// <param name="userControl"></param>
    public void MoveToForm(string key, UserControl userControl)
    {
      // The viewer's current Parent is recorded before m_Forms.Add, so FormClosed can put it back
      // there.
      if (key == "TREE_TRACE_ANALYZER")
      {
        m_TraceAnalyzerParent = m_MainForm.TraceAnalyzerViewer.Parent;
      }
      else if (key == "TREE_TRACE")
      {
        m_TraceParent = m_MainForm.TraceViewer.Parent;
      }

      m_Forms.Add(null, key, userControl, FormClosed);

    }



    public void CreateToForm(
                 SeparateFormsStoragePref.SeparateFormsItem item,
                 UserControl userControl)
    {

      m_Forms.Add(item, item.m_Key, userControl, FormClosed);
    }

    /// <summary>
    /// Restores one saved window. Known keys map to main-form viewers; any other key is resolved
    /// through the navigator.
    /// </summary>
    public void CreateToForm(SeparateFormsStoragePref.SeparateFormsItem item)
    {
      if (item.m_Key == "TREE_DATABASE")
      {
        CreateToForm(item, m_MainForm.DbViewer);
      }
      else if (item.m_Key == "TREE_STATISTICS")
      {
        CreateToForm(item, m_MainForm.StatViewer);
      }
      else if (item.m_Key == "TREE_TRACE")
      {
        m_TraceParent = m_MainForm.TraceViewer.Parent;
        CreateToForm(item, m_MainForm.TraceViewer);
      }
      else if (item.m_Key == "TREE_TRACE_ANALYZER")
      {
        m_TraceAnalyzerParent = m_MainForm.TraceAnalyzerViewer.Parent;
        CreateToForm(item, m_MainForm.TraceAnalyzerViewer);
      }
      else
      {
        CommonControlDef def = m_Navigator.GetControlDef(item.m_Key);
        // Skipped when the definition's mode bits do not overlap the main form's Mode. For
        // example, a definition flagged only RunTime, with a form Mode lacking RunTime, gives 0
        // and no window is created. Definitions that are not AppControlDef always go on.
        if(def is AppControlDef && (((AppControlDef)def).m_Mode & m_MainForm.Mode) == 0)
        {
          return;
        }
        UserControl userControl = m_Navigator.SetControlToForm(def);
        // A null control from the navigator means no window is opened for this item.
        if(userControl != null)
        {
          m_Forms.Add(item, item.m_Key, userControl, FormClosed);
        }
      }

    }

    public bool IsSeparated(CommonControlDef def)
    {
      CommonControlDef controlDef = def;
      // A null definition counts as not separated.
      if (controlDef == null)
      {
        return false;
      }
      return m_Forms.IsOpened(controlDef.m_Text);
    }

    public bool IsSeparated(string key)
    {
      return m_Forms.IsOpened(key);
    }

    private void FormClosed(SeparateForms.FormItem item, FormClosedEventArgs e)
    {
      if (!m_AppClosed)
      {
        if(item.m_Content != null)
        {
          // DbViewer and StatViewer go back to their fixed tab pages; the trace viewers go back to
          // the parents recorded when they were separated.
          if(item.m_Content == m_MainForm.DbViewer) 
          {
            m_MainForm.DbViewer.Parent = m_MainForm.tabPageDb;
          }
          else if(item.m_Content == m_MainForm.StatViewer) 
          {
            m_MainForm.StatViewer.Parent = m_MainForm.tabPageStat;
          }
          else if(item.m_Content == m_MainForm.TraceViewer) 
          {
            m_MainForm.TraceViewer.Parent = m_TraceParent;
          }
          else if(item.m_Content == m_MainForm.TraceAnalyzerViewer) 
          {
            m_MainForm.TraceAnalyzerViewer.Parent = m_TraceAnalyzerParent;
          }
          else if(m_Navigator.ActControlDef != null &&
                  m_Navigator.ActControlDef.m_Text == item.m_Key &&
                  !m_Navigator.ActControlDef.m_MultiSeparable)
          {
            m_Navigator.CloseDefaultUserControl();
            if((m_MainForm.m_AppMode & Wrapper.DbMode.RunTime) <= 0 && !m_MainForm.m_UserLogout)
            {
              m_Navigator.SetActControl(item.m_Content);
            }
          }
          else
          {
            // Any other content is handed back to the navigator to close.
            m_Navigator.CloseActControlFromForm(item.m_Content);
          }          

        }
        if(m_FormClosed != null)
        {
          m_FormClosed(item, e);
        }
      }

    }

    public void CloseActForm()
    {
      // Requires a non-null ActControlDef; otherwise this line throws NullReferenceException.
      string key = m_Navigator.ActControlDef.m_Text;
      m_Forms.Close(key);

    }




    public void Load()
    {
      m_AppClosed = false;
      // When saving is switched off in the preferences, no windows are restored.
      if (m_Pref.m_SaveForms)
      {
        List<SeparateFormsStoragePref.SeparateFormsItem> items = m_Forms.LoadAll();
        foreach (SeparateFormsStoragePref.SeparateFormsItem item in items)
        {
          CreateToForm(item);
        }
      }
    }

    public void LoadSettings()
    {
      Serializer.Deserialize<AppVariousFormsPref>(m_PrefIniFileName, ref m_Pref);
    }

    public void SaveSettings()
    {
      Serializer.Serialize<AppVariousFormsPref>(m_PrefIniFileName, m_Pref);
    }

    public void CloseAll(bool save)
    {
      // Open windows are saved only when the caller asks for it and the preference allows it.
      m_Forms.Exit(save && m_Pref.m_SaveForms);
    }

    public void Exit(bool appClosed)
    {
      // Set first, so FormClosed callbacks raised during m_Forms.Exit skip putting content back.
      m_AppClosed = appClosed;      

      // The prompt appears only when prompting is enabled and at least one separate window is
      // open.
      if(m_Pref.m_ShowSavePrompt && m_Forms.Count > 0)
      {
        Wrapper.DbYesNoTaskDialog dialog = new Wrapper.DbYesNoTaskDialog("COMMON_APP_NAME", "SAVE_SEPARATE_FORMS_HEADER", "SAVE_SEPARATE_FORMS_TEXT", true, m_Pref.m_ShowSavePrompt, m_Pref.m_SaveForms);
        // OK means keep the windows. Any other result turns window saving off.
        m_Pref.m_SaveForms = dialog.ShowDialog() == DialogResult.OK;
        // When the dialog's NextAnswer is true, later exits stop asking.
        m_Pref.m_ShowSavePrompt = !dialog.NextAnswer;
      }
      // Preferences are written before the forms close, so the answer just given is saved.
      SaveSettings();
      m_Forms.Exit(m_Pref.m_SaveForms);
    }

  }
}
