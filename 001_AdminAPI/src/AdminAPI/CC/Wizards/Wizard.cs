using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CommonUtils;
using Wrapper;

namespace AdminAPI.CC.Wizards
{
	/// <summary>
	/// Base of the wizards: the pages panel1..panel8 (those with a Tag, numbered from 0 in that
	/// order) lie on tabControl1 without tab headers; label1 shows the caption of the page (the
	/// text of its Tag, or the main text). button1 is Back, button2 Next (Finish on the last page),
	/// button3 Cancel (Finish with WizardButtons.Finish).
	/// </summary>
	public class Wizard : Form
	{
		protected DbAccessor m_Accessor = new DbAccessor();
		protected Panel panel1, panel2, panel3, panel4, panel5, panel6, panel7, panel8;
		protected TabControl tabControl1;
		protected GroupBox groupBox1;
		protected Button button1, button2, button3;
		protected Label label1;
		protected PictureBox pictureBox1;

		private List<Panel> m_Panels = new List<Panel>();
		private int m_Panel;
		private WizardButtons m_Buttons = WizardButtons.PrevNextCancel;
		private string m_MainText;

		public Wizard()
		{
			panel1 = new Panel(); panel2 = new Panel(); panel3 = new Panel(); panel4 = new Panel();
			panel5 = new Panel(); panel6 = new Panel(); panel7 = new Panel(); panel8 = new Panel();
			tabControl1 = new TabControl();
			groupBox1 = new GroupBox();
			button1 = new Button(); button2 = new Button(); button3 = new Button();
			label1 = new Label();
			pictureBox1 = new PictureBox();
			SuspendLayout();
			// laid out for the size the wizards give themselves (479 x 368); anchored, so that
			// another size keeps the buttons in view
			pictureBox1.Location = new Point(0, 0);
			pictureBox1.Size = new Size(98, 326);
			pictureBox1.BackColor = SystemColors.ControlDark;
			pictureBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			label1.Location = new Point(104, 4);
			label1.Size = new Size(370, 30);
			label1.Font = new Font(Font, FontStyle.Bold);
			label1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			tabControl1.Location = new Point(104, 34);
			tabControl1.Size = new Size(372, 292);
			tabControl1.Appearance = TabAppearance.FlatButtons;
			tabControl1.ItemSize = new Size(0, 1);
			tabControl1.SizeMode = TabSizeMode.Fixed;
			tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			groupBox1.Location = new Point(8, 328);
			groupBox1.Size = new Size(466, 4);
			groupBox1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			button1.Location = new Point(234, 338);
			button2.Location = new Point(315, 338);
			button3.Location = new Point(398, 338);
			button1.Size = button2.Size = button3.Size = new Size(75, 23);
			button1.Anchor = button2.Anchor = button3.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			button1.Tag = "COMMON_BACK";
			button2.Tag = "COMMON_NEXT";
			button3.Tag = "COMMON_CANCEL";
			button1.Click += delegate { Previous(); };
			button2.Click += delegate { Next(); };
			button3.Click += delegate { if(m_Buttons == WizardButtons.Finish) OnFinish(); else { DialogResult = DialogResult.Cancel; Close(); } };
			Panel[] panels = { panel1, panel2, panel3, panel4, panel5, panel6, panel7, panel8 };
			for(int i = 0; i < panels.Length; i++) {
				panels[i].Name = "panel" + (i + 1);
				panels[i].Dock = DockStyle.Fill;
			}
			Controls.AddRange(new Control[] { pictureBox1, label1, tabControl1, groupBox1, button1, button2, button3 });
			ClientSize = new Size(479, 368);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ResumeLayout(false);
		}

		/// <summary>
		/// Puts the pages that have a Tag on the wizard, sets the texts and shows the first page.
		/// </summary>
		protected void Run()
		{
			m_Panels.Clear();
			tabControl1.TabPages.Clear();
			foreach(Panel panel in new Panel[] { panel1, panel2, panel3, panel4, panel5, panel6, panel7, panel8 }) {
				if(panel.Tag == null) continue;
				TabPage page = new TabPage();
				page.Controls.Add(panel);
				tabControl1.TabPages.Add(page);
				m_Panels.Add(panel);
			}
			National.SetTexts(this);
			if(Tag is string) Text = National.GetText((string)Tag);
			ShowPanel(0);
		}

		protected void SetMainText(string tag)
		{
			m_MainText = National.GetText(tag);
			label1.Text = m_MainText;
		}

		public void SetButtons(WizardButtons buttons)
		{
			m_Buttons = buttons;
			button1.Visible = buttons == WizardButtons.PrevNext || buttons == WizardButtons.PrevNextCancel;
			button2.Visible = buttons == WizardButtons.NextCancel || buttons == WizardButtons.PrevNext || buttons == WizardButtons.PrevNextCancel;
			button3.Visible = buttons != WizardButtons.PrevNext;
			button3.Text = National.GetText(buttons == WizardButtons.Finish ? "COMMON_FINISH" : "COMMON_CANCEL");
			UpdateNextText();
		}

		public void EnableNextButton(bool enable)
		{
			button2.Enabled = enable;
		}

		public void EnablePrevButton(bool enable)
		{
			button1.Enabled = enable;
		}

		/// <summary>
		/// Shows the page and tells the wizard that it came there by Goto.
		/// </summary>
		public void GotoPanel(int panel)
		{
			if(ShowPanel(panel))
				OnPanelChanged(m_Panel, WizardAction.Goto);
		}

		protected virtual void OnPanelChanged(int panel, WizardAction action)
		{
		}

		/// <summary>
		/// Next on the last page: the wizard does its work and finishes.
		/// </summary>
		protected virtual void OnProcessAndFinish()
		{
			OnFinish();
		}

		protected virtual void OnFinish()
		{
			DialogResult = DialogResult.OK;
			Close();
		}

		private void Next()
		{
			if(m_Panel + 1 >= m_Panels.Count) {
				OnProcessAndFinish();
				return;
			}
			ShowPanel(m_Panel + 1);
			OnPanelChanged(m_Panel, WizardAction.Next);
		}

		private void Previous()
		{
			if(m_Panel == 0) return;
			ShowPanel(m_Panel - 1);
			OnPanelChanged(m_Panel, WizardAction.Previous);
		}

		private bool ShowPanel(int panel)
		{
			if(panel < 0 || panel >= m_Panels.Count) return false;
			m_Panel = panel;
			tabControl1.SelectedIndex = panel;
			label1.Text = m_MainText != null ? m_MainText : m_Panels[panel].Text;
			UpdateNextText();
			return true;
		}

		private void UpdateNextText()
		{
			button2.Text = National.GetText(m_Panel + 1 >= m_Panels.Count ? "COMMON_FINISH" : "COMMON_NEXT");
		}
	}
}
