/*
 * Keeps one tree level in step with a list of rows without rebuilding it: each DbTreeNode carries
 * its DataRow, and DbTreeHelper walks rows and nodes together, removing, inserting or updating
 * nodes by CompareTo. Both sequences must follow the order CompareTo defines, and the node type
 * needs a public constructor taking a DataRow.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Wrapper;



namespace AdminAPI.PS.SIP
{
	/// <summary>
	/// Treeview node holding a row.
	/// </summary>
	abstract class DbTreeNode : TreeNode
	{
		DataRow m_Row;

		protected DbTreeNode(DataRow row)
		{
			m_Row = row;
		}

		public DataRow Row
		{
			get
			{
				return m_Row;
			}
		}

		public abstract int CompareTo(DataRow row);
		public abstract void Update(DataRow row);
	}

	/// <summary>
	/// Helper class
	/// </summary>
	public class DbTreeHelper
	{
		private static void ProcessRow(TreeNodeCollection nodes, DataRow row, System.Reflection.ConstructorInfo nodeConstructor, ref int j)
		{
			DbTreeNode node;
			bool ok = false;
			int t;

			while (j < nodes.Count)
			{
				node = (DbTreeNode) nodes[j];
				// A negative result drops the node, and j stays put as later nodes shift down. For
				// example, with nodes A,C,D and rows B,D, A is removed, B is inserted before C,
				// then C is removed and D is updated.
				t = node.CompareTo(row);
				if (t < 0)
				{
					node.Remove();
				}
				else if (t > 0)
				{
					nodes.Insert(j, (TreeNode) nodeConstructor.Invoke(new object[]{row}));
						ok = true;
					++j;
					break;
				}
				else
				{
					node.Update(row);
					ok = true;
					++j;
					break;
				}
			}
			if (!ok)
			{
				nodes.Add((TreeNode) nodeConstructor.Invoke(new object[]{row}));
				++j;
			}
		}

		public static void Update(TreeNodeCollection nodes, DataView rows, Type nodeClass)
		{
			int i = 0;
			int j = 0;
			if (rows==null || rows.Count==0)
			{
				nodes.Clear();
				return;
			}
			System.Reflection.ConstructorInfo nodeConstructor = nodeClass.GetConstructor(new Type[]{typeof(DataRow)});
			do
			{
				ProcessRow(nodes, rows[i].Row, nodeConstructor, ref j);
			}
			while (++i < rows.Count);
			// Nodes left past j match no row, and removing nodes[j] shifts the next one into
			// place.
			while (j < nodes.Count)
			{
				nodes[j].Remove();
			}
		}

		public static void Update(TreeNodeCollection nodes, DataRow[] rows, Type nodeClass)
		{
			int i = 0;
			int j = 0;
			if (rows==null || rows.Length==0)
			{
				nodes.Clear();
				return;
			}
			System.Reflection.ConstructorInfo nodeConstructor = nodeClass.GetConstructor(new Type[]{typeof(DataRow)});
			do
			{
				ProcessRow(nodes, rows[i], nodeConstructor, ref j);
			}
			while (++i < rows.Length);
			while (j < nodes.Count)
			{
				nodes[j].Remove();
			}
		}
	}
}
