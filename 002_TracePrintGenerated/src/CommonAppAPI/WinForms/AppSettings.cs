using System;
using System.Windows.Forms;
using CommonUtils;
using Wrapper;

namespace CommonAppAPI.WinForms
{
  /// <summary>
  /// Settings dialog shared by the applications: the language page is its own, an application adds
  /// its pages to tabControl1 in a derived form. OK applies the language and raises SettingsSaved,
  /// so the pages of the derived form store their values.
  /// </summary>
  public class AppSettings : Form
  {
    protected TabControl tabControl1;
    private TabPage tabPageLanguage;
    private Label labelLanguage;
    private ComboBox comboLanguage;
    private Panel panelButtons;
    private Button buttonOk;
    private Button buttonCancel;

    /// <summary>
    /// Raised on OK after the language is switched.
    /// </summary>
    public event WrapperVoidDel SettingsSaved;

    public AppSettings()
    {
      InitializeComponent();
      Shown += AppSettings_Shown;
    }

    /// <summary>
    /// The list is filled on every showing, so it marks the language in use at that time.
    /// </summary>
    private void AppSettings_Shown(object sender, EventArgs e)
    {
      comboLanguage.Items.Clear();
      foreach (NationalItem lang in National.m_Langs)
      {
        comboLanguage.Items.Add(lang);
        if (lang.Id == National.TwoLetterISOLanguageName)
          comboLanguage.SelectedItem = lang;
      }
      National.SetTexts(this);
    }

    private void buttonOk_Click(object sender, EventArgs e)
    {
      NationalItem lang = comboLanguage.SelectedItem as NationalItem;
      if (lang != null && lang.Id != National.TwoLetterISOLanguageName)
        National.SwitchLanguage(lang);
      if (SettingsSaved != null)
        SettingsSaved();
      DialogResult = DialogResult.OK;
    }

    private void InitializeComponent()
    {
      this.tabControl1 = new TabControl();
      this.tabPageLanguage = new TabPage();
      this.labelLanguage = new Label();
      this.comboLanguage = new ComboBox();
      this.panelButtons = new Panel();
      this.buttonOk = new Button();
      this.buttonCancel = new Button();
      this.tabControl1.SuspendLayout();
      this.tabPageLanguage.SuspendLayout();
      this.panelButtons.SuspendLayout();
      this.SuspendLayout();
      //
      // tabControl1
      //
      this.tabControl1.Controls.Add(this.tabPageLanguage);
      this.tabControl1.Dock = DockStyle.Fill;
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.SelectedIndex = 0;
      //
      // tabPageLanguage
      //
      this.tabPageLanguage.Controls.Add(this.labelLanguage);
      this.tabPageLanguage.Controls.Add(this.comboLanguage);
      this.tabPageLanguage.Name = "tabPageLanguage";
      this.tabPageLanguage.Padding = new Padding(3);
      this.tabPageLanguage.Tag = "SETTINGS_LANGUAGE";
      this.tabPageLanguage.Text = "SETTINGS_LANGUAGE";
      this.tabPageLanguage.UseVisualStyleBackColor = true;
      //
      // labelLanguage
      //
      this.labelLanguage.AutoSize = true;
      this.labelLanguage.Location = new System.Drawing.Point(18, 24);
      this.labelLanguage.Name = "labelLanguage";
      this.labelLanguage.Tag = "SETTINGS_LANGUAGE_SELECT";
      this.labelLanguage.Text = "SETTINGS_LANGUAGE_SELECT";
      //
      // comboLanguage
      //
      this.comboLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
      this.comboLanguage.Location = new System.Drawing.Point(21, 44);
      this.comboLanguage.Name = "comboLanguage";
      this.comboLanguage.Size = new System.Drawing.Size(200, 21);
      //
      // panelButtons
      //
      this.panelButtons.Controls.Add(this.buttonOk);
      this.panelButtons.Controls.Add(this.buttonCancel);
      this.panelButtons.Dock = DockStyle.Bottom;
      this.panelButtons.Name = "panelButtons";
      this.panelButtons.Size = new System.Drawing.Size(558, 38);
      //
      // buttonOk
      //
      this.buttonOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.buttonOk.Location = new System.Drawing.Point(390, 7);
      this.buttonOk.Name = "buttonOk";
      this.buttonOk.Size = new System.Drawing.Size(75, 23);
      this.buttonOk.Tag = "COMMON_OK";
      this.buttonOk.Text = "OK";
      this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
      //
      // buttonCancel
      //
      this.buttonCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.buttonCancel.DialogResult = DialogResult.Cancel;
      this.buttonCancel.Location = new System.Drawing.Point(472, 7);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size(75, 23);
      this.buttonCancel.Tag = "COMMON_CANCEL";
      this.buttonCancel.Text = "Cancel";
      //
      // AppSettings
      //
      this.AcceptButton = this.buttonOk;
      this.CancelButton = this.buttonCancel;
      this.ClientSize = new System.Drawing.Size(558, 610);
      this.Controls.Add(this.tabControl1);
      this.Controls.Add(this.panelButtons);
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "AppSettings";
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterParent;
      this.Tag = "SETTINGS_TITLE";
      this.Text = "SETTINGS_TITLE";
      this.tabControl1.ResumeLayout(false);
      this.tabPageLanguage.ResumeLayout(false);
      this.tabPageLanguage.PerformLayout();
      this.panelButtons.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
