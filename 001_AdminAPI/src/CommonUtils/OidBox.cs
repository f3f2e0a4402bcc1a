/*
 * Provides a drop-down OID editor built from a text box on top and a tree view below it, which is
 * shown by growing the control's height. Every text change is parsed into a scratch Oid and, when
 * parsing succeeds, copied into the selected Oid. Picking a node in the tree copies that node's
 * MIB object instead and rewrites the text. Both paths pass through an optional validation event
 * and end in OidUpdate, which raises OidChanged under a reentrancy flag. The tree is rebuilt from
 * the MIB server's object table, limited to an optional subtree, whenever the drop-down opens or
 * its inputs change while it is open.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace CommonUtils {
    public class OidComparer : System.Collections.Generic.IComparer<Oid> {
        internal static int CompareOids(Oid a1, Oid a2) {
            for (int i = 0; i < (a1.Count < a2.Count ? a1.Count : a2.Count); i++) {
                if (a1[i] > a2[i]) {
                    return +1;
                }
                if (a1[i] < a2[i]) {
                    return -1;
                }
            }
            if (a1.Count > a2.Count) {
                return +1;
            }
            if (a1.Count < a2.Count) {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Returns 0 when tree begins with every component of root, and a root component of -1
        /// matches any value. Otherwise it returns the sign of the first differing component, or -1
        /// when tree is shorter. Example: tree 1.3.6.1.2 under root 1.3.-1 gives 0, and tree 1.3
        /// under root 1.3.6 gives -1. An empty root matches any tree because the loop body never
        /// runs.
        /// </summary>
        internal static int SubtreeMatch(Oid tree, Oid root) {
            for (int i = 0; i < root.Count; i++) {
                if (tree.Count < root.Count) {
                    return -1;
                }
                if (root[i] != -1) {
                    if (tree[i] > root[i]) {
                        return +1;
                    }
                    if (tree[i] < root[i]) {
                        return -1;
                    }
                }
            }
            return 0;
        }

        #region IComparer Members

        /// <summary>
        /// Delegates to CompareOids, so collections sorted with this comparer use the same
        /// shorter-prefix-first order.
        /// </summary>
        public int Compare(Oid a1, Oid a2) {
            return CompareOids(a1, a2);
        }

        #endregion
    }

    /// <summary>
    /// Design-time sizing and snap lines come from OidBoxDesigner.
    /// </summary>
    [Designer(typeof (OidBoxDesigner))]
    public class OidBox : Control {

        private OidView m_View;
        private TextBox m_TextBox;
        /// <summary>
        /// The selected value. The getter hands out this instance, and the setters call Set on it
        /// rather than replacing the reference.
        /// </summary>
        private Oid m_Oid;
        /// <summary>
        /// Scratch Oid that each text change is parsed into before it is committed to m_Oid.
        /// </summary>
        private Oid m_OidParse;
        /// <summary>
        /// Optional root, passed to parsing and path formatting, that also limits which objects the
        /// tree shows.
        /// </summary>
        private Oid m_OidSubtree;
        private Mib m_MibServer;
        /// <summary>
        /// True while the tree view is visible and the control is enlarged.
        /// </summary>
        private bool m_DropDown;
        /// <summary>
        /// Reentrancy guard for OidUpdate. Writing the text box inside OidUpdate fires TextChanged,
        /// which leads back into OidUpdate.
        /// </summary>
        private bool m_OidUptading;
        /// <summary>
        /// Set by an unmodified key press, so that only the text change that follows it goes
        /// through validation.
        /// </summary>
        private bool m_OidEditing;
        /// <summary>
        /// True once OidEditValidate has accepted. It is cleared whenever the text box is entered,
        /// so the handler is asked again on each visit until it accepts.
        /// </summary>
        private bool m_OidEditEnabled;
        /// <summary>
        /// Extra height added to the control while the drop-down is open.
        /// </summary>
        private int m_DrowDownHeight;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageList1;

        #region Events

        public event EventHandler OidChanged;

        /// <summary>
        /// Returning false rejects the edit: a rejected typed change is undone, and a rejected tree
        /// pick is ignored.
        /// </summary>
        public delegate bool OidValidateHandler(OidBox control, Oid val);

        public event OidValidateHandler OidEditValidate;

        #endregion

        /// <summary>
        /// The control's own KeyDown goes to the same handler as the text box's, and leaving the
        /// control closes the drop-down. Height starts at the text box height, so the tree begins
        /// collapsed and hidden.
        /// </summary>
        public OidBox() {
            InitializeComponent();
            m_Oid = new Oid();
            m_OidParse = new Oid();
            m_View = new OidView();
            m_TextBox = new TextBox();
            SuspendLayout();
            m_TextBox.SuspendLayout();
            m_View.SuspendLayout();
            // InitializeComponent must run first because it creates imageList1.
            m_View.ImageList = imageList1;
            m_View.MouseDoubleClick += OnViewMouseDoubleClick;
            m_View.KeyDown += OnViewKeyDown;
            m_TextBox.KeyDown += OnTextBoxKeyDown;
            m_TextBox.TextChanged += OnTextBoxTextChanged;
            m_TextBox.Enter += OnTextBoxTextEnter;
            Leave += OidBox_Leave;
            KeyDown += OnTextBoxKeyDown;
            Controls.Add(m_TextBox);
            Controls.Add(m_View);
            m_View.ResumeLayout(false);
            m_TextBox.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
            m_DrowDownHeight = 200;
            Height = m_TextBox.Height;
        }

        #region Properties

        [Browsable(true), DefaultValue(false),
         Description("Enable wildcard (*) in textbox as OID node any")]
        public bool WildCardEnabled {
            // Only m_Oid receives this flag. m_OidParse, which parses typed text, is not changed
            // here.
            get { return m_Oid.WildCardEnabled; }
            set { m_Oid.WildCardEnabled = value; }
        }

        [Browsable(true), DefaultValue(200),
         Description("The height, in pixels, of the drop-down tree view")]
        public int DropDownHeight {
            get { return m_DrowDownHeight; }
            set { m_DrowDownHeight = value; }
        }

        [Browsable(false)]
        public Mib MibServer {
            get { return m_MibServer; }
            // Pushes the server into both Oid instances and the tree, then rebuilds an open tree.
            // OidView.UpdateNodes does nothing until this is set.
            set {
                m_Oid.MibServer = value;
                m_OidParse.MibServer = value;
                m_MibServer = value;
                m_View.m_MibServer = value;
                DropDownUpdate();
            }
        }

        [Description("Selected OID"), Browsable(true)]
        public Oid Oid {
            get { return m_Oid; }
            set {
                // Copies value into the existing instance, raises OidChanged, rewrites the text
                // relative to OidSubtree and refreshes an open tree.
                m_Oid.Set(value);
                OidUpdate(true);
                DropDownUpdate();
            }
        }

        [Description("Tree tree node from which all OID are shown in drop-down tree view"), Browsable(true)]
        public Oid OidSubtree {
            get { return m_OidSubtree; }
            set {
                m_OidSubtree = value;
                DropDownUpdate();
            }
        }

        [Browsable(false)]
        public byte[] OidImage {
            get { return (byte[]) m_Oid.ToArray(typeof (byte)); }
            set {
                // Null is ignored and leaves the current value. Unlike the Oid setter, this setter
                // does not refresh an open tree.
                if (value == null) {
                    return;
                }
                m_Oid.Clear();
                if (value != null) {
                    m_Oid.Set(value);
                }
                OidUpdate(true);
            }
        }

        [Browsable(false)]
        public int Baseline {
            // Bottom of the text box client area, used by the designer's baseline snap line.
            get { return m_TextBox.ClientRectangle.Bottom; }
        }

        [Browsable(false)]
        public string GetPath(byte[] value, bool wildcard) {
            Oid oid;
            oid = new Oid(value, m_MibServer, wildcard);
            return oid.GetPath(m_OidSubtree);
        }

        #endregion

        protected override void InitLayout() {
            // Places the tree directly under the text box.
            m_View.Location = new Point(0, m_TextBox.Height);
        }

        /// <summary>
        /// Both children span the full width. The tree gets the remaining height, which is zero
        /// while closed because Height then equals the text box height.
        /// </summary>
        protected override void OnResize(EventArgs e) {
            SuspendLayout();
            m_TextBox.Width = Width;
            m_View.Width = Width;
            m_TextBox.Width = Width;
            m_View.Height = Height - m_TextBox.Height;
            ResumeLayout();
            base.OnResize(e);
        }

        private void OidBox_Leave(object sender, EventArgs e) {
            DropDownClose();
        }

        /// <summary>
        /// Example: with a 20-pixel text box and DropDownHeight 200, the control becomes 220 high
        /// and OnResize gives the tree 200. BringToFront lets the enlarged control draw over its
        /// siblings, and focus goes back to the text box so typing can continue.
        /// </summary>
        private void DropDownOpen() {
            if (m_DropDown) {
                return;
            }
            SuspendLayout();
            m_DropDown = true;
            m_View.Visible = true;
            m_View.UpdateNodes(m_OidSubtree, m_Oid);
            Height = m_TextBox.Height + m_DrowDownHeight;
            BringToFront();
            ResumeLayout();
            m_TextBox.Focus();
        }

        /// <summary>
        /// Reverses DropDownOpen. SendToBack lets siblings that the enlarged control covered show
        /// again.
        /// </summary>
        private void DropDownClose() {
            if (!m_DropDown) {
                return;
            }
            SuspendLayout();
            m_DropDown = false;
            m_View.Visible = false;
            Height = m_TextBox.Height;
            SendToBack();
            ResumeLayout();
        }

        /// <summary>
        /// Rebuilds only while open, since DropDownOpen rebuilds a closed tree anyway.
        /// </summary>
        private void DropDownUpdate() {
            if (!m_DropDown) {
                return;
            }
            m_View.UpdateNodes(m_OidSubtree, m_Oid);
        }

        /// <summary>
        /// Setting the text fires OnTextBoxTextChanged, which reparses and calls OidEdit and then
        /// OidUpdate(false). The flag makes that nested call return at once, so OidChanged is
        /// raised only once per update.
        /// </summary>
        private void OidUpdate(bool changeText) {
            if (m_OidUptading) {
                return;
            }
            m_OidUptading = true;
            if (OidChanged != null) {
                OidChanged(this, EventArgs.Empty);
            }
            if (changeText) {
                m_TextBox.Text = m_Oid.GetPath(m_OidSubtree);
                // The text box takes focus here only when nothing is subscribed to OidChanged.
                if (OidChanged == null) {
                    m_TextBox.Focus();
                }
            }
            m_OidUptading = false;
        }

        /// <summary>
        /// Accepts without asking when no handler is attached, or when a handler already accepted
        /// since the text box was last entered. An acceptance is remembered so that later edits
        /// skip the handler.
        /// </summary>
        private bool OidValidate(Oid oid) {
            if (m_OidEditEnabled) {
                return true;
            }
            if (OidEditValidate == null) {
                return true;
            }
            if (!OidEditValidate(this, oid)) {
                return false;
            }
            m_OidEditEnabled = true;
            return true;
        }

        /// <summary>
        /// Tree picks (updateText true) go through SetNotMatch against the subtree when one is set.
        /// Typed edits and picks without a subtree use Set. Typed edits pass false so the text
        /// being typed is not rewritten.
        /// </summary>
        private void OidEdit(Oid oid, bool updateText) {
            if (m_OidSubtree != null && updateText != false) {
                m_Oid.SetNotMatch(m_OidSubtree, oid);
            }
            else {
                m_Oid.Set(oid);
            }
            OidUpdate(updateText);
        }

        /// <summary>
        /// True for top-row or numeric keypad digits with no modifier held.
        /// </summary>
        private static bool IsNodeDigit(KeyEventArgs e) {
            if (e.Modifiers != 0) {
                return false;
            }
            if (((e.KeyCode >= Keys.NumPad0) && (e.KeyCode <= Keys.NumPad9)) ||
                ((e.KeyCode >= Keys.D0) && (e.KeyCode <= Keys.D9))) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Accepts keypad multiply with any modifiers, but D8 only together with Shift alone.
        /// </summary>
        private static bool IsNodeWildCard(KeyEventArgs e) {
            if (e.KeyCode == Keys.Multiply) {
                return true;
            }
            if (e.KeyCode == Keys.D8 && e.Modifiers == Keys.Shift) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Accepts keypad decimal with any modifiers, but OemPeriod only with none.
        /// </summary>
        private static bool IsNodeSeparator(KeyEventArgs e) {
            if (e.KeyCode == Keys.Decimal) {
                return true;
            }
            if (e.Modifiers != 0) {
                return false;
            }
            if (e.KeyCode == Keys.OemPeriod) {
                return true;
            }
            return false;
        }

        #region Control.Events

        /// <summary>
        /// Runs on every text change, whether typed or set in code. The text is always parsed, but
        /// validation runs only when the preceding key press set m_OidEditing. Text that does not
        /// parse leaves m_Oid unchanged.
        /// </summary>
        private void OnTextBoxTextChanged(object sender, EventArgs e) {
            bool parsed;
            parsed = m_OidParse.Parse(m_OidSubtree, m_TextBox.Text);
            if (m_OidEditing) {
                // The flag is cleared before Undo, because Undo changes the text and raises
                // TextChanged again, and that change must not be validated. Clearing the undo
                // buffer stops a second undo from restoring the rejected text.
                m_OidEditing = false;
                if (!OidValidate(m_OidParse)) {
                    m_TextBox.Undo();
                    m_TextBox.ClearUndo();
                }
            }
            if (!parsed) {
                return;
            }
            OidEdit(m_OidParse, false);
        }

        /// <summary>
        /// Return and Escape close the drop-down, and Up and Down open it and move focus into the
        /// tree. Any other key with no modifier marks the next text change as a user edit; keys
        /// pressed with Shift or any other modifier leave the flag unset.
        /// </summary>
        private void OnTextBoxKeyDown(object sender, KeyEventArgs e) {
            switch (e.KeyCode) {
                case Keys.Return:
                    DropDownClose();
                    e.Handled = true;
                    break;
                case Keys.Escape:
                    DropDownClose();
                    e.Handled = true;
                    break;
                case Keys.Up:
                    DropDownOpen();
                    m_View.Focus();
                    e.Handled = true;
                    break;
                case Keys.Down:
                    DropDownOpen();
                    m_View.Focus();
                    e.Handled = true;
                    break;
                default:
                    if (e.Modifiers == 0) {
                        m_OidEditing = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Each entry into the text box forgets an earlier acceptance and opens the drop-down.
        /// </summary>
        private void OnTextBoxTextEnter(object sender, EventArgs e) {
            m_OidEditEnabled = false;
            DropDownOpen();
        }

        /// <summary>
        /// Return commits the selected node through validation, skipping the two root nodes, which
        /// have no MibObject. Escape returns focus to the text box and closes the drop-down.
        /// </summary>
        private void OnViewKeyDown(object sender, KeyEventArgs e) {
            OidBoxViewItem item;
            switch (e.KeyCode) {
                case Keys.Return:
                    item = (OidBoxViewItem) m_View.SelectedNode;
                    if (item == null) {
                        break;
                    }
                    if (item.MibObject == null) {
                        break;
                    }
                    if (OidValidate(item.MibObject)) {
                        OidEdit(item.MibObject, true);
                    }
                    break;
                case Keys.Escape:
                    m_TextBox.Focus();
                    DropDownClose();
                    e.Handled = true;
                    break;
            }
        }

        private void OidBox_KeyDown(object sender, KeyEventArgs e) {
            switch (e.KeyCode) {
                case Keys.Escape:
                    m_TextBox.Focus();
                    DropDownClose();
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// Same commit path as Return in OnViewKeyDown.
        /// </summary>
        private void OnViewMouseDoubleClick(object sender, MouseEventArgs e) {
            OidBoxViewItem item;
            item = (OidBoxViewItem) m_View.SelectedNode;
            if (item == null) {
                return;
            }
            if (item.MibObject == null) {
                return;
            }
            if (OidValidate(item.MibObject)) {
                OidEdit(item.MibObject, true);
            }
        }

        #endregion

        #region Designer generated code

        protected override void Dispose(bool disposing) {
            // components owns the image list created in InitializeComponent.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Image 0 marks the flat list root, 1 the tree root and 2 the object nodes, matching
        /// OidView's default ImageIndex and the OidBoxViewItem image constructor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OidBox));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "OidList.ico");
            this.imageList1.Images.SetKeyName(1, "OidTree.ico");
            this.imageList1.Images.SetKeyName(2, "OidNode.ico");
            this.ResumeLayout(false);
        }

        #endregion

    }

    internal class OidBoxDesigner : ControlDesigner {
        /// <summary>
        /// Height is left out because the control sets its own height from the text box and the
        /// drop-down state.
        /// </summary>
        public override SelectionRules SelectionRules {
            get { return SelectionRules.Moveable | SelectionRules.Visible | SelectionRules.LeftSizeable | SelectionRules.RightSizeable; }
        }

        /// <summary>
        /// Adds a baseline at the text box bottom so the control lines up with labels in the
        /// designer.
        /// </summary>
        public override System.Collections.IList SnapLines {
            get {
                System.Collections.IList snapLines;
                OidBox control;
                control = (OidBox) Control;
                snapLines = base.SnapLines;
                snapLines.Add(new System.Windows.Forms.Design.Behavior.SnapLine(System.Windows.Forms.Design.Behavior.SnapLineType.Baseline, control.Baseline));
                return snapLines;
            }
        }
    }

    /// <summary>
    /// Tree view used as the drop-down. It shows one root with MIB objects nested by OID prefix and
    /// another with a flat list.
    /// </summary>
    internal class OidView : TreeView {
        /// <summary>
        /// Assigned directly by OidBox.MibServer.
        /// </summary>
        public Mib m_MibServer;
        /// <summary>
        /// Target that the selection is searched for, rebuilt by each UpdateNodes.
        /// </summary>
        private Oid m_OidSelected;

        /// <summary>
        /// Starts hidden and out of the tab order, so the tree can only be reached through the
        /// arrow keys or the mouse.
        /// </summary>
        public OidView() {
            m_OidSelected = new Oid();
            ImageIndex = 2;
            SelectedImageIndex = 2;
            LineColor = Color.Empty;
            TabIndex = 0;
            TabStop = false;
            BorderStyle = BorderStyle.FixedSingle;
            HideSelection = false;
            Visible = false;
            ShowPlusMinus = true;
            ShowLines = true;
            ShowRootLines = true;
            SetStyle(ControlStyles.UserMouse, true);
        }

        /// <summary>
        /// Adds a flat node for each object under root, or for every object when root is null.
        /// </summary>
        public void UpdateOidList(TreeNodeCollection nodes, Oid root) {
            foreach (System.Collections.Generic.KeyValuePair<Oid, MibObject> kvp in m_MibServer.Objects) {
                if (root == null || kvp.Key.SubtreeMatch(root) == 0)
                    nodes.Add(new OidBoxViewItem(kvp.Value));
            }
        }

        public void UpdateOidTree(TreeNodeCollection rootNodes, Oid root) {
            OidBoxViewItem curNode;
            OidBoxViewItem next;
            OidBoxViewItem newNode;
            TreeNodeCollection curNodes;
            int offset;

            foreach (System.Collections.Generic.KeyValuePair<Oid, MibObject> kvp in m_MibServer.Objects) {
                curNodes = rootNodes;
                offset = 0;
                // Comparison starts at root's last component, and objects shorter than root or
                // outside it are skipped. An empty root starts at offset 0.
                if (root != null) {
                    if (root.Count != 0) {
                        offset = root.Count - 1;
                        if (kvp.Key.SubtreeMatch(root) != 0)
                            continue;
                    }
                    if (kvp.Key.Count < root.Count) {
                        continue;
                    }
                }
                for (newNode = new OidBoxViewItem(kvp.Value); offset < newNode.MibObject.Count; offset++) {
                    if (curNodes.Count == 0) {
                        curNodes.Add(newNode);
                        break;
                    }
                    curNode = (OidBoxViewItem) curNodes[0];
                    while (curNode != null) {
                        // next is read before any Remove, so the walk continues past a sibling
                        // that gets moved.
                        next = (OidBoxViewItem) curNode.NextNode;
                        if (curNode.MibObject.Count > offset && newNode.MibObject.Count > offset) {
                            if (curNode.MibObject[offset] == newNode.MibObject[offset]) {
                                if (newNode.MibObject.Count > curNode.MibObject.Count) {
                                    if (offset == (curNode.MibObject.Count - 1)) {
                                        curNodes = curNode.Nodes; // move to next child node level
                                    }
                                    break;
                                }
                                if (newNode.MibObject.Count < curNode.MibObject.Count) {
                                    curNode.Remove();
                                    newNode.Nodes.Add(curNode);
                                }
                            }
                        }
                        curNode = next;
                    }
                    // No sibling stopped the scan, so the object is added at this level.
                    if (curNode == null) {
                        curNodes.Add(newNode);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Scans root and its following siblings for a node whose object is a prefix of oid. It
        /// selects that node on an exact length match, recurses into its children when the node is
        /// shorter, and keeps scanning siblings after a recursion.
        /// </summary>
        public void SelectNode(OidBoxViewItem root, Oid oid) {
            while (root != null) {
                if (oid.SubtreeMatch(root.MibObject) == 0) {
                    if (root.MibObject.Count == oid.Count) {
                        SelectedNode = root;
                        return;
                    }
                    if (root.MibObject.Count < oid.Count) {
                        SelectNode((OidBoxViewItem) root.FirstNode, oid);
                    }
                }
                root = (OidBoxViewItem) root.NextNode;
            }
        }

        /// <summary>
        /// Rebuilds everything from scratch: a tree root (image 1) holding the hierarchy and a list
        /// root (image 0) holding the flat list, then it sorts and selects. With no MIB server, the
        /// existing nodes stay as they are.
        /// </summary>
        public void UpdateNodes(Oid root, Oid oid) {
            OidBoxViewItem rootNode;
            OidBoxViewItem rootNodeAll;
            if (m_MibServer == null) {
                return;
            }
            BeginUpdate();
            Nodes.Clear();
            m_OidSelected.Clear();
            m_OidSelected.MibServer = m_MibServer;
            rootNode = new OidBoxViewItem(1);
            Nodes.Add(rootNode);
            UpdateOidTree(rootNode.Nodes, root);
            rootNodeAll = new OidBoxViewItem(0);
            Nodes.Add(rootNodeAll);
            UpdateOidList(rootNodeAll.Nodes, root);
            // With no sorter assigned, nodes are ordered by their text.
            Sort();
            if (rootNode.Nodes.Count != 0) {
                // With a subtree set, the selection target is built from both root and oid;
                // otherwise it is oid alone.
                if (root != null) {
                    m_OidSelected.Set(root, oid);
                }
                else {
                    m_OidSelected.Set(oid);
                }
                SelectNode((OidBoxViewItem) rootNode.FirstNode, m_OidSelected);
            }
            EndUpdate();
        }
    }

    /// <summary>
    /// The string and image constructors leave MibObject null, which is why the view handlers check
    /// it.
    /// </summary>
    internal class OidBoxViewItem : TreeNode {
        public MibObject MibObject;

        public OidBoxViewItem(MibObject mibObject)
            : base(mibObject.Name) {
            MibObject = mibObject;
        }

        public OidBoxViewItem(string text)
            : base(text) {
        }

        public OidBoxViewItem(int image)
            : base(string.Empty, image, image) {
        }
    }
}
