/*
 * Checks the static National localisation against a temporary language file that each test
 * instance writes and loads in its constructor and deletes in Dispose. Every test therefore starts
 * from the same loaded state, whatever language an earlier test switched to. The tests cover
 * reading sections and escapes, switching language with its culture and change event, the err(...)
 * text for missing tags, ordinals, and SetTexts filling tagged controls and tooltips.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CommonUtils;
using Xunit;

namespace Netstar.Tests.CommonUtils
{
	/// <summary>
	/// The localisation rules: the language file, switching, missing tags, texts of controls.
	/// National is static, so these tests run one after another.
	/// </summary>
	[Collection("National")]
	public class NationalTests : IDisposable
	{
		/// <summary>
		/// A new Guid per instance gives every test its own file path.
		/// </summary>
		string m_File;

		public NationalTests()
		{
			m_File = Path.Combine(Path.GetTempPath(), "NationalTests_" + Guid.NewGuid().ToString("N") + ".txt");
			// Headers are id|name|culture, and the second [En] section comes back to a language
			// already read. UTF8Encoding(false) writes no byte-order mark, so the file starts with
			// the ';' line itself.
			File.WriteAllText(m_File,
				"; texts\n" +
				"[En|English|en-GB]\n" +
				"TREE_HW=Hardware\n" +
				"MSG=Line one\\nLine two\n" +
				"SAVE=Save\n" +
				"SAVEHint=Saves the data\n" +
				"PROP_FOR_0Hint=Number to forward to\n" +
				"ORDINAL={0}th\n" +
				"ORDINAL_1={0}st\n" +
				"[Cz|Čeština|cs-CZ]\n" +
				"TREE_HW=Hardware ústředny\n" +
				"ORDINAL={0}.\n" +
				"[En]\n" +
				"LATE = added later \n" +
				"TREE_HW=Hardware (En)\n", new UTF8Encoding(false));
			National.LoadLanguages(m_File);
		}

		public void Dispose()
		{
			File.Delete(m_File);
		}

		[Fact]
		public void LanguageFileIsReadWithHeadersEscapesAndLaterSections()
		{
			Assert.True(National.Inited);
			// The repeated [En] header adds no third language: the ids stay En, Cz.
			Assert.Equal(new[] { "En", "Cz" }, National.m_Langs.ConvertAll(l => l.Id).ToArray());
			Assert.Equal("Čeština", National.m_Langs[1].Name);
			National.SwitchLanguage("En");
			// The file's backslash-n pair comes back as a real line break.
			Assert.Equal("Line one\nLine two", National.GetText("MSG"));
			// a later [En] continues En; the later text of a tag wins; the tag is trimmed, the text not
			Assert.Equal("Hardware (En)", National.GetText("TREE_HW"));
			// "late" finds the tag written as LATE, so the test expects tags to match without
			// regard to case.
			Assert.Equal(" added later ", National.GetText("late"));
		}

		[Fact]
		public void SwitchChangesTextsCultureAndTellsListeners()
		{
			List<string> seen = new List<string>();
			bool changingList = false;
			// Records each id the event reports and whether m_ChangingList was set while the event
			// ran.
			National.LanguageChanged handler = delegate(string id) { seen.Add(id); changingList = National.m_ChangingList; };
			National.OnLanguageChanged += handler;
			try
			{
				National.SwitchLanguage("Cz");
				Assert.Equal("Hardware ústředny", National.GetText("TREE_HW"));
				Assert.Equal("cs-CZ", National.Culture.Name);
				Assert.Equal("Cz", National.TwoLetterISOLanguageName);
				// an id the file lacks leaves the language as it is
				National.SwitchLanguage("De");
				Assert.Equal("Cz", National.TwoLetterISOLanguageName);
				// Only one event fired, because switching to the unknown De raised none.
				Assert.Equal(new[] { "Cz" }, seen.ToArray());
				Assert.True(changingList);
				Assert.False(National.m_ChangingList);
			}
			finally
			{
				// OnLanguageChanged is static, so the handler is removed even when an assert
				// fails; otherwise it would outlive the test.
				National.OnLanguageChanged -= handler;
			}
		}

		[Fact]
		public void MissingTagGivesErrTextAndTextExistsFollowsCurrentLanguage()
		{
			National.SwitchLanguage("Cz");
			// SAVE is defined only under En, so under Cz the result is err(SAVE): the test expects
			// no fallback to another language.
			Assert.Equal("err(SAVE)", National.GetText("SAVE"));
			Assert.False(National.TextExists("SAVE"));
			Assert.Equal("", National.GetText(null));
			National.SwitchLanguage("En");
			Assert.True(National.TextExists("SAVE"));

			// Loading a path that does not exist leaves National not inited, and GetText then
			// still answers err(tag).
			National.LoadLanguages(m_File + ".missing");
			Assert.False(National.Inited);
			Assert.Equal("err(SAVE)", National.GetText("SAVE"));
		}

		[Fact]
		public void OrdinalsFollowTheLanguage()
		{
			National.SwitchLanguage("En");
			// En has ORDINAL_1 but no ORDINAL_2, so the test expects 1 and 21 to use "{0}st", 11
			// to use ORDINAL, and 2 to fall back to ORDINAL, giving "2th".
			Assert.Equal("1st", National.GetOrdinal(1));
			Assert.Equal("11th", National.GetOrdinal(11));
			Assert.Equal("21st", National.GetOrdinal(21));
			Assert.Equal("2th", National.GetOrdinal(2));
			National.SwitchLanguage("Cz");
			// Cz defines only ORDINAL "{0}.", so 1 gives "1.".
			Assert.Equal("1.", National.GetOrdinal(1));
		}

		[Fact]
		public void SetTextsFillsTaggedControlsAndLeavesInputValues()
		{
			National.SwitchLanguage("En");
			using (Form form = new Form())
			using (ToolTip tip = new ToolTip())
			{
				Button save = new Button { Tag = "SAVE" };
				// A text box whose tag is a Hint tag keeps its typed value "123" and only gets the
				// tooltip.
				TextBox number = new TextBox { Tag = "PROP_FOR_0Hint", Text = "123" };
				Label free = new Label { Text = "as is" };
				GroupBox box = new GroupBox { Tag = "TREE_HW" };
				box.Controls.Add(number);
				form.Controls.Add(save);
				form.Controls.Add(box);
				form.Controls.Add(free);
				MenuStrip menu = new MenuStrip();
				ToolStripMenuItem item = new ToolStripMenuItem { Tag = "SAVE" };
				menu.Items.Add(item);
				form.Controls.Add(menu);

				// The tooltip is handed over before SetTexts so the Hint texts go to it, and it is
				// reset afterwards so National does not keep a disposed ToolTip.
				National.SetToolTip(tip);
				National.SetTexts(form.Controls);
				National.SetToolTip(null);

				Assert.Equal("Save", save.Text);
				// The group box takes the later En text, and its child text box is reached too, so
				// nested controls are walked.
				Assert.Equal("Hardware (En)", box.Text);
				Assert.Equal("123", number.Text);
				Assert.Equal("as is", free.Text);
				Assert.Equal("Save", item.Text);
				// Button tag SAVE plus "Hint" names SAVEHint, whose text becomes the button's
				// tooltip.
				Assert.Equal("Saves the data", tip.GetToolTip(save));
				Assert.Equal("Number to forward to", tip.GetToolTip(number));
			}
		}
	}
}
