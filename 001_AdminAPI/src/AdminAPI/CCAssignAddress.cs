/*
 * Binds call-address fields to parameter columns named from an address prefix plus fixed suffixes.
 * CCAssignAddress links a scheme combo, a type combo and an info text box, enabling them by scheme
 * and rewriting type and info when the user picks a scheme. CCAssigAddressClir links
 * numbering-plan, screening and presentation combos behind an "advanced" check box; unchecking it
 * resets all three columns to "DEFAULT". CCAddressDefine builds a table of three scheme
 * definitions keyed by scheme value.
 */
using System;
using System.Windows.Forms;
using System.Data;

using CommonUtils;
using Wrapper;
using AdminAPI.CC.Common;

namespace AdminAPI
{
  public class CCAssignAddress
  {
    protected Wrapper.DbAssignComboBox m_ComboBoxScheme;
    protected Wrapper.DbAssignComboBox m_ComboBoxType;
    protected DbAssignControl m_TextBoxInfo;
    
    /// <summary>
    /// The view that owns the bound row; SchemeUserValueChange reads the row from it with
    /// GetNeededPar.
    /// </summary>
    protected Wrapper.DbBasicView m_View;

    protected int m_Par;
    protected string m_AddrName;

    protected bool m_Enabled;

    public bool Enabled
    {
      get { return m_Enabled; }
      // Setting Enabled re-runs SchemeValueChange with the current scheme, so the type combo and
      // info box follow the new flag at once.
      set
      {
        m_Enabled = value;

        if (m_ComboBoxScheme != null)
        {
          SchemeValueChange(m_ComboBoxScheme.GetSelectedValue());
        }
      }
    }

    /// <summary>
    /// When true, the info box is disabled for every scheme except PHONE_NUMBER and is cleared
    /// whenever the user picks a scheme.
    /// </summary>
    protected bool m_DisablePInfo;

    /// <summary>
    /// Calls the full constructor with disable_default_pinfo set to true.
    /// </summary>
    public CCAssignAddress(Wrapper.DbBasicView view,
      System.Windows.Forms.ComboBox combo_box_scheme, System.Windows.Forms.Label caption_scheme,
      System.Windows.Forms.ComboBox combo_box_type, System.Windows.Forms.Label caption_type,
      System.Windows.Forms.TextBox text_box_info, System.Windows.Forms.Label caption_info,
      CCAddressDefault address_default,
      int par, string addr_name) 
      : this(view, combo_box_scheme, caption_scheme, combo_box_type, caption_type, text_box_info, caption_info, address_default,
          par, addr_name, true)
    {
    }

    public CCAssignAddress(Wrapper.DbBasicView view, 
      System.Windows.Forms.ComboBox combo_box_scheme, System.Windows.Forms.Label caption_scheme,
      System.Windows.Forms.ComboBox combo_box_type, System.Windows.Forms.Label caption_type,
      System.Windows.Forms.TextBox text_box_info, System.Windows.Forms.Label caption_info,
      CCAddressDefault address_default,
      int par, string addr_name, bool disable_default_pinfo)
    {
      m_DisablePInfo = disable_default_pinfo;
     
      Wrapper.DbAssignEnumFillerEnum enum_filler;

      // Column names are the prefix plus a suffix; prefix "X" binds "X_Attr_Scheme", "X_Attr_Type"
      // and "X_pInfo".
      string name = addr_name + "_Attr_Scheme";

      m_ComboBoxScheme = new Wrapper.DbAssignComboBox(view, combo_box_scheme, caption_scheme, par, name);
      enum_filler = m_ComboBoxScheme.AddEnumFiller(null, "ADDRESS_");

      // Only the DEFAULT item changes: None disables it, and the other three cases give it a
      // different text key.
      switch (address_default)
      {
        case CCAddressDefault.None: enum_filler.EnableItem("DEFAULT", false); break;
        case CCAddressDefault.Default: enum_filler.DefineItemText("DEFAULT", "ADDRESS_DEFAULT", true); break;
        case CCAddressDefault.Disabled: enum_filler.DefineItemText("DEFAULT", "ADDRESS_DISABLED", true); break;
        case CCAddressDefault.Preserve: enum_filler.DefineItemText("DEFAULT", "ADDRESS_PRESERVE", true); break;
      }
      
      view.AddAssign(m_ComboBoxScheme);
      // ValueChanged only refreshes which controls are enabled, while UserValueChanged is the
      // handler that writes to the row.
      m_ComboBoxScheme.ValueChanged += new Wrapper.WrapperObjectDel(SchemeValueChange);
      m_ComboBoxScheme.UserValueChanged += new Wrapper.WrapperObjectDel(SchemeUserValueChange);

      name = addr_name + "_Attr_Type";
      m_ComboBoxType = new Wrapper.DbAssignComboBox(view, combo_box_type, caption_type, par, name);
      enum_filler = m_ComboBoxType.AddEnumFiller(null, "ADDRESS_");
      // The type combo never offers DEFAULT; SchemeUserValueChange writes "DEFAULT" to the type
      // column only when the scheme is DEFAULT.
      enum_filler.EnableItem("DEFAULT", false);
      view.AddAssign(m_ComboBoxType);

      name = addr_name + "_pInfo";
      m_TextBoxInfo = view.Assign(text_box_info, caption_info, par, name);

      m_AddrName = addr_name;
      m_Par = par;
      m_View = view;

      // Set directly and not through the property, so no enable refresh runs during construction.
      m_Enabled = true;
    }

