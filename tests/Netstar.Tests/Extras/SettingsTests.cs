/*
 * Checks that values set on pages of the settings dialog survive OK and a fresh read of the saved
 * settings. InDialog opens the dialog, finds its MainSettings control and the four private page
 * fields by reflection, lets the test act on them, and then presses the button tagged COMMON_OK.
 * The test then clears Main.m_UserPref, calls Main.LoadSettings, and opens the dialog a second
 * time to compare what the pages show.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using AdminAPI;
using CommonUtils;
using Netstar.Tests.Shell;
using Xunit;

namespace Netstar.Tests.Extras
{
	/// <summary>
	/// The pages of the program's settings dialog (stations, logins, ports, tabs) keep what is set
	/// after OK and a new start (Admin.xml read again).
	/// </summary>
	[Collection("Db")]
	public class SettingsTests
	{
		public SettingsTests()
		{
			// Runs before each test: shell setup plus the program's own language file switched to
			// En.
			ShellSetup.Init();
			National.LoadLanguages(AppConsts.LangName);
			National.SwitchLanguage("En");
		}

		static T Field<T>(object o, string name)
		{
			// Reads a private instance field by name; a renamed field makes GetField return null
			// and this throw.
			return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
		}

		/// <summary>
		/// Opens the dialog and hands its stations, logins, ports and tabs pages to the action,
		/// then presses OK.
		/// </summary>
		static void InDialog(Action<object, object, object, object> act)
		{
			using (VeldeNor.mainSettings dlg = new VeldeNor.mainSettings())
			{
				dlg.Show();
				// Lets the shown dialog handle its pending messages before its pages are read.
				Application.DoEvents();
				MainSettings main = ShellSetup.Find<MainSettings>(dlg, delegate(MainSettings m) { return true; });
				act(Field<object>(main, "stationsSettings1"), Field<object>(main, "loginsSettings1"),
					Field<object>(main, "portsSettings1"), Field<object>(main, "tabsSettings1"));
				// The OK button is found by its tag, so its localised text does not matter.
				ShellSetup.Find<Button>(dlg, delegate(Button b) { return (string)b.Tag == "COMMON_OK"; }).PerformClick();
			}
		}

		/// <summary>
		/// 0xff000000 as a signed int; for example Argb + 0x102030 is 0xff102030.
		/// </summary>
		const int Argb = unchecked((int)0xff000000);

		[Fact]
		public void ColoursSetOnTheSettingsPagesAreKeptAfterARestart()
		{
			new mainForm();
			InDialog(delegate(object stations, object logins, object ports, object tabs) {
				Field<ColorSelector>(stations, "colselStationsSip").Color = Argb + 0x102030;
				Field<ColorSelector>(logins, "colselLoginAdmin").Color = Argb + 0x405060;
				Field<CheckBox>(ports, "checkBox1").Checked = true;
				Field<ColorSelector>(ports, "colselPSPri").Color = Argb + 0x708090;
				Field<CheckBox>(tabs, "checkBox2").Checked = false;
				Field<ColorSelector>(tabs, "colSelGridBack").Color = Argb + 0x0a0b0c;
			});

			// Cleared first so LoadSettings takes its values from what was saved, not from memory.
			Main.m_UserPref = null;
			Main.LoadSettings();
			Assert.False(Main.m_UserPref.m_UsePortColors);
			Assert.Equal(Argb + 0x0a0b0c, Main.m_UserPref.m_AdvancedBackColor);

			InDialog(delegate(object stations, object logins, object ports, object tabs) {
				Assert.Equal(Argb + 0x102030, Field<ColorSelector>(stations, "colselStationsSip").Color);
				Assert.Equal(Argb + 0x405060, Field<ColorSelector>(logins, "colselLoginAdmin").Color);
				Assert.True(Field<CheckBox>(ports, "checkBox1").Checked);
				Assert.Equal(Argb + 0x708090, Field<ColorSelector>(ports, "colselPSPri").Color);
				Assert.Equal(Argb + 0x0a0b0c, Field<ColorSelector>(tabs, "colSelGridBack").Color);
				// Unchecked again before OK, so the settings are saved once more with it off.
				Field<CheckBox>(ports, "checkBox1").Checked = false;
			});
		}
	}
}
