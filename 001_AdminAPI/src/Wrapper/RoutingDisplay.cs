using System;
using System.Drawing;
using System.Windows.Forms;

namespace Wrapper
{
	/// <summary>
	/// The routing analyzer's view: the incoming calls (one row each, filled by
	/// RoutingAnalyzer.Display) and, below, the routing tree of the chosen call.
	/// </summary>
	public class RoutingDisplay : TraceAnalyzerControl
	{
		public ListView m_List;
		public TreeView m_Tree;
		private SplitContainer m_Split;

		public RoutingDisplay()
		{
			m_List = new ListView();
			m_List.Dock = DockStyle.Fill;
			m_List.View = View.Details;
			m_List.FullRowSelect = true;
			m_List.HideSelection = false;
			m_List.MultiSelect = false;
			foreach (string Text in new string[] { "Time", "CR", "Virt. address", "Port", "Port type", "User", "Station", "Calling", "Called" })
				m_List.Columns.Add(Text, Text == "Time" ? 200 : 90);
			m_List.SelectedIndexChanged += new EventHandler(List_SelectedIndexChanged);

			m_Tree = new TreeView();
			m_Tree.Dock = DockStyle.Fill;
			m_Tree.HideSelection = false;

			m_Split = new SplitContainer();
			m_Split.Dock = DockStyle.Fill;
			m_Split.Orientation = Orientation.Horizontal;
			m_Split.Panel1.Controls.Add(m_List);
			m_Split.Panel2.Controls.Add(m_Tree);
			Controls.Add(m_Split);
		}

		private void List_SelectedIndexChanged(object sender, EventArgs e)
		{
			ShowTree();
		}

		/// <summary>
		/// The tree of the chosen call, each destination in the colour of its brush.
		/// </summary>
		private void ShowTree()
		{
			StpListViewItem Item = m_List.SelectedItems.Count > 0 ? m_List.SelectedItems[0] as StpListViewItem : null;
			if (Item == null || m_TraceAnalyzer == null)
			{
				m_Tree.Nodes.Clear();
				return;
			}
			RoutingAnalyzer.CreateRoutingTree(m_TraceAnalyzer, m_Tree, Item.m_Stp);
			SetColors(m_Tree.Nodes);
		}

		private static void SetColors(TreeNodeCollection Nodes)
		{
			foreach (TreeNode N in Nodes)
			{
				RoutingNode R = N as RoutingNode;
				if (R != null && R.m_ForeBrush is SolidBrush)
					R.ForeColor = ((SolidBrush)R.m_ForeBrush).Color;
				SetColors(N.Nodes);
			}
		}

		public override void Display()
		{
			ShowTree();
		}
	}
}