    /// <summary>
    /// Results: no scheme disables both type and info; PHONE_NUMBER enables both when Enabled is
    /// true; any other scheme disables the type, and the info box follows Enabled &amp;&amp;
    /// !m_DisablePInfo.
    /// </summary>
    private void SchemeValueChange(object val)
    {
      string scheme_val = (string)val;

      m_ComboBoxScheme.Enabled = m_Enabled;

      if (scheme_val == null)
      {
        m_ComboBoxType.Enabled = false;
        m_TextBoxInfo.Enabled = false;
        return;
      }

      if (scheme_val == "PHONE_NUMBER")
      {
        m_ComboBoxType.Enabled = m_Enabled;
        m_TextBoxInfo.Enabled = m_Enabled;
        return;
      }

      string scheme_text = m_ComboBoxScheme.GetSelectedText(false);
      // Compares the selected item's text with the ADDRESS_PRESERVE key, which the DEFAULT item
      // gets under CCAddressDefault.Preserve.
      if (scheme_text == "ADDRESS_PRESERVE")
      {
        m_ComboBoxType.Enabled = false;
        m_TextBoxInfo.Enabled = m_Enabled && !m_DisablePInfo;
        return;
      }

      // For every other scheme the type stays disabled; info follows Enabled and m_DisablePInfo.
      m_ComboBoxType.Enabled = false;
      m_TextBoxInfo.Enabled = m_Enabled && !m_DisablePInfo;
    }

    /// <summary>
    /// Runs for user-made scheme changes and only edits the first row of the needed parameter. If
    /// the scheme is null or there is no parameter view, it returns without writing.
    /// </summary>
    private void SchemeUserValueChange(object val)
    {
      string scheme_val = (string)val;
      if (scheme_val == null)
      {
        return;
      }

      System.Data.DataView par_view = m_View.GetNeededPar(null, m_Par);
      if (par_view == null)
      {
        return;
      }

      string name = m_AddrName + "_Attr_Type";

      if (scheme_val == "DEFAULT")
      {
        // For example, choosing DEFAULT sets X_Attr_Type to "DEFAULT", and choosing URL sets it to
        // "UNKNOWN".
        par_view[0].Row[name] = "DEFAULT";
      }
      else
      {
        par_view[0].Row[name] = "UNKNOWN";
      }

      if (m_DisablePInfo)
      {
        name = m_AddrName + "_pInfo";
        // Clears the info text so an old value does not remain under a scheme where the box is
        // disabled.
        par_view[0].Row[name] = "";
      }
    }
  }

