/*
 * Shows whether a station's licence is needed and whether it is present, as a coloured, translated
 * status text in a label. The constructor registers one or two flag name pairs as bool columns of
 * a parameter, and SetData reads the first row of that parameter each time data arrives.
 */
using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using Wrapper;
using CommonUtils;

namespace AdminAPI.CC.Stations
{
	public class CCAssignLicence : DbAssignCommon
	// hw licence
	{

		private int m_Licence;	   
		private string m_Flag1;
		private string m_Flag2;
		private Label m_Text;
		private Label m_Caption;

		public CCAssignLicence(DbBasicView view, Label caption, Label text, int licence, string flag1, string flag2) : base(view)
		{
			// With flag2 null only the flag1 column pair is registered; otherwise both pairs are,
			// and SetData ORs them.
			if (flag2 == null)
			{
				m_Licence = AddPar(licence, false, new DbAssignColumn("Flags_" + flag1, typeof(bool)),  new DbAssignColumn("FlagsNeeded_" + flag1, typeof(bool)));
			}
			else
			{
				m_Licence = AddPar(licence, false, new DbAssignColumn("Flags_" + flag1, typeof(bool)), new DbAssignColumn("FlagsNeeded_" + flag1, typeof(bool)),
																		new DbAssignColumn("Flags_" + flag2, typeof(bool)), new DbAssignColumn("FlagsNeeded_" + flag2, typeof(bool)));
			}

			AddControl(caption);
			AddControl(text);
			
			m_Flag1 = flag1;
			m_Flag2 = flag2;
			m_Text = text;
			m_Caption = caption;
		}

		public override void SetData(SetDataEvent e)
		{
			DataView p = GetPar(m_Licence);
			bool need;

			// Without a row the label keeps its previous text and colour.
			if (p == null || p.Count < 1) return;

			need = ((bool)p[0]["FlagsNeeded_" + m_Flag1]);

			if (m_Flag2 != null)
			{
				need = need || ((bool)p[0]["FlagsNeeded_" + m_Flag2]);
			}
		                       	
			if (!need)
			{
				// not needed
				m_Text.ForeColor = m_Caption.ForeColor;
				// Tag keeps the key that was passed to National.GetText.
				m_Text.Tag = "STATIONS_LICENCE_NOT_NEEDED";
				m_Text.Text = National.GetText("STATIONS_LICENCE_NOT_NEEDED");
				return;
			}

			bool has;

			has = ((bool)p[0]["Flags_" + m_Flag1]);

			if (m_Flag2 != null)
			{
				has = has || ((bool)p[0]["Flags_" + m_Flag2]);
			}

			// Example: with two flags, needed only on flag2 and present only on flag1, both ORs
			// are true, so the label shows yes in blue.
			if (has)
			{
				// ok
				m_Text.ForeColor = Color.Blue;
				m_Text.Tag = "STATIONS_LICENCE_YES";
				m_Text.Text = National.GetText("STATIONS_LICENCE_YES");
			}
			else
			{
				// fail
				m_Text.ForeColor = Color.Red;
				m_Text.Tag = "STATIONS_LICENCE_NO";
				m_Text.Text = National.GetText("STATIONS_LICENCE_NO");
			}
		}
	}
}
