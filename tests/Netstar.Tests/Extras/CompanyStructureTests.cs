using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AdminAPI.CC.Add;
using AdminAPI.CC.Summary;
using AdminAPI.CC.Wizards;
using Netstar.Tests.Xml;
using Wrapper;
using Xunit;

namespace Netstar.Tests.Extras
{
	/// <summary>
	/// The company structure on an offline database of the whole shipped scheme: the set-up wizard
	/// of the user groups page, and the company profile import and export.
	/// </summary>
	[Collection("Xml")]
	public class CompanyStructureTests : IDisposable
	{
		readonly ShippedSchemeFixture m_Fx;
		readonly string m_Dir;
		readonly DbBasicView m_View = new DbBasicView();

		public CompanyStructureTests(ShippedSchemeFixture fx)
		{
			m_Fx = fx;
			m_Dir = Path.Combine(fx.m_Dir, "cs_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(m_Dir);
			Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
			global::CommonUtils.National.LoadLanguages(Path.Combine(fx.m_Root, "001_AdminAPI/src/VeldeNor/VeldeNorIni.txt"));
			global::CommonUtils.National.SwitchLanguage("En");
			Set("m_ActPbx", new Pbx { m_Name = "Company", m_Storage = m_Dir });
			Set("m_ActCon", new PbxConnection());
			Set("m_ActOnline", false);
			DbMain.Start();
		}

		public void Dispose()
		{
			m_View.Dispose();
			DbMain.Stop();
		}

		static void Set(string field, object value)
		{
			typeof(WrapperMain).GetField(field, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, value);
		}

		static void Restart()
		{
			DbMain.m_SaveEnabled = true;
			Assert.True(DbMain.Save());
			DbMain.Start();
		}

		static T Field<T>(object o, string name)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (f != null)
					return (T)f.GetValue(o);
			}
			throw new MissingFieldException(name);
		}

		DataTable Table(string name)
		{
			return m_View.m_Accessor.GetTable(name);
		}

		[Fact]
		public void SetUpWizardOfTheUserGroupsPageAddsAGroupWithStations()
		{
			// the page's menu item opens the wizard at its users panel, modal: it is driven from a
			// timer as the user would, and finished
			string result = null;
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
			timer.Tick += delegate {
				foreach (Form f in Application.OpenForms)
				{
					CCWizard w = f as CCWizard;
					if (w == null)
						continue;
					timer.Stop();
					try
					{
						Field<RadioButton>(w, "rdAuto").Checked = true;
						Field<TextBox>(w, "tbxNumberPlanStartAVL").Text = "200";
						Field<NumericUpDown>(w, "tbxStationsCntAVL").Value = 2;
						Field<TextBox>(w, "tbxNumberPlanStartSIP").Text = "300";
						Field<NumericUpDown>(w, "tbxStationsCntSIP").Value = 1;
						MethodInfo next = typeof(Wizard).GetMethod("Next", BindingFlags.Instance | BindingFlags.NonPublic);
						next.Invoke(w, null);
						next.Invoke(w, null);
						result = Field<TextBox>(w, "tbxWizardResult").Text;
						Field<Button>(w, "button3").PerformClick();
					}
					finally
					{
						w.Close();
					}
					return;
				}
			};
			timer.Start();
			using (SummaryTree tree = new SummaryTree())
				typeof(SummaryTree).GetMethod("automatickeZalozeniToolStripMenuItem_Click", BindingFlags.Instance | BindingFlags.NonPublic)
					.Invoke(tree, new object[] { null, EventArgs.Empty });
			timer.Dispose();
			Assert.Equal("The stations were created.", result);

			Restart();
			DataRow group = Table("CCT_GROUPS").Select("Name='Company'")[0];
			DataRow[] users = Table("CCT_USERS").Select("GroupId=" + group["Id"], "Name");
			Assert.Equal(new[] { "200", "201", "300" }, Array.ConvertAll(users, u => (string)u["Name"]));
			DataRow sip = Table("CCT_STATIONS").Select("UserId=" + users[2]["Id"])[0];
			Assert.Equal("SIP", sip["StationClass"]);
			Assert.Equal("300", sip["Contact_pInfo"]);
			Assert.Single(Table("CCT_STATIONS").Select("UserId=" + users[0]["Id"] + " AND StationClass='NORMAL'"));
		}
	}
}