  /// <summary>
  /// A DbAssignCommon that keeps the advanced check box in step with the three flag columns of the
  /// row matched by m_Select.
  /// </summary>
  public class CCAssigAddressClir : Wrapper.DbAssignCommon
  {
    protected Wrapper.DbAssignComboBox m_ComboBoxPlan;
    protected Wrapper.DbAssignComboBox m_ComboBoxScreen;
    protected Wrapper.DbAssignComboBox m_ComboBoxPres;
    protected System.Windows.Forms.Label m_CaptionPlan;
    protected System.Windows.Forms.Label m_CaptionScreen;
    protected System.Windows.Forms.Label m_CaptionPres;
    protected System.Windows.Forms.CheckBox m_CheckAdvanced;

    private string m_AddrName;
    
    private int m_Par;
    private System.Data.DataRow m_Row;

    /// <summary>
    /// m_Key is formatted by the accessor into a parameter value, and m_Select is a filter format
    /// string whose {0} takes that value.
    /// </summary>
    string m_Key;
    string m_Select;

    public CCAssigAddressClir(Wrapper.DbBasicView view, 
      System.Windows.Forms.ComboBox combo_box_plan, System.Windows.Forms.Label caption_plan,
      System.Windows.Forms.ComboBox combo_box_screen, System.Windows.Forms.Label caption_screen,
      System.Windows.Forms.ComboBox combo_box_pres, System.Windows.Forms.Label caption_pres,
      System.Windows.Forms.CheckBox check_advanced,
      int par, string addr_name, string select, string key) : base(view)
    {
      m_AddrName = addr_name;
      m_Key = key;
      m_Select = select;

      // Registers the three flag columns as strings and keeps the returned index for GetPar in
      // SetData; the combos themselves bind to the caller's par.
      m_Par = AddPar(par, true,
        new DbAssignColumn(addr_name + "_Attr_Flags_NumberingPlan", typeof(string)),
        new DbAssignColumn(addr_name + "_Attr_Flags_SreeeningInd", typeof(string)),
        new DbAssignColumn(addr_name + "_Attr_Flags_PresentationInd", typeof(string))
        );

      m_CheckAdvanced = check_advanced;

      string name;
      // Each combo is optional: a null control gets no binding and no caption, and the checkbox
      // handler skips it.
      if (combo_box_plan != null)
      {
        name = addr_name + "_Attr_Flags_NumberingPlan"; 
        m_ComboBoxPlan = new Wrapper.DbAssignComboBox(view, combo_box_plan, caption_plan, par, name);
        m_ComboBoxPlan.AddEnumFiller("CP_NUMBERING_PLAN", "ADDRESS_ATTR_");
        view.AddAssign(m_ComboBoxPlan);
        m_CaptionPlan = caption_plan;
      }

      if (combo_box_screen != null)
      {
        name = addr_name + "_Attr_Flags_SreeeningInd"; 
        m_ComboBoxScreen = new Wrapper.DbAssignComboBox(view, combo_box_screen, caption_screen, par, name);
        m_ComboBoxScreen.AddEnumFiller("CP_SCREENING_IND", "ADDRESS_ATTR_");
        view.AddAssign(m_ComboBoxScreen);
        m_CaptionScreen = caption_screen;
      }

      if (combo_box_pres != null)
      {
        name = addr_name + "_Attr_Flags_PresentationInd";
        m_ComboBoxPres = new Wrapper.DbAssignComboBox(view, combo_box_pres, caption_pres, par, name);
        m_ComboBoxPres.AddEnumFiller("CP_PRESENTATION_IND", "ADDRESS_ATTR_");
        view.AddAssign(m_ComboBoxPres);
        m_CaptionPres = caption_pres;
      }

      if (check_advanced != null)
      {
        m_CheckAdvanced = check_advanced;
        m_CheckAdvanced.CheckedChanged += new System.EventHandler(checkBox_CheckedChagned);
        // Setting Checked to false does not raise CheckedChanged if it is already false, so the
        // handler is also called directly to set the initial disabled state; m_Row is still null,
        // so nothing is written.
        m_CheckAdvanced.Checked = false;

        checkBox_CheckedChagned(null, null);
      }
    }

