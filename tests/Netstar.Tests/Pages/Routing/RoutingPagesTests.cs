/*
 * Exercises the routing pages (routers, ring groups, bundles, DISA, complex and autoclip routers,
 * identification tables) against an offline database built from copied scheme files. Each test
 * opens a page inside a real WinForms form, changes data through the page's accessor or by
 * invoking its private menu handlers through reflection, then calls Restart to save and reload the
 * database and reopens the page to check what it shows. The constructor sets the exchange folder
 * and WrapperMain's private statics before DbMain.Start, and Dispose undoes them in reverse. Modal
 * dialogs are answered by a WinForms Timer that polls Application.OpenForms while the action runs.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AdminAPI.CC;
using AdminAPI;
using AdminAPI.CC.ACRouters;
using AdminAPI.CC.Bundles;
using AdminAPI.CC.Groups;
using AdminAPI.CC.ComplexRouters;
using AdminAPI.CC.IdentifyTabs;
using AdminAPI.CC.RingGroups;
using AdminAPI.SS.Disa;
using AdminAPI.CC.Routers;
using AdminAPI.CC.Routers.RouterSettings;
using CommonUtils;
using Netstar.Tests.Db;
using Netstar.Tests.Shell;
using Wrapper;
using Xunit;

namespace Netstar.Tests.Pages.Routing
{
	/// <summary>
	/// The routers pages on an offline database that DbMain creates from the stand-in's whole
	/// scheme (stubs/scheme), saved to DB.XML and loaded again as after a restart. The stand-in
	/// is pointed at that scheme while a test runs and back at the database tests' one after.
	/// </summary>
	[Collection("Db")]
	public class RoutingPagesTests : IDisposable
	{
		/// <summary>
		/// Shared fixture of the "Db" collection; only its m_Dir is read, to point NETSTAR_EXCHANGE
		/// back at the fixture's exchange folder in Dispose.
		/// </summary>
		readonly OfflineDbFixture m_Fx;
		/// <summary>
		/// Per-test temporary folder holding "scheme" (copied scheme files) and "db" (the Pbx
		/// storage DbMain saves to); the GUID keeps parallel or leftover runs apart, and Dispose
		/// deletes it.
		/// </summary>
		readonly string m_Dir;
		/// <summary>
		/// The single form currently hosting a page; Open disposes the previous one before creating
		/// the next, and Dispose disposes the last.
		/// </summary>
		Form m_Form;

		public RoutingPagesTests(OfflineDbFixture fx)
		{
			m_Fx = fx;
			ShellSetup.Init();
			// the wrapper that Main starts answers its start at its first ticks (login mode: the
			// database stops); that is over before the test's database starts
			for (int i = 0; i < 20; i++)
			{
				// About 200 ms in all (20 rounds of 10 ms); DoEvents lets queued timer ticks and
				// posted messages run on this thread, which Sleep alone would not.
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
			m_Dir = Path.Combine(Path.GetTempPath(), "nsrouting" + Guid.NewGuid().ToString("N"));
			// Four directories above the test binary's folder; both stubs/scheme and the language
			// file are found relative to it, so changing the output folder depth breaks both.
			string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
			Directory.CreateDirectory(Path.Combine(m_Dir, "scheme"));
			Directory.CreateDirectory(Path.Combine(m_Dir, "db"));
			// Only *.txt files are copied; File.Copy without overwrite cannot collide here because
			// the folder was just created.
			foreach (string f in Directory.GetFiles(Path.Combine(root, "stubs/scheme"), "*.txt"))
				File.Copy(f, Path.Combine(m_Dir, "scheme", Path.GetFileName(f)));
			// Set before WrapperExternal.Init; Dispose keeps the same set-then-Init order when
			// restoring the fixture's folder.
			Environment.SetEnvironmentVariable("NETSTAR_EXCHANGE", m_Dir);
			WrapperExternal.Init();
			global::CommonUtils.National.LoadLanguages(Path.Combine(root, "001_AdminAPI/src/VeldeNor/VeldeNorIni.txt"));
			// English is needed because CollidingPrefixIsRefusedWithItsMessage compares a literal
			// English message.
			global::CommonUtils.National.SwitchLanguage("En");
			// These three private statics must be in place before DbMain.Start: the active
			// exchange with its storage in the temp "db" folder, an offline connection, and online
			// off.
			SetWrapperMain("m_ActPbx", new Pbx { m_Name = "Routing", m_Storage = Path.Combine(m_Dir, "db") });
			SetWrapperMain("m_ActCon", new PbxConnection { m_Name = "offline" });
			SetWrapperMain("m_ActOnline", false);
			DbMain.Start();
		}

		public void Dispose()
		{
			// The form goes first so its pages stop using the database before DbMain.Stop.
			if (m_Form != null) m_Form.Dispose();
			DbMain.Stop();
			// Other tests of the "Db" collection expect their own exchange folder, so the variable
			// is restored and the wrapper initialised again.
			Environment.SetEnvironmentVariable("NETSTAR_EXCHANGE", Path.Combine(m_Fx.m_Dir, "exchange"));
			WrapperExternal.Init();
			// Deleted last and recursively, after the database has stopped.
			Directory.Delete(m_Dir, true);
		}

		static void SetWrapperMain(string field, object value)
		{
			// GetField returns null for a wrong name, which ends in a NullReferenceException here,
			// so the names must match WrapperMain's private static fields exactly.
			typeof(WrapperMain).GetField(field, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, value);
		}

		static void Restart()
		{
			// Saving has to be switched on before Save, and Save must report success; Start then
			// loads the saved storage as after a restart. Pages opened before still hold the old
			// data, so tests reopen the page afterwards.
			DbMain.m_SaveEnabled = true;
			Assert.True(DbMain.Save());
			DbMain.Start();
		}

		T Open<T>(object par) where T : DbBasicView, new()
		{
			// Only one form is kept alive; the old page is disposed with it.
			if (m_Form != null) m_Form.Dispose();
			T page = new T();
			page.Dock = DockStyle.Fill;
			m_Form = new Form { Width = 1000, Height = 700 };
			m_Form.Controls.Add(page);
			// The form is shown before InitView so the page has handles and its size when it
			// loads.
			m_Form.Show();
			// par is null for the list pages and a RoutersJumpParameter for the jump panel.
			DbBasicView.InitView(page, par);
			// Lets loads the page posted during InitView run before the test inspects it.
			Application.DoEvents();
			return page;
		}

		static T Field<T>(object o, string name)
		{
			// Type.GetField does not return private fields declared on base classes, so each type
			// up the chain is searched in turn; a wrong name ends in MissingFieldException, a
			// wrong T in InvalidCastException.
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (f != null)
					return (T)f.GetValue(o);
			}
			throw new MissingFieldException(o.GetType().Name, name);
		}

		static void Call(object o, Type t, string method)
		{
			// The handler is looked up on the given type t, not on o's runtime type, so a private
			// handler declared on a base class (RouterRecsView for NumberRouter) is found; sender
			// is null, so handlers must not rely on it.
			t.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, new object[] { null, EventArgs.Empty });
			Application.DoEvents();
		}

		/// <summary>A router as the add script leaves it: named, of its type, at the root.</summary>
		static decimal AddRouter(DbBasicView view, string name, string type)
		{
			// Begin/Insert/End on the page's accessor; an empty key leaves the Id to the insert,
			// read back from m_LastInserted as a decimal.
			view.m_Accessor.Begin(null);
			view.m_Accessor.Insert("CCT_ROUTERS", "", new DbColFill("Name", name), new DbColFill("RouterType", type));
			view.m_Accessor.End();
			// A non-null m_LastError means the insert was refused, which would make the Id below
			// meaningless.
			Assert.Null(view.m_Accessor.m_LastError);
			return (decimal)view.m_Accessor.m_LastInserted["Id"];
		}

		/// <summary>Selects the router in the page's tree; its records view comes up on the right.</summary>
		static NumberRouter SelectRouter(RoutersMain page, decimal id)
		{
			RoutersList list = Field<RoutersList>(page, "m_List");
			// The tree's nodes are searched for the router with this Id.
			list.SelectRouter(id, Field<TreeView>(list, "treeView1").Nodes);
			Application.DoEvents();
			// The predicate accepts any control, so this is the first NumberRouter found under the
			// page.
			NumberRouter recs = ShellSetup.Find<NumberRouter>(page, v => true);
			Assert.NotNull(recs);
			return recs;
		}

		/// <summary>Answers the message box the page shows and gives its text.</summary>
		static string AnswerMessage(Action action)
		{
			string shown = null;
			// The timer ticks on the UI thread; while the action's modal box runs its own message
			// loop, ticks still arrive every 50 ms.
			Timer t = new Timer { Interval = 50 };
			t.Tick += (s, e) =>
			{
				foreach (Form f in Application.OpenForms)
					if (f is DbMessageBox)
					{
						t.Stop();
						// The first label with non-empty text is taken as the message.
						shown = ShellSetup.Find<Label>(f, l => l.Text != "").Text;
						// Setting DialogResult closes the modal box and lets action() return.
						f.DialogResult = DialogResult.OK;
						return;
					}
			};
			t.Start();
			action();
			t.Dispose();
			// Null when no DbMessageBox came up during the action.
			return shown;
		}

		static decimal AddObject(DbBasicView view, string table, string key, string name)
		{
			view.m_Accessor.Begin(null);
			// Unlike AddRouter, the key is passed through: ports get "1", "2" or "3", and the
			// tests later refer to those ports by the same numbers.
			view.m_Accessor.Insert(table, key, new DbColFill("Name", name));
			view.m_Accessor.End();
			// There is no m_LastError check here; a refused insert shows up as a cast failure on
			// the Id.
			Application.DoEvents();
			return (decimal)view.m_Accessor.m_LastInserted["Id"];
		}

		/// <summary>Selects an object of the page's list; its records view follows.</summary>
		static void SelectObject(DbBasicView page, int index)
		{
			// The index follows the list box's order, as shown by the page.
			Field<ListBox>(Field<DbBasicView>(page, "m_List"), "listBox1").SelectedIndex = index;
			Application.DoEvents();
		}

		/// <summary>Adds a record to the selected object through the records view's menu.</summary>
		static void AddRecord(RoutingRecordsProp prop, string dest_type, decimal dest_id)
		{
			// The menu handler appends the new record, so the last grid row is the one just added.
			Call(prop, typeof(RoutingRecordsProp), "addToolStripMenuItem_Click");
			DataRow rec = prop.m_Grid.m_Grid.GetRow(prop.m_Grid.m_Grid.GetRowsCount() - 1);
			rec["Dest_Type"] = dest_type;
			rec["Dest_Id"] = dest_id;
			// EndEdit commits the destination edits to the row.
			rec.EndEdit();
		}

		[Fact]
		public void RingGroupMembersAreKeptPerGroupAndShownAfterRestart()
		{
			RingGroupsMain page = Open<RingGroupsMain>(null);
			decimal sales = AddObject(page, "CCT_USERS", "", "Sales");
			decimal desk = AddObject(page, "CCT_USERS", "", "Desk");
			AddObject(page, "CCT_RING_GROUPS", "", "A");
			AddObject(page, "CCT_RING_GROUPS", "", "B");
			RoutingRecordsProp prop = Field<RoutingRecordsProp>(page, "m_Prop");
			// Group A is at index 0 and gets Sales; group B at index 1 gets Desk.
			SelectObject(page, 0);
			AddRecord(prop, "USER", sales);
			SelectObject(page, 1);
			AddRecord(prop, "USER", desk);
			Restart();

			// each group lists only its own member
			page = Open<RingGroupsMain>(null);
			prop = Field<RoutingRecordsProp>(page, "m_Prop");
			foreach (decimal user in new[] { sales, desk })
			{
				// Sales belongs to group A (index 0) and Desk to group B (index 1); each group
				// must show exactly its one member.
				SelectObject(page, user == sales ? 0 : 1);
				Assert.Equal(1, prop.m_Grid.m_Grid.GetRowsCount());
				Assert.Equal(user, prop.m_Grid.m_Grid.GetRow(0)["Dest_Id"]);
			}
		}

		[Fact]
		public void RingGroupMemberWithoutInternalNumberCanBeChosenInTheIdColumn()
		{
			RingGroupsMain page = Open<RingGroupsMain>(null);
			decimal sales = AddObject(page, "CCT_USERS", "", "Sales");
			AddObject(page, "CCT_RING_GROUPS", "", "A");
			RoutingRecordsProp prop = Field<RoutingRecordsProp>(page, "m_Prop");
			SelectObject(page, 0);
			AddRecord(prop, "USER", sales);
			DataRow rec = prop.m_Grid.m_Grid.GetRow(0);
			// Single fails if the grid has no destination-Id column or several.
			FastDataGridDestId id = prop.m_Grid.m_Grid.Items.OfType<FastDataGridDestId>().Single();

			// The user has no InternalNumber, hence the empty parentheses after the name.
			Assert.Equal("Sales ()", id.Get(rec, false));
			Assert.True(id.BeginEdit(rec));
			// The combo box opened for editing has the user selected, so a user without a number
			// is among the choices.
			Assert.Equal("Sales ()", prop.m_Grid.m_Grid.GetComboBox().SelectedItem.ToString());
		}

		[Fact]
		public void BundleOfPortsKeepsItsHuntOrderAfterRestart()
		{
			BundlesMain page = Open<BundlesMain>(null);
			AddObject(page, "CCT_PORTS", "1", "Line 1");
			AddObject(page, "CCT_PORTS", "2", "Line 2");
			AddObject(page, "CCT_BUNDLES", "", "Trunk");
			SelectObject(page, 0);
			RoutingRecordsProp prop = Field<RoutingRecordsProp>(page, "m_Prop");
			// Ports 1 and 2 are the keys given to AddObject above.
			AddRecord(prop, "PORT", 1);
			AddRecord(prop, "PORT", 2);
			// the second port is hunted first
			prop.m_Grid.m_Grid.SetSelectedRow(1);
			// Moving row 1 up gives the order port 2, port 1.
			Call(prop, typeof(RoutingRecordsProp), "upToolStripMenuItem_Click");
			Restart();

			page = Open<BundlesMain>(null);
			SelectObject(page, 0);
			prop = Field<RoutingRecordsProp>(page, "m_Prop");
			Assert.Equal(2, prop.m_Grid.m_Grid.GetRowsCount());
			// Dest_Id comes back as decimal, so 2m and 1m are needed; boxed ints would not be
			// equal.
			Assert.Equal(new object[] { "PORT", 2m, "PORT", 1m }, new[] { prop.m_Grid.m_Grid.GetRow(0)["Dest_Type"],
				prop.m_Grid.m_Grid.GetRow(0)["Dest_Id"], prop.m_Grid.m_Grid.GetRow(1)["Dest_Type"], prop.m_Grid.m_Grid.GetRow(1)["Dest_Id"] });

			// removing the bundle asks first; agreed, it goes with its records
			DbDataTable bundles = page.m_Accessor.GetTable("CCT_BUNDLES");
			Assert.NotNull(Answer<DbYesNoForm>(() => Call(Field<BundlesList>(page, "m_List"), typeof(BundlesList), "removeToolStripMenuItem_Click"),
				() => bundles.Select().Length == 0, DialogResult.Yes));
			Assert.Empty(page.m_Accessor.GetTable("CCT_BUNDLES_RECORDS").Select());
		}

		[Fact]
		public void DisaDestinationIsShownForTheSelectedDisaAfterRestart()
		{
			DisaMain page = Open<DisaMain>(null);
			decimal user = AddObject(page, "CCT_USERS", "", "Night");
			AddObject(page, "SST_DISAS", "", "Day");
			AddObject(page, "SST_DISAS", "", "Late");
			// Index 1 is "Late"; the grid below holds the selected DISA's own row, whose
			// destination columns are edited directly.
			SelectObject(page, 1);
			DataRow disa = Field<RoutingObjectProp>(page, "m_Prop").m_Grid.m_Grid.GetRow(0);
			disa["Dest_Type"] = "USER";
			disa["Dest_Id"] = user;
			disa.EndEdit();
			Restart();

			page = Open<DisaMain>(null);
			SelectObject(page, 1);
			RoutingObjectProp prop = Field<RoutingObjectProp>(page, "m_Prop");
			Assert.Equal(1, prop.m_Grid.m_Grid.GetRowsCount());
			Assert.Equal(new object[] { "Late", "USER", user }, new[] { prop.m_Grid.m_Grid.GetRow(0)["Name"],
				prop.m_Grid.m_Grid.GetRow(0)["Dest_Type"], prop.m_Grid.m_Grid.GetRow(0)["Dest_Id"] });
		}

		/// <summary>Runs the action until done says so, closing the dialog of type T it shows with
		/// the given answer; gives that dialog (null if none came up).</summary>
		static T Answer<T>(Action action, Func<bool> done, DialogResult answer, Action<T> fill = null) where T : Form
		{
			T shown = null;
			Timer t = new Timer { Interval = 50 };
			t.Tick += (s, e) =>
			{
				// A snapshot array, because closing a form changes OpenForms while it is being
				// enumerated.
				foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
					if (f is T)
					{
						shown = (T)f;
						// fill runs before the answer is set, for example to type a name into the
						// dialog.
						if (fill != null)
							fill(shown);
						f.DialogResult = answer;
					}
			};
			t.Start();
			action();
			// After action returns, up to 300 rounds of 10 ms (about 3 s) pass until done; the
			// timer keeps running, so dialogs shown later are still answered.
			for (int i = 0; i < 300 && !done(); i++)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
			t.Dispose();
			Assert.True(done());
			// The last T seen, or null if none came up.
			return shown;
		}

		[Fact]
		public void DeletingARoutedToUserAsksAndNamesTheObjectsRoutingToIt()
		{
			RingGroupsMain page = Open<RingGroupsMain>(null);
			decimal user = AddObject(page, "CCT_USERS", "", "Sales");
			AddObject(page, "CCT_RING_GROUPS", "", "Hunt");
			SelectObject(page, 0);
			AddRecord(Field<RoutingRecordsProp>(page, "m_Prop"), "USER", user);
			decimal main = AddRouter(page, "Main", "CALLED_NUMBER");
			page.m_Accessor.Begin(null);
			// The key joins the router's Id and 0, e.g. "5,0" for router 5.
			page.m_Accessor.Insert("CCT_ROUTERS_NUMBER", main + ",0", new DbColFill("Dest_Type", "USER"), new DbColFill("Dest_Id", user));
			page.m_Accessor.End();
			DataRow row = page.m_Accessor.GetTable("CCT_USERS").Select("Id=" + user)[0];

			bool? deleted = null;
			CCGetDests.DestObject[] objs = null;
			// With this preference on, DeleteDest first shows the CCGetDestsResult list of
			// referring objects, which is answered with Cancel.
			Main.m_UserPref.m_GetDestBeforeDelete = true;	// the program's default
			// The callback reports whether the user was deleted and which objects route to it;
			// done waits until it has run.
			Assert.NotNull(Answer<CCGetDestsResult>(() => new CCDeleteDests(page.m_Accessor).DeleteDest(row, "USER", user,
				(d, o) => { deleted = d; objs = o; }), () => deleted != null, DialogResult.Cancel));

			// refused: the user stays; the records are named after their ring group and router
			Assert.False(deleted.Value);
			Assert.Single(page.m_Accessor.GetTable("CCT_USERS").Select("Id=" + user));
			// Sorted, so the order in which objects are returned does not matter.
			Assert.Equal(new[] { "Hunt", "Main" }, objs.Select(o => o.m_Name).OrderBy(n => n));
		}

		[Fact]
		public void RemovingAComplexRouterGroupRemovesItsRoutersAndRecords()
		{
			ComplexRoutersMain page = Open<ComplexRoutersMain>(null);
			decimal group = AddObject(page, "CCT_COMPLEX_ROUTERS_GROUPS", "", "Night");
			page.m_Accessor.Begin(null);
			page.m_Accessor.Insert("CCT_COMPLEX_ROUTERS", "", new DbColFill("Name", "Late"), new DbColFill("RouterGroupId", group));
			page.m_Accessor.End();
			decimal rout = (decimal)page.m_Accessor.m_LastInserted["Id"];
			page.m_Accessor.Begin(null);
			// The record's key joins the complex router's Id and 0.
			page.m_Accessor.Insert("CCT_COMPLEX_ROUTERS_RECORDS", rout + ",0");
			page.m_Accessor.End();
			Application.DoEvents();
			RoutersList list = Field<RoutersList>(page, "m_List");
			TreeView tree = Field<TreeView>(list, "treeView1");
			// The group is the only top node, so it is the first one.
			tree.SelectedNode = tree.Nodes[0];
			Application.DoEvents();

			// the group is not empty: the dialog asks, deleting its members is the default
			Assert.NotNull(Answer<GroupDeleteDialog>(() => Call(list, typeof(RoutersList), "removeToolStripMenuItem_Click"),
				() => page.m_Accessor.GetTable("CCT_COMPLEX_ROUTERS_GROUPS").Select().Length == 0, DialogResult.OK));
			Assert.Empty(page.m_Accessor.GetTable("CCT_COMPLEX_ROUTERS").Select());
			Assert.Empty(page.m_Accessor.GetTable("CCT_COMPLEX_ROUTERS_RECORDS").Select());
		}

		[Fact]
		public void ComplexRouterSectionWithItsRecordIsShownAfterRestart()
		{
			ComplexRoutersMain page = Open<ComplexRoutersMain>(null);
			AddObject(page, "CCT_PORTS", "3", "Line 3");
			decimal rout = AddObject(page, "CCT_COMPLEX_ROUTERS", "", "Night");
			RoutersList list = Field<RoutersList>(page, "m_List");
			list.SelectRouter(rout, Field<TreeView>(list, "treeView1").Nodes);
			Application.DoEvents();
			ComplexRouterProp prop = Field<ComplexRouterProp>(page, "m_Prop");
			// the compare section shows the port; a record compares it
			Field<ComplexRouterAssignChecked>(prop, "m_Cmp").SetColumnState("PORT", CheckState.Checked);
			Call(prop, typeof(ComplexRouterProp), "addToolStripMenuItem_Click");
			DataRow rec = prop.m_Grid.m_Grid.GetRow(0);
			rec["CmpPort"] = 3m;
			rec.EndEdit();
			Restart();

			page = Open<ComplexRoutersMain>(null);
			list = Field<RoutersList>(page, "m_List");
			list.SelectRouter(rout, Field<TreeView>(list, "treeView1").Nodes);
			Application.DoEvents();
			prop = Field<ComplexRouterProp>(page, "m_Prop");
			Assert.Equal(CheckState.Checked, Field<ComplexRouterAssignChecked>(prop, "m_Cmp").GetColumnState("PORT"));
			Assert.Contains(prop.m_Grid.m_Grid.Items.Cast<FastDataGridItem>(), i => i.ColumnName == "CmpPort");
			Assert.Equal(1, prop.m_Grid.m_Grid.GetRowsCount());
			Assert.Equal(3m, prop.m_Grid.m_Grid.GetRow(0)["CmpPort"]);

			// the compare section dialog refuses a port that is no number, with its message
			prop.m_Grid.m_Grid.SetSelectedRow(0);
			using (ComplexRoutersCmp dlg = new ComplexRoutersCmp())
			{
				dlg.SetParameter(prop);
				dlg.Show();
				Application.DoEvents();
				DataGridView lines = Field<DataGridView>(dlg, "dataGridView1");
				// The line whose first cell is "CmpPort" gets a non-numeric value.
				lines.Rows.Cast<DataGridViewRow>().Single(l => (string)l.Cells[0].Value == "CmpPort").Cells[1].Value = "abc";
				Assert.Equal(global::CommonUtils.National.GetText("COMMON_BAD_VALUE"),
					AnswerMessage(() => Call(dlg, typeof(ComplexRoutersSection), "buttonOk_Click")));
			}
			// The refused value never reaches the record.
			Assert.Equal(3m, prop.m_Grid.m_Grid.GetRow(0)["CmpPort"]);
		}

		[Fact]
		public void CopiedRouterHasTheRecordsOfItsSource()
		{
			RoutersMain page = Open<RoutersMain>(null);
			decimal main = AddRouter(page, "Main", "CALLED_NUMBER");
			page.m_Accessor.Begin(null);
			page.m_Accessor.Insert("CCT_ROUTERS_NUMBER", main + ",0", new DbColFill("Prefix", "420"), new DbColFill("Dest_Type", "DISABLED"));
			page.m_Accessor.End();
			RoutersList list = Field<RoutersList>(page, "m_List");
			list.SelectRouter(main, Field<TreeView>(list, "treeView1").Nodes);
			Application.DoEvents();

			DbDataTable routers = page.m_Accessor.GetTable("CCT_ROUTERS");
			// The handler creates a copy of the selected router; fill types "Copy" into the name
			// dialog before OK, and done waits until that row exists.
			Assert.NotNull(Answer<DbStdName>(() => Call(list, typeof(RoutersList), "exportovatRouterDoSouboruToolStripMenuItem_Click"),
				() => routers.Select("Name='Copy'").Length == 1, DialogResult.OK, d => d.textBox1.Text = "Copy"));
			DataRow copy = routers.Select("Name='Copy'")[0];
			Assert.Equal("CALLED_NUMBER", copy["RouterType"]);
			DataRow[] recs = page.m_Accessor.GetTable("CCT_ROUTERS_NUMBER").Select("Routers_ParentTabId=" + copy["Id"]);
			Assert.Equal(new object[] { "420", "DISABLED" }, new[] { recs.Single()["Prefix"], recs.Single()["Dest_Type"] });

			// a record copied to another router (CopyRouterRecs) goes last in its order
			Run("CCInsertRouterRec", "CCT_ROUTERS_NUMBER", copy["Id"], 0m, true);
			recs = page.m_Accessor.GetTable("CCT_ROUTERS_NUMBER").Select("Routers_ParentTabId=" + copy["Id"], "Priority");
			// Sorted by Priority above, so the new record's priority is one more than the existing
			// one's.
			Assert.Equal((decimal)recs[0]["Priority"] + 1, recs[1]["Priority"]);
		}

		[Fact]
		public void RouterUpdateAddsEachUsersNumberOnce()
		{
			RoutersMain page = Open<RoutersMain>(null);
			decimal main = AddRouter(page, "Main", "CALLED_NUMBER");
			page.m_Accessor.Begin(null);
			page.m_Accessor.Insert("CCT_USERS", "", new DbColFill("Name", "Sales"), new DbColFill("InternalNumber", "201"));
			page.m_Accessor.Insert("CCT_USERS", "", new DbColFill("Name", "Desk"), new DbColFill("InternalNumber", "202"));
			page.m_Accessor.End();
			DbDataTable recs = page.m_Accessor.GetTable("CCT_ROUTERS_NUMBER");
			// the second run finds the numbers there already
			Run("CCAddDefaultUserToNumberRouter", main);
			Run("CCAddDefaultUserToNumberRouter", main);
			Assert.Equal(new[] { "201", "202" }, recs.Select("Routers_ParentTabId=" + main).Select(r => (string)r["Prefix"]).OrderBy(p => p));
			Assert.All(recs.Select("Routers_ParentTabId=" + main), r => Assert.Equal("USER", r["Dest_Type"]));
		}

		static void Run(string func, params object[] pars)
		{
			bool done = false;
			// The callback sets done once it is given a non-null result.
			DbXmlExecutor.Execute(func, t => done = t != null, pars);
			// Up to 300 message-pump rounds without sleeping; done must be set by then.
			for (int i = 0; i < 300 && !done; i++)
				Application.DoEvents();
			Assert.True(done);
		}

		[Fact]
		public void RoutersExportedToAFileComeBackWithTheirDestinationsByName()
		{
			RoutersMain page = Open<RoutersMain>(null);
			decimal disa = AddObject(page, "SST_DISAS", "", "Night");
			decimal main = AddRouter(page, "Main", "CALLED_NUMBER");
			page.m_Accessor.Begin(null);
			page.m_Accessor.Insert("CCT_ROUTERS_NUMBER", main + ",0", new DbColFill("Prefix", "420"),
				new DbColFill("Dest_Type", "DISA"), new DbColFill("Dest_Id", disa));
			page.m_Accessor.End();
			string file = Path.Combine(m_Dir, "routers.xml");
			// The routers are written to routers.xml in the temp folder.
			Run("CCExportRouters", file, "routers.xml", -1m);
			// here the DISA has another Id than in the file
			Run("CCRemoveAllRouters");
			page.m_Accessor.Begin(null);
			page.m_Accessor.Delete(page.m_Accessor.GetTable("SST_DISAS").Select()[0]);
			page.m_Accessor.End();
			// "Day" is added first so the new "Night" gets a different Id than the exported one.
			AddObject(page, "SST_DISAS", "", "Day");
			decimal disa2 = AddObject(page, "SST_DISAS", "", "Night");
			Assert.NotEqual(disa, disa2);

			// The file is registered under a handle; the script reads its tables by names prefixed
			// "routers.xml_", and the handle is released afterwards.
			int handle = DbXmlExecutor.AddFile(m_Dir, "routers.xml");
			Run("CCInitRouters", "routers.xml_CCT_ROUTERS", "", "routers.xml_CCT_ROUTERS_NUMBER", "", "routers.xml_SST_DISAS",
				"", "", "", "", "", "", "");
			DbXmlExecutor.DeleteItems(handle);
			DataRow rout = page.m_Accessor.GetTable("CCT_ROUTERS").Select("Name='Main'").Single();
			DataRow rec = page.m_Accessor.GetTable("CCT_ROUTERS_NUMBER").Select("Routers_ParentTabId=" + rout["Id"]).Single();
			// The record's DISA is found again by name, so it points to disa2, not to the exported
			// Id.
			Assert.Equal(new object[] { "CALLED_NUMBER", "420", "DISA", disa2 }, new[] { rout["RouterType"], rec["Prefix"], rec["Dest_Type"], rec["Dest_Id"] });
		}

		[Fact]
		public void RemovedAutoclipRouterStaysRemovedAfterRestart()
		{
			ACRoutersMain page = Open<ACRoutersMain>(null);
			// the exchange remembers the calls; the page lists them by name
			AddObject(page, "CCT_AC_ROUTERS", "", "Late call");
			AddObject(page, "CCT_AC_ROUTERS", "", "Early call");
			// Inserted as Late, then Early, but listed with Early first.
			Assert.Equal(new object[] { "Early call", "Late call" }, new[] { page.m_Grid.m_Grid.GetRow(0)["Name"], page.m_Grid.m_Grid.GetRow(1)["Name"] });
			page.m_Grid.m_Grid.SetSelectedRow(0);
			// Removes row 0, "Early call".
			Call(page, typeof(ACRoutersMain), "removeToolStripMenuItem_Click");
			Restart();

			page = Open<ACRoutersMain>(null);
			Assert.Equal(1, page.m_Grid.m_Grid.GetRowsCount());
			Assert.Equal("Late call", page.m_Grid.m_Grid.GetRow(0)["Name"]);
		}

		[Fact]
		public void RouterRecordWithPrefixAndDestinationIsSavedAndShownAfterRestart()
		{
			RoutersMain page = Open<RoutersMain>(null);
			// Target is a TEXT router; it is only used as a destination.
			decimal target = AddRouter(page, "Target", "TEXT");
			decimal main = AddRouter(page, "Main", "CALLED_NUMBER");
			decimal other = AddRouter(page, "Other", "CALLED_NUMBER");
			Application.DoEvents();
			// Other gets an empty record so the row count later proves records are kept per
			// router.
			Call(SelectRouter(page, other), typeof(RouterRecsView), "addToolStripMenuItem_Click");

			NumberRouter recs = SelectRouter(page, main);
			Call(recs, typeof(RouterRecsView), "addToolStripMenuItem_Click");
			DataRow rec = recs.m_Grid.m_Grid.GetRow(0);
			rec["Prefix"] = "420";
			rec["Dest_Type"] = "ROUTER";
			rec["Dest_Id"] = target;
			rec.EndEdit();
			Restart();

			page = Open<RoutersMain>(null);
			recs = SelectRouter(page, main);
			Assert.Equal(1, recs.m_Grid.m_Grid.GetRowsCount());	// not the other router's record
			rec = recs.m_Grid.m_Grid.GetRow(0);
			Assert.Equal(new object[] { main, "420", "ROUTER", target },
				new[] { rec["Routers_ParentTabId"], rec["Prefix"], rec["Dest_Type"], rec["Dest_Id"] });

			// the jump panel of the target lists the router that routes to it
			RoutersJump jump = Open<RoutersJump>(new RoutersJumpParameter(false, target));
			TreeView tree = Field<TreeView>(jump, "treeView1");
			// The seventh top node is taken as the group of routers routing to the target.
			TreeNode routers = tree.Nodes[6];
			Assert.Equal("Main", routers.Nodes[0].Text);
			Assert.Equal("Target", Field<Label>(jump, "label1").Text);
		}

		[Fact]
		public void CollidingPrefixIsRefusedWithItsMessage()
		{
			RoutersMain page = Open<RoutersMain>(null);
			decimal main = AddRouter(page, "Main", "CALLED_NUMBER");
			Application.DoEvents();
			NumberRouter recs = SelectRouter(page, main);
			Call(recs, typeof(RouterRecsView), "addToolStripMenuItem_Click");
			// The first record's prefix is set directly, then a second record is added.
			recs.m_Grid.m_Grid.GetRow(0)["Prefix"] = "12";
			Call(recs, typeof(RouterRecsView), "addToolStripMenuItem_Click");
			DataRow second = recs.m_Grid.m_Grid.GetRow(1);

			RouterPrefixItem item = null;
			// When the grid has several prefix items, the last one is used.
			foreach (object i in recs.m_Grid.m_Grid.Items)
				if (i is RouterPrefixItem)
					item = (RouterPrefixItem)i;
			// Typing "12" into the edit box and ending the edit on the second row checks it
			// against the first record's prefix.
			recs.m_Grid.m_Grid.GetTextBox().Text = "12";
			string shown = AnswerMessage(() => item.EndEdit(second));

			Assert.Equal("This prefix exists already.", shown);
			// The refused prefix is not written to the row.
			Assert.NotEqual("12", second["Prefix"]);
		}

		[Fact]
		public void ComplexRoutersPageListsItsRoutersAfterRestart()
		{
			ComplexRoutersMain page = Open<ComplexRoutersMain>(null);
			page.m_Accessor.Begin(null);
			page.m_Accessor.Insert("CCT_COMPLEX_ROUTERS", "", new DbColFill("Name", "Night"));
			page.m_Accessor.End();
			Restart();

			page = Open<ComplexRoutersMain>(null);
			TreeView tree = Field<TreeView>(Field<RoutersList>(page, "m_List"), "treeView1");
			// The only complex router is the first node of the tree.
			Assert.Equal("Night", tree.Nodes[0].Text);
		}

		[Fact]
		public void IdentificationTableEntryIsSavedAndShownAfterRestart()
		{
			IdentifyTabsMain page = Open<IdentifyTabsMain>(null);
			page.m_Accessor.Begin(null);
			page.m_Accessor.Insert("CCT_IDENTIFY_TABS", "", new DbColFill("Name", "Callers"));
			page.m_Accessor.End();
			Application.DoEvents();
			// selecting the table hands its Id to the entries view
			Field<ListBox>(Field<RoutingObjectsList>(page, "m_List"), "listBox1").SelectedIndex = 0;
			Application.DoEvents();
			IdentifyTabsProp prop = Field<IdentifyTabsProp>(page, "m_Prop");
			Call(prop, typeof(IdentifyTabsProp), "addToolStripMenuItem_Click");
			DataRow rec = prop.m_Grid.m_Grid.GetRow(0);
			// The value is set straight on the entry's row, then committed.
			rec["Address_pInfo"] = "5550100";
			rec.EndEdit();
			Restart();

			page = Open<IdentifyTabsMain>(null);
			Field<ListBox>(Field<RoutingObjectsList>(page, "m_List"), "listBox1").SelectedIndex = 0;
			Application.DoEvents();
			prop = Field<IdentifyTabsProp>(page, "m_Prop");
			Assert.Equal(1, prop.m_Grid.m_Grid.GetRowsCount());
			Assert.Equal("5550100", prop.m_Grid.m_Grid.GetRow(0)["Address_pInfo"]);
			// With an entry present, the page's numeric control is enabled.
			Assert.True(Field<NumericUpDown>(prop, "numericUpDown1").Enabled);
			// the selected entry's calling line settings can be switched on
			prop.m_Grid.m_Grid.SetSelectedRow(0);
			Application.DoEvents();
			// The entry's settings panel enables its check box once a row is selected.
			Assert.True(Field<IdentifyTabsRecProp>(prop, "identifyTabsRecProp1").checkBox1.Enabled);
		}
	}
}
