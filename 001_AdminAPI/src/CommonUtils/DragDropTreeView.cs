using System;
using System.Drawing;
using System.Windows.Forms;

namespace CommonUtils
{
	/// <summary>
	/// Tree view whose nodes can be dragged onto other nodes. The tree itself moves nothing: it
	/// reports the dragged node and the node it was dropped on through DragDropDone, and the owner
	/// decides what the move means. Nodes on the top level are dragged only when MoveRootEnabled.
	/// </summary>
	public class DragDropTreeView : TreeView
	{
		public delegate void DragDropDoneHandler(TreeNode drag, TreeNode drop);

		public event DragDropDoneHandler DragDropDone;

		private bool m_MoveRootEnabled;

		public bool MoveRootEnabled
		{
			get { return m_MoveRootEnabled; }
			set { m_MoveRootEnabled = value; }
		}

		protected override void OnItemDrag(ItemDragEventArgs e)
		{
			base.OnItemDrag(e);
			TreeNode node = e.Item as TreeNode;
			if (node == null || (node.Parent == null && !m_MoveRootEnabled))
				return;
			SelectedNode = node;
			DoDragDrop(node, DragDropEffects.Move);
		}

		protected override void OnDragOver(DragEventArgs e)
		{
			base.OnDragOver(e);
			TreeNode drag = (TreeNode)e.Data.GetData(typeof(TreeNode));
			TreeNode drop = GetNodeAt(PointToClient(new Point(e.X, e.Y)));
			e.Effect = (drag != null && drop != null && drag != drop && drag.TreeView == this) ?
				DragDropEffects.Move : DragDropEffects.None;
		}

		protected override void OnDragDrop(DragEventArgs e)
		{
			base.OnDragDrop(e);
			TreeNode drag = (TreeNode)e.Data.GetData(typeof(TreeNode));
			TreeNode drop = GetNodeAt(PointToClient(new Point(e.X, e.Y)));
			if (drag == null || drop == null || drag == drop || drag.TreeView != this)
				return;
			if (DragDropDone != null)
				DragDropDone(drag, drop);
		}
	}
}