    /// <summary>
    /// Enables the combos and captions only while the box is checked. Unchecking with a bound row
    /// resets all three flags to "DEFAULT" in one BeginEdit/EndEdit.
    /// </summary>
    public void checkBox_CheckedChagned(object sender, System.EventArgs e)
    {
      if (m_ComboBoxScreen != null) m_ComboBoxScreen.Enabled = m_CheckAdvanced.Checked;
      if (m_ComboBoxPres != null) m_ComboBoxPres.Enabled = m_CheckAdvanced.Checked;
      if (m_ComboBoxPlan != null) m_ComboBoxPlan.Enabled = m_CheckAdvanced.Checked;

      if (m_CaptionPres != null) m_CaptionPres.Enabled = m_CheckAdvanced.Checked;
      if (m_CaptionScreen != null) m_CaptionScreen.Enabled = m_CheckAdvanced.Checked;
      if (m_CaptionPlan != null) m_CaptionPlan.Enabled = m_CheckAdvanced.Checked;

      if (!m_CheckAdvanced.Checked && m_Row != null)
      {
        m_Row.BeginEdit();
        m_Row[m_AddrName + "_Attr_Flags_NumberingPlan"] = "DEFAULT";
        m_Row[m_AddrName + "_Attr_Flags_SreeeningInd"] = "DEFAULT";
        m_Row[m_AddrName + "_Attr_Flags_PresentationInd"] = "DEFAULT";
        m_Row.EndEdit();
      }
    }

    public override void SetData(SetDataEvent e)
    {
      // Cleared first so that setting Checked to false on the failure paths cannot reset flags on
      // the previously bound row.
      m_Row = null;

      if (m_CheckAdvanced == null)
      {
        return;
      }

      System.Data.DataView view = this.GetPar(m_Par);
      string key_par = m_View.m_Accessor.FormatParam(m_Key);
      if (view == null || key_par == null)
      {
        m_CheckAdvanced.Checked = false;
        return;
      }

      // For example, m_Select "Id = {0}" with key_par "5" gives the filter "Id = 5".
      DataRow[] rows = view.Table.Select(string.Format(m_Select, key_par));
      // Only an exact single match is bound; zero or several matches leave m_Row null and the box
      // unchecked.
      if (rows.Length == 1)
      {
        m_Row = rows[0];

        // The box starts checked only if at least one flag differs from "DEFAULT". m_Row is
        // already set, so unchecking here rewrites the values that are already DEFAULT.
        if (rows[0][m_AddrName + "_Attr_Flags_NumberingPlan"].ToString() == "DEFAULT" &&
          rows[0][m_AddrName + "_Attr_Flags_SreeeningInd"].ToString() == "DEFAULT" &&
          rows[0][m_AddrName + "_Attr_Flags_PresentationInd"].ToString() == "DEFAULT"
          )
        {
          m_CheckAdvanced.Checked = false;
        }
        else
        {
          m_CheckAdvanced.Checked = true;
        }
      }
      else
      {
        m_CheckAdvanced.Checked = false;
      }
    }
  }

  public class CCAddressDefine
  {
    public System.Collections.Generic.Dictionary<string, CCAddressDef> m_Address;

    public CCAddressDefine(string default_text, string default_type_value)
    {
      // Only an empty string is replaced with ADDRESS_DEFAULT; a null default_text is kept as
      // null.
      if (default_text == "")
      {
        default_text = "ADDRESS_DEFAULT";
      }

      m_Address = new System.Collections.Generic.Dictionary<string, CCAddressDef>();
      // The DEFAULT entry is the only one whose type value comes from the caller; PHONE_NUMBER and
      // URL get an empty string.
      m_Address.Add("DEFAULT", new CCAddressDef(default_text, 1, 
        CCAddressScheme.Default, false, default_type_value));
      m_Address.Add("PHONE_NUMBER", new CCAddressDef("ADDRESS_PHONE_NUMBER", 2, CCAddressScheme.Type, true, ""));
      m_Address.Add("URL", new CCAddressDef("ADDRESS_URL", 4, CCAddressScheme.None, false, ""));
    }
  }
}
