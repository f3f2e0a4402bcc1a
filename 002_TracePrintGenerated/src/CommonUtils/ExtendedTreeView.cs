/*
 * Tree view that lets a single node or a multi-selection be dragged, and reports the drop through
 * DragDropDone, leaving the actual move to subscribers. ItemDrag fixes the dragged set in
 * m_StartNodes. DragEnter starts a timer that expands the node DragOver last recorded, and
 * DragOver also scrolls near the edges. DragDrop fires the event only for the array this control
 * started. Double clicks can be swallowed at message level.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Security.Permissions;

namespace CommonUtils
{
    [System.ComponentModel.Designer("System.Windows.Forms.Design.DocumentDesigner, System.Windows.Forms.Design", typeof(System.Windows.Forms.TreeView))]
    [System.ComponentModel.DesignerCategory("Component")]
    public class ExtendedTreeView : MultiselectTreeView
    {
        public enum Direction { Up, Down };
        public delegate void DragDropDoneHandler (TreeNode [] drag_node, TreeNode drop_node);

        /// <summary>
        /// Dragged nodes. DragDrop compares the dropped data against this exact array instance, so
        /// drags from elsewhere are ignored.
        /// </summary>
        TreeNode [] m_StartNodes;
        TreeNode m_DragDropAtNode;
        Timer m_DragMoveTimer;
        TreeNode m_UnderlyingTNode;
        /// <summary>
        /// When false, top-level nodes cannot start a drag.
        /// </summary>
        bool m_MoveRootEnabled;

        [DefaultValue(true)]
        [Description("Allowing drag & drop.")]
        bool m_AllowDragDrop;

        bool m_DisableDoubleClick;

        [System.ComponentModel.DefaultValue(null)]
        [Description("When dragging is finished")]
        public event DragDropDoneHandler DragDropDone;

        public bool MoveRootEnabled { get { return m_MoveRootEnabled; } set { m_MoveRootEnabled = value; } }
        public bool AllowDragDrop { get { return m_AllowDragDrop; } set { m_AllowDragDrop = value; } }  

        [Description("Disables double click on treeview.")]
        [DefaultValue(false)]
        [Browsable(true)]
        public bool DisableDoubleClick
        {
            get {return m_DisableDoubleClick;}
            set {m_DisableDoubleClick = value;}
        }

        public ExtendedTreeView()
        {
            InitializeComponent();

            m_AllowDragDrop = true;//default value
            this.DragLeave += new EventHandler(ExtendedTreeView_DragLeave);

            // Runs from DragEnter until DragLeave or DragDrop; hovering a node with children for
            // about 1.5 s expands it. The timer isn't restarted when the hovered node changes, so
            // a tick expands whichever node DragOver recorded last.
            m_DragMoveTimer = new Timer();
            m_DragMoveTimer.Interval = 1500;
            m_DragMoveTimer.Tick +=new EventHandler(m_DragMoveTimer_Tick);
            m_UnderlyingTNode = null;

            m_MoveRootEnabled = false;
        }

		#region Drag & drop support

        void m_DragMoveTimer_Tick(object sender, EventArgs e)
        {
            if (m_UnderlyingTNode != null && m_UnderlyingTNode.Nodes.Count > 0)
                m_UnderlyingTNode.Expand();
        }

        private void m_TreeView_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
        {
            if (!m_AllowDragDrop)
                return;

            TreeNode node = (TreeNode)e.Item;
            if (node.Parent != null || m_MoveRootEnabled)
            {
                // The whole selection moves only when more than one node is selected and the
                // grabbed node is among them. Otherwise the grabbed node alone is dragged and
                // becomes the selection, so an unrelated old selection isn't carried along.
                if (this.m_MultiSelect && this.m_SelectedNodes != null && this.m_SelectedNodes.Count > 1 && IsInSelected(node))//multiselect && dragged node is in selected nodes
                {
                    m_StartNodes = this.m_SelectedNodes.ToArray();
                }
                else
                {
                    m_StartNodes = new TreeNode[] {node};//then only start node will be moved
                    this.SelectedNode = node;
                }
                // The array itself is the drag data, so DragDrop can recognise it by reference.
                DoDragDrop(m_StartNodes, DragDropEffects.Move);
            }
        }

        bool IsInSelected(TreeNode dragNode)
        {
            return (this.m_SelectedNodes.IndexOf(dragNode) > -1);
        }

        private void m_TreeView_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if (!m_AllowDragDrop)
                return;

            e.Effect = DragDropEffects.Move;
            m_DragMoveTimer.Start();
        }

        private void ExtendedTreeView_DragLeave(object sender, EventArgs e)
        {
            m_DragMoveTimer.Stop();
        }

        private const int m_MoveZoneHeight = 10;
        private void m_TreeView_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Over empty space the drop is refused.
            TreeNode node = this.GetNodeAt(this.PointToClient(new Point(e.X, e.Y)));
            if (node == null)
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            const int h = 35;
            Point pos = this.PointToClient(new Point(e.X, e.Y));
            m_DragDropAtNode = node;

            // Example: pos.Y 6 scrolls up one step; with Height 300, pos.Y 270 leaves 30, under
            // 35, and scrolls down. Each step reveals a neighbouring node with EnsureVisible, and
            // the sleep slows the repeated DragOver calls.
            if (pos.Y < m_MoveZoneHeight)//near the upper boundary
            {
                System.Threading.Thread.Sleep(50);

                if (node != null)
                {
                    if (node.PrevNode != null)
                    {
                        if (node.Level == 0 && node.PrevNode.LastNode != null)//root level
                            node.PrevNode.LastNode.EnsureVisible();//btw method is smart, if node has children, it will ensure the bot childnode to be visible and this conditional statement will force to scroll up by 1 step, by dragging node up
                        else
                            node.PrevNode.EnsureVisible();
                    }
                    else if (node.Parent != null)
                        node.Parent.EnsureVisible();
                }
            }
            else if (this.Height - pos.Y < h)//near the bottom
            {
                System.Threading.Thread.Sleep(50);//to avoid immediate scrolling

                // Past the last sibling, the parent's next sibling is revealed, preferring its
                // first child.
                if (node.NextNode != null)
                    node.NextNode.EnsureVisible();
                else if (node.Parent != null && node.Parent.NextNode != null)//next level
                {
                    if (node.Parent.NextNode.FirstNode != null)
                        node.Parent.NextNode.FirstNode.EnsureVisible();
                    else
                        node.Parent.NextNode.EnsureVisible();
                }
            }
            m_UnderlyingTNode = node;
            e.Effect = m_AllowDragDrop ? DragDropEffects.Move : DragDropEffects.None;
        }

        private void m_TreeView_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            m_DragMoveTimer.Stop();
            TreeNode node_target = this.GetNodeAt(this.PointToClient(new Point(e.X, e.Y)));
            TreeNode [] dragged = e.Data.GetData(typeof(TreeNode[])) as TreeNode[];
            // Rejects foreign data and drags not started here; a single dragged node is selected
            // again after the drop.
            if (dragged == null || dragged != m_StartNodes)
                return;
            if (m_StartNodes.Length == 1)
                this.SelectedNode = m_StartNodes[0];
            if (DragDropDone != null)
                DragDropDone(m_StartNodes, node_target);
        }
		#endregion

		/*
		 * Counter the double-clicking in TreeView.
		 */
		protected override void WndProc(ref Message m)
		{
			// With DisableDoubleClick set, the message tested here is swallowed instead of
			// reaching the base tree view.
			if (m_DisableDoubleClick && m.Msg == 0x0203)
				return;
			base.WndProc (ref m);
		}

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		/// <summary>
		/// AllowDrop is needed for the drag handlers wired here to fire. HideSelection off keeps
		/// the selection highlighted while focus is elsewhere.
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
			this.AllowDrop = true;
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HideSelection = false;
            this.LineColor = System.Drawing.Color.Black;
            this.DragDrop += new DragEventHandler(m_TreeView_DragDrop);
            this.DragEnter += new DragEventHandler(m_TreeView_DragEnter);
            this.ItemDrag += new ItemDragEventHandler(m_TreeView_ItemDrag);
            this.DragOver += new DragEventHandler(m_TreeView_DragOver);
            this.ResumeLayout(false);

		}
	}
}
