using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CommonUtils {
	/// <summary>
	/// Tree view whose nodes can be dragged onto other nodes; the tree moves nothing itself, it
	/// raises DragDropDone with the dragged node and the node it was dropped on (null when none).
	/// Root nodes are dragged only with MoveRootEnabled.
	/// </summary>
	public class DragDropTreeView : TreeView {
		public delegate void DragDropDoneHandler(TreeNode drag_node, TreeNode drop_node);

		[DefaultValue(null)]
		public event DragDropDoneHandler DragDropDone;

		TreeNode m_DragNode;
		bool m_AllowDragDrop = true;
		bool m_MoveRootEnabled;

		[DefaultValue(true)]
		public bool AllowDragDrop {
			get { return m_AllowDragDrop; }
			set { m_AllowDragDrop = value; }
		}

		[DefaultValue(false)]
		public bool MoveRootEnabled {
			get { return m_MoveRootEnabled; }
			set { m_MoveRootEnabled = value; }
		}

		[DefaultValue(null)]
		public ImageList Images {
			get { return ImageList; }
			set { ImageList = value; }
		}

		public DragDropTreeView() {
			AllowDrop = true;
			HideSelection = false;
		}

		protected override void OnItemDrag(ItemDragEventArgs e) {
			base.OnItemDrag(e);
			TreeNode node = e.Item as TreeNode;
			if (!m_AllowDragDrop || node == null || (node.Parent == null && !m_MoveRootEnabled))
				return;
			m_DragNode = node;
			SelectedNode = node;
			DoDragDrop(node, DragDropEffects.Move);
		}

		protected override void OnDragOver(DragEventArgs e) {
			base.OnDragOver(e);
			TreeNode node = GetNodeAt(PointToClient(new Point(e.X, e.Y)));
			e.Effect = (m_AllowDragDrop && m_DragNode != null && node != null) ? DragDropEffects.Move : DragDropEffects.None;
			if (node != null)
				node.EnsureVisible();
		}

		protected override void OnDragDrop(DragEventArgs e) {
			base.OnDragDrop(e);
			TreeNode drag = m_DragNode;
			m_DragNode = null;
			if (drag == null)
				return;
			TreeNode target = GetNodeAt(PointToClient(new Point(e.X, e.Y)));
			if (DragDropDone != null)
				DragDropDone(drag, target);
		}
	}
}
