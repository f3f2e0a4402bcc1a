/*
 * Keeps a list box of time conditions in step with two data parameters, one for conditions and one
 * for users, and publishes the chosen condition's Id to the view as the provided parameter
 * "CondId". SetData rebuilds the items on each refresh, adds the owner's name to user-owned
 * conditions, and then restores the selection from either a one-shot jump Id or the previous
 * selection. Delete, Rename and Insert all work on the selected row through the view's accessor.
 * Delete finishes in the IsDone callback and Insert in InsertDone, and Delete keeps its target row
 * in m_DeletingRow between the call and the callback.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Wrapper;
using CommonUtils;

namespace AdminAPI.Misc.TimeConditions
{
	public class AssignConditionsListBox : DbAssignCommon
	{
		int m_Conditions;
		int m_Users;
		ListBox m_ListBox;
		/// <summary>
		/// This is the Id to select on the next SetData. It is cast to decimal there, so it must
		/// hold a boxed decimal. It is cleared after that first use, so later refreshes keep the
		/// user's own selection.
		/// </summary>
		object m_JumpPar;

		DataRow m_InsertedRow;
		DataRow m_DeletingRow;

		public AssignConditionsListBox(DbBasicView view, ListBox list_box, int conditions, int users,object jump_par)
			:
			base(view)
		{
			m_ListBox = list_box;
			m_JumpPar = jump_par;
			// SetData reads Owner_Type and Owner_Id to find the owner's name among the users.
			m_Conditions = AddPar(conditions, true,
				new DbAssignColumn("Id", typeof(decimal)),
				new DbAssignColumn("Name", typeof(string)),
				new DbAssignColumn("Owner_Type", typeof(string)),
				new DbAssignColumn("Owner_Id", typeof(decimal)));
			m_Users = AddPar(users, true,
				new DbAssignColumn("Id", typeof(decimal)),
				new DbAssignColumn("Name", typeof(string)));
			m_ListBox.SelectedIndexChanged += new EventHandler(m_ListBox_SelectedIndexChanged);
		}

		void m_ListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_ListBox.SelectedItem != null)
			{
				SelectRow(((ConditionItem) m_ListBox.SelectedItem).m_Row);
			}
		}

		/// <summary>
		/// Items are matched by the value of the Id column, not by row reference. A null row or an
		/// Id with no matching item publishes -1 as CondId and clears the selection.
		/// </summary>
		public void SelectRow(DataRow row)
		{
			if (row != null)
			{
				foreach (ConditionItem condition_item in m_ListBox.Items)
				{
					if (condition_item.m_Id == (decimal)row["Id"])
					{
						m_ListBox.SelectedItem = condition_item;
						m_View.ProvidedUpdateBegin();
						m_View.SetProvidedPar("CondId", condition_item.m_Id);
						m_View.ProvidedUpdateEnd();
						m_ListBox.SelectedItem = condition_item;
						return;
					}
				}
			}
			m_View.ProvidedUpdateBegin();
			m_View.SetProvidedPar("CondId", new decimal(-1));
			m_View.ProvidedUpdateEnd();
			m_ListBox.SelectedItem = null;
		}

		public override void SetData(SetDataEvent e)
		{
			// The current item is read before Items.Clear, because clearing the list drops the
			// selection.
			ConditionItem current_item = (ConditionItem)m_ListBox.SelectedItem;
			m_ListBox.Items.Clear();
			DataView cond_data = GetPar(m_Conditions);
			DataView user_data = GetPar(m_Users);
			if (cond_data == null)
			{
				SelectRow(null);
				return;
			}
			DataRow cur_row = null;
			foreach (DataRow cond_row in cond_data.Table.Select())
			{
				ConditionItem cond;
				// The owner's name is added only when Owner_Type is "USER", user data is present
				// and a user with that Id exists. Otherwise the item gets owner -1 and shows only
				// its name, so a condition "Night" owned by user "Admin" shows "Night (Admin)"
				// only when all three hold.
				if (((string)cond_row["Owner_Type"] == "USER") && (user_data != null))
				{
					DataRow[] user_row = user_data.Table.Select("Id="+cond_row["Owner_Id"]);
					if (user_row.Length > 0)
					{
						cond = new ConditionItem(cond_row, (decimal)cond_row["Id"], (string)cond_row["Name"], (decimal)cond_row["Owner_Id"], (string)user_row[0]["Name"]);
					}
					else
					{
						cond = new ConditionItem(cond_row, (decimal)cond_row["Id"], (string)cond_row["Name"]);
					}
				}
				else
				{
					cond = new ConditionItem(cond_row, (decimal)cond_row["Id"], (string)cond_row["Name"]);
				}
				m_ListBox.Items.Add(cond);
				// A pending jump Id takes precedence over the previous selection. If it matches no
				// row, cur_row stays null and SelectRow clears the selection.
				if (m_JumpPar != null)
				{
					if ((decimal)m_JumpPar == cond.m_Id)
					{
						cur_row = cond_row;
					}
				}
				else
				{
					if ((current_item != null) && (cond.m_Id == current_item.m_Id))
					{
						cur_row = cond_row;
					}
				}
			}
			SelectRow(cur_row);
			m_JumpPar = null;
		}

		public DataRow GetSelectedRow()
		{
			if (m_ListBox.SelectedItem != null)
			{
				return ((ConditionItem)m_ListBox.SelectedItem).m_Row;
			}
			return null;
		}

		public void Delete()
		{
			DataRow row = GetSelectedRow();

			if (row == null)
			{
				return;
			}

			m_DeletingRow = row;

			// The check runs asynchronously, and the actual delete happens in IsDone.
			DbXmlExecutor.Execute("CCIsTimeConditionUsed",
				new DbXmlTaskDone(IsDone),
				row["Id"]);
		}

		void IsDone(DbXmlTask task)
		{
			bool result = false;
			// If task is null, result stays false and the row is deleted without a prompt.
			if (task != null)
			{
			    result = (bool)task.GetVar("used", false);
			    decimal tab = (decimal)task.GetVar("tab", false);
			}
			// The row is deleted right away when it is unused, and only after the user confirms
			// the warning when it is in use.
			if (!result || DbYesNoForm.Question("COMMON_WARNING","TC_CONDITION_IN_USE"))
			{
				m_View.m_Accessor.Begin();
				m_View.m_Accessor.Delete(m_DeletingRow);
				m_View.m_Accessor.End();
				m_DeletingRow = null;
			}
		}

		public void Rename(string column, string text)
		{
			DataRow row = GetSelectedRow();
			if (row == null)
			{
				return;
			}

			// Only string columns can be renamed, and a missing column or a non-string value makes
			// the method return silently.
			int col = row.Table.Columns.IndexOf(column);
			if ((col < 0) || (!(row[col] is string)))
			{
				return;
			}

			DbStdName input_name = new DbStdName();
			input_name.Text = National.GetText(text);
			bool repeat = false;
			DataRow[] r;
			string title = (string)row[col];
			// The dialog keeps reopening with the repeat flag set while the typed name already
			// exists in the column. It ends on a unique name or when the dialog is not closed with
			// OK.
			while (input_name.ShowDialog(repeat, title) == DialogResult.OK)
			{
				r = row.Table.Select(column+"="+DbAccessor.FormatSelectString(input_name.textBox1.Text));
				if (r.Length > 0)
				{
					repeat = true;
					continue;
				}
				row[col] = input_name.textBox1.Text;
				row.EndEdit();
				break;
			}
		}

		public int GetItemsCount()
		{
			return m_ListBox.Items.Count;
		}

		public void Insert(string column, string key, string text)
		{
			DataView data = GetPar(m_Conditions);
			DbStdName input_name = new DbStdName();
			input_name.Text = National.GetText(text);
			bool repeat = false;
			DataRow[] r;
			string title = "";
			while (input_name.ShowDialog(repeat, title) == DialogResult.OK)
			{
				string name = DbAccessor.FormatSelectString(input_name.textBox1.Text);
				r = data.Table.Select(column+"="+name);
				if (r.Length > 0)
				{
					repeat = true;
					// On a duplicate, the rejected text is shown again as the dialog title.
					title = input_name.textBox1.Text;
					continue;
				}

				// The new row only becomes available after End, so selecting it is left to the
				// InsertDone callback.
				m_View.m_Accessor.Begin(new WrapperVoidDel(InsertDone));
				m_View.m_Accessor.Insert(data.Table.TableName, key, new DbColFill(column, input_name.textBox1.Text));
				m_View.m_Accessor.End();
				break;
			}
		}

		void InsertDone()
		{
			m_InsertedRow = m_View.m_Accessor.m_LastInserted;
			SelectRow(m_InsertedRow);
		}

		protected class ConditionItem
		{
			public decimal m_Id;
			public string m_Name;
			public decimal m_OwnerId;
			public string m_OwnerName;
			public DataRow m_Row;

			public ConditionItem(DataRow row, decimal id, string name, decimal ownerid, string ownername)
			{
				m_Row = row;
				m_Id = id;
				m_Name = name;
				m_OwnerId = ownerid;
				m_OwnerName = ownername;
			}

			public ConditionItem(DataRow row, decimal id, string name)
				:
				this(row, id, name, new decimal(-1), null)
			{
			}

			public override string ToString()
			{
				// This is the text shown in the list box: the name, followed by the owner in
				// brackets when there is one.
				return m_Name + (m_OwnerName != null ? " (" + m_OwnerName + ")" : "");
			}

		}

	}
}
