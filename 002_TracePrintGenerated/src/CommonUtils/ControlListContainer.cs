/*
 * Shows a vertical list of child controls in panel1, placing only the run that fits the panel
 * height starting at m_StartIdx and hiding the rest. ItemsCollection owns the ordered list, and
 * its add, insert and remove methods call back into the container (AfterAdd, Repaint,
 * SolveScrollBar) so the view follows each change. GetYRange lays out item tops from m_StartIdx
 * downward, Repaint shows that run and hides items outside it, and SolveScrollBar sets the bar's
 * Maximum to the number of items that overflow. Either a skinned or a standard scroll bar is
 * shown, and moving it sets m_StartIdx and repaints.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;

namespace CommonUtils
{
	public class ControlListContainer : UserControl
	{
		#region ItemsCollection sub-class

		/// <summary>
		/// Pairs a constructor parameter type with its argument, so CreateControl can pick the
		/// exact constructor overload and call it.
		/// </summary>
		public class ItemParamDef
		{
			public Type m_Type;
			public object m_Value;

			public ItemParamDef(Type type, object value)
			{
				m_Type = type;
				m_Value = value;
			}
		}

		/// <summary>
		/// Methods that change the list also update the parent's view through m_Parent, so they
		/// need a collection built with a parent rather than the parameterless constructor.
		/// </summary>
		public class ItemsCollection : IEnumerable
		{
			#region Enumerator sub-class

			/// <summary>
			/// Walks the live list by index starting at -1; it reads m_Items on every call, so
			/// items added or removed during a loop are not detected.
			/// </summary>
			public class Enumerator : IEnumerator
			{
				ItemsCollection m_Items;
				int m_Idx;

				#region Constructor

				public Enumerator(ItemsCollection items)
				{
					m_Items = items;
					m_Idx = -1;
				}

				#endregion

				#region IEnumerator Members

				public object Current
				{
					get { return m_Items.m_Items[m_Idx]; }
				}

				public bool MoveNext()
				{
					// Stops once the index reaches Count - 1, so an empty list yields no items.
					if (m_Idx < m_Items.m_Items.Count - 1)
					{
						m_Idx++;
						return true;
					}
					else
						return false;
				}

				public void Reset()
				{
					m_Idx = -1;
				}

				#endregion
			}

			#endregion

			protected List<Control> m_Items;
			protected ControlListContainer m_Parent;

			#region Properies

			/// <summary>
			/// Get item
			/// </summary>
			public Control this[int idx] { get { return m_Items[idx]; } 
				// Replaces the list entry only, without touching panel1 or the scroll bar.
				set 
				{m_Items[idx] = value; }
			}

			/// <summary>
			/// Get Count
			/// </summary>
			public int Count
			{
				get { return m_Items.Count; }
			}

			#endregion

			#region Constructors

			public ItemsCollection() : this(null)
			{
			}

			public ItemsCollection(ControlListContainer parent)
			{
				m_Items = new List<Control>();
				m_Parent = parent;
			}

			#endregion

			#region Methods

			/// <summary>
			/// Add
			/// </summary>
			public void Add(Type type, params ItemParamDef[] pars)
			{
				// Types that Utils.InheritsFrom does not report as derived from Control throw
				// before anything is built.
				if (!Utils.InheritsFrom(type, typeof(Control)))
					throw new SystemException(
						string.Format("Třída '{0}' musí být potomkem třídy '{1}'", type.ToString(), typeof(Control).ToString()));

				m_Items.Add(CreateControl(type, pars));

				// AfterAdd lays out the new last item and, when it overflows, may scroll down to
				// show it.
				m_Parent.AfterAdd();
			}

			public void Add(UserControl control)
			{
				Utils.CheckNullParameters(
						new Utils.ParamDef("control", control));

				m_Items.Add(control);

				m_Parent.AfterAdd();
			}

			/// <summary>
			/// Inserts control next to the first non-null item matching the predicate: for [A, B,
			/// C] with B matching, after gives index 2 and before gives index 1. Returns false and
			/// leaves the list unchanged when nothing matches.
			/// </summary>
			private bool Add(bool after, Control control, Func<Control, bool> afterComparerFunc)
			{
				Utils.CheckNullParameters(
						new Utils.ParamDef("control", control),
						new Utils.ParamDef("afterComparerFunc", afterComparerFunc));

				for (int i = 0; i < m_Items.Count; i++)
				{
					Control ctrl = m_Items[i];

					if (ctrl != null && afterComparerFunc(ctrl))
					{
						int idx;
						idx = after ? i + 1 : i;
						m_Items.Insert(idx, control);
						m_Parent.AfterAdd();
						return true;
					}
				}

				// Control not inserted
				return false;
			}

			/// <summary>
			/// Add a new control before a item, which fulfils specified condition
			/// </summary>
			/// <param name="control">Control to insert</param>
			/// <param name="afterComparerFunc">Condition to fulfil</param>
			/// <returns>True, if control inserted successfully</returns>
			public bool AddBefore(Control control, Func<Control, bool> afterComparerFunc)
			{
				return Add(false, control, afterComparerFunc);
			}

			/// <summary>
			/// Add a new control after a item, which fulfils specified condition
			/// </summary>
			/// <param name="control">Control to insert</param>
			/// <param name="afterComparerFunc">Condition to fulfil</param>
			/// <returns>True, if control inserted successfully</returns>
			public bool AddAfter(Control control, Func<Control, bool> afterComparerFunc)
			{
				return Add(true, control, afterComparerFunc);
			}

			/// <summary>
			/// Create control
			/// </summary>
			protected Control CreateControl(Type type, ItemParamDef[] pars)
			{
			// A null pars selects the parameterless constructor; an empty params array leads to
			// the same lookup with no types.
			Type[] types = null;
			object[] values = null;

			if (pars == null)
				types = new Type[0];
			else
			{
				types = new Type[pars.Length];
				values = new object[pars.Length];

				for (int i = 0; i < pars.Length; i++)
				{
				types[i] = pars[i].m_Type;
				values[i] = pars[i].m_Value;
				}
			}

			// GetConstructor matches exact parameter types, so each m_Type must equal the declared
			// type of the wanted overload.
			ConstructorInfo ci = type.GetConstructor(types);
			Control control = (Control)
						ci.Invoke(pars == null ? new object[0] : values);
			
			return control;
			}

			/// <summary>
			/// Remove
			/// </summary>
			public void RemoveAt(int idx)
			{
			// Controls that were ever shown stay in panel1.Controls even when hidden, and only
			// those are disposed; a control never shown is just dropped from the list.
			if (m_Parent.panel1.Controls.Contains(m_Items[idx]))
			{
				 m_Items[idx].Dispose();
			}
			m_Items.RemoveAt(idx);

			// When the removed index is at or past panel1's control count and the view is
			// scrolled, m_StartIdx moves back by one.
			if (idx >= m_Parent.panel1.Controls.Count && m_Parent.m_StartIdx > 0)
				m_Parent.m_StartIdx -= 1;

			// The scroll range is recomputed before the bar value is set, so the value is applied
			// against the new Maximum.
			m_Parent.Repaint();
			m_Parent.SolveScrollBar();
			m_Parent.SetScrollBarValue(m_Parent.m_StartIdx);
			}

			public void Remove(UserControl control)
			{
			int idx = -1;
			for (int i = 0; i < m_Items.Count; i++)
			{
				 // Matches by reference and removes only the first occurrence; a control not in
				 // the list is ignored.
				 if ((object)m_Items[i] == (object)control)
				 {
				 idx = i;
				 break;
				 }
			}

			if (idx > -1)
				RemoveAt(idx);
			}

			public void Clear()
			{
			// Removes the shown controls from panel1 without disposing them and resets scrolling
			// to the top.
			m_Parent.panel1.Controls.Clear();
			m_Items.Clear();
			m_Parent.m_StartIdx = 0;
			m_Parent.SolveScrollBar();
			}

			/// <summary>
			/// Insert
			/// </summary>
			public void Insert(int idx, Type type, params ItemParamDef[] pars)
			{
			if (!Utils.InheritsFrom(type, typeof(Control)))
				throw new SystemException(
						string.Format("Třída '{0}' musí být potomkem třídy '{1}'", type.ToString(), typeof(Control).ToString()));

			m_Items.Insert(idx, CreateControl(type, pars));

			// Inserting before the first shown item shifts every later index by one, so m_StartIdx
			// and the bar value both move up by one to keep the same items in view. Changing Value
			// raises ValueChanged, which reloads m_StartIdx from the bar and repaints. Unlike Add,
			// Insert does not call AfterAdd.
			if (idx < m_Parent.m_StartIdx)
			{
				m_Parent.m_StartIdx += 1;
				m_Parent.SolveScrollBar();
				if (m_Parent.m_SkinnedScrollBar)
				 m_Parent.vScrollBar1.Value += 1;
				else
				 m_Parent.vScrollBar2.Value += 1;
			}

			m_Parent.Repaint();
			m_Parent.SolveScrollBar();
			}

			/// <summary>
			/// Set selected item
			/// </summary>
			public void SetSelectedItem(Control item)
			{
				// Only items implementing IListItem take part: the matching one is marked selected
				// and the rest cleared. If item is non-null but not in the list, every item is
				// cleared while m_SelectedIndex keeps its old value.
				for (int i = 0; i < m_Items.Count; i++)
				{
					if (m_Items[i] is IListItem)
					{
						((IListItem)m_Items[i]).SetSelectedState(
							item != null && item == m_Items[i]);

						if (item == m_Items[i])
							m_Parent.m_SelectedIndex = i;
					}
				}

				if (item == null)
				{
					m_Parent.m_SelectedIndex = -1;
				}
			}

			#endregion

			#region IEnumerable Members

			public IEnumerator GetEnumerator()
			{
				return new Enumerator(this);
			}

			#endregion
		}

		#endregion

		#region IListItem interface

		/// <summary>
		/// SetSelectedItem tells implementing items whether they are the selected one.
		/// </summary>
		public interface IListItem
		{
			void SetSelectedState(bool state);
		}

		#endregion

		/// <summary>
		/// Index of the first shown item; it is kept equal to the active scroll bar's Value.
		/// </summary>
		int m_StartIdx;
		/// <summary>
		/// Top margin above the first shown item, also reserved at the bottom by GetMaxHeight.
		/// </summary>
		private int m_VerticalOffset = 10;
		/// <summary>
		/// Left margin; with DockWidth it is taken off both sides of the item width.
		/// </summary>
		private int m_HorizontalOffset = 10;
		private int m_VerticalSpacing = 10;
		private bool m_MakeVisibleAfterAdd = true;
		private int m_SelectedIndex = -1;
		private bool m_DockWidth = true;
		private bool m_AutoHideScrollBar = true;
		private bool m_SkinnedScrollBar = true;
		private Image m_ImageBtnUp;
		private Image m_ImageBtnDown;
		private Image m_ImageBtnUpOver;
		private Image m_ImageBtnDownOver;

		private IContainer components;
		private TableLayoutPanel tableLayoutPanel1;
		private Panel panel1;
		public SkinnedScrollBar vScrollBar1;
		private VScrollBar vScrollBar2;

		#region Properies

		[DefaultValue(10)]
		[Browsable(true)]
		[Description(" ")]
		public int VerticalOffset
		{
			get { return m_VerticalOffset; } set { m_VerticalOffset = value; }
		}

		[DefaultValue(10)]
		[Browsable(true)]
		[Description(" ")]
		public int HorizontalOffset
		{
			get { return m_HorizontalOffset; } set { m_HorizontalOffset = value; }
		}

		[DefaultValue(10)]
		[Browsable(true)]
		[Description(" ")]
		public int VerticalSpacing
		{
			get { return m_VerticalSpacing; } set { m_VerticalSpacing = value; }
		}

		protected ItemsCollection m_Items;
		[Browsable(false)]
		[DefaultValue(null)]
		public ItemsCollection Items { get { return m_Items; } }

		[DefaultValue(true)]
		[Browsable(true)]
		[Description(" ")]
		public bool MakeVisibleAfterAdd
		{
			get { return m_MakeVisibleAfterAdd; }
			set { m_MakeVisibleAfterAdd = value; }
		}

		[DefaultValue(-1)]
		[Browsable(true)]
		[Description(" ")]
		public int SelectedIndex
		{
			get { return m_SelectedIndex; }
			set
			{
				// -1 clears the selection; any other value must be a valid index into Items or the
				// list indexer throws.
				m_Items.SetSelectedItem(value == -1 ? null : m_Items[value]);
				m_SelectedIndex = value;
			}
		}

		[DefaultValue(true)]
		[Browsable(true)]
		[Description(" ")]
		public bool DockWidth
		{
			get { return m_DockWidth; }
			set { m_DockWidth = value; }
		}

		[DefaultValue(true)]
		[Browsable(true)]
		[Description(" ")]
		public bool AutoHideScrollBar
		{
			get { return m_AutoHideScrollBar; } set { m_AutoHideScrollBar = value; }
		}

		[DefaultValue(true)]
		[Browsable(true)]
		[Description(" ")]
		public bool SkinnedScrollBar
		{
			get { return m_SkinnedScrollBar; } 
			set 
			{
				m_SkinnedScrollBar = value;

				SolveScrollBarType();
			}
		}


		/// <summary>
		/// The image setters forward only to the skinned bar; the standard bar is not affected.
		/// </summary>
		public Image ImageBtnUp
		{
			get { return m_ImageBtnUp; }
			set
			{
				m_ImageBtnUp = value;

				this.vScrollBar1.ImageBtnUp = value;
			}
		}
		public Image ImageBtnDown
		{
			get { return m_ImageBtnDown; }
			set
			{
				m_ImageBtnDown = value;

				this.vScrollBar1.ImageBtnDown = value;
			}
		}
		public Image ImageBtnUpOver
		{
			get { return m_ImageBtnUpOver; }
			set
			{
				m_ImageBtnUpOver = value;

				this.vScrollBar1.ImageBtnUpOver = value;
			}
		}
		public Image ImageBtnDownOver
		{
			get { return m_ImageBtnDownOver; }
			set
			{
				m_ImageBtnDownOver = value;

				this.vScrollBar1.ImageBtnDownOver = value;
			}
		}

		#endregion

		#region Constructors & Destructors

		public ControlListContainer()
		{
			// Items is built first; SolveScrollBar and SolveScrollBarType must follow
			// InitializeComponent because they read panel1 and tableLayoutPanel1.
			m_Items = new ItemsCollection(this);

			InitializeComponent();

			m_StartIdx = 0;
			SolveScrollBar();
			SolveScrollBarType();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Methods

		public void Reload()
		{
			SolveScrollBar();
			Repaint();
		}

		private void Repaint()
		{
			int[] ypos;

			// Items in [m_StartIdx, m_StartIdx + max) are shown, and those before and after that
			// range are hidden.
			int max = GetYRange(out ypos, m_StartIdx);
			AddToPanel(ypos, max + m_StartIdx);

			RemoveFromPanel(0, m_StartIdx - 1);
			RemoveFromPanel(max + m_StartIdx, m_Items.Count - 1);

		}

		/// <summary>
		/// Stacks items from startIdx and counts how many fit within GetMaxHeight, each including
		/// its trailing spacing; yPos receives each fitting item's top. Example: offset 10, spacing
		/// 10, heights 30, maxHeight 80: after item 0 pos is 50 and fits, after item 1 pos is 90
		/// and does not, so max is 1 and yPos is [10].
		/// </summary>
		private int GetYRange(out int[] yPos, int startIdx)
		{
			int maxHeight = GetMaxHeight();

			int pos = m_VerticalOffset;
			int max = 0;
			List<int> ypos = new List<int>();

			for (int i = startIdx; i < m_Items.Count; i++)
			{
				pos += m_Items[i].Height + m_VerticalSpacing;
				if (pos > maxHeight)
					break;

				max++;
				ypos.Add(pos);
			}

			// The running sums are bottoms; putting the offset first and dropping the last entry
			// turns them into tops.
			ypos.Insert(0, m_VerticalOffset);
			ypos.RemoveAt(ypos.Count - 1);
			yPos = ypos.ToArray();

			return max;
		}

		/// <summary>
		/// A control is positioned, sized and indented only when first added to panel1; later calls
		/// just move it vertically and make it visible.
		/// </summary>
		private void AddToPanel(Control ctrl, int y)
		{
			if (!panel1.Controls.Contains(ctrl))
			{
				panel1.Controls.Add(ctrl);
				ctrl.Top = y;
				SetWidht(ctrl);
				ctrl.Left = m_HorizontalOffset;
			}
			else
				ctrl.Top = y;

			if (!ctrl.Visible)
				ctrl.Visible = true;
		}

		/// <summary>
		/// ypos is indexed from 0 relative to m_StartIdx, while max is an absolute, exclusive end
		/// index into Items.
		/// </summary>
		private void AddToPanel(int[] ypos, int max)
		{
			int idx = 0;
			for (int i = m_StartIdx; i < max; i++)
			{
				AddToPanel(m_Items[i], ypos[idx]);

				idx++;
			}
		}

		/// <summary>
		/// Hides rather than removes, so controls shown once remain children of panel1.
		/// </summary>
		private void RemoveFromPanel(Control ctrl)
		{
			ctrl.Visible = false;
		}

		private void RemoveFromPanel(int start, int end)
		{
			for (int i = start; i <= end; i++)
			{
				RemoveFromPanel(m_Items[i]);
			}
		}

		/// <summary>
		/// With the designer's 447-pixel panel and an offset of 10, this gives 427.
		/// </summary>
		private int GetMaxHeight()
		{
			return panel1.Height - 2 * m_VerticalOffset;
		}

		/// <summary>
		/// Example: a panel width of 325 and an offset of 10 give a width of 305.
		/// </summary>
		private void SetWidht(Control c)
		{
			if (m_DockWidth)
				c.Width = panel1.Width - 2 * m_HorizontalOffset;
		}

		private void SetWidhts()
		{
			foreach (Control ctrl in panel1.Controls)
				SetWidht(ctrl);
		}

		/// <summary>
		/// Is called after a control is addedd
		/// </summary>
		private void AfterAdd()
		{
			// If every item from m_StartIdx fits, they are placed. Otherwise, with
			// MakeVisibleAfterAdd, m_StartIdx advances one step at a time until the tail fits, the
			// items above it are hidden and the tail is shown with the new last item, and the bar
			// is set to the new start.
			int[] ypos;
			int max = GetYRange(out ypos, m_StartIdx);
			
			SolveScrollBar();

			if (max == m_Items.Count - m_StartIdx)
				AddToPanel(ypos, max + m_StartIdx);
			else if (m_MakeVisibleAfterAdd)
			{
				while (true)
				{
					// The loop ends once m_StartIdx reaches Count, leaving no item to lay out.
					m_StartIdx += 1; if (m_StartIdx == m_Items.Count) break;
					max = GetYRange(out ypos, m_StartIdx);
					if (max == m_Items.Count - m_StartIdx)
					{
						RemoveFromPanel(0, m_StartIdx - 1);
						AddToPanel(ypos, max + m_StartIdx);
						break;
					}
				}

				SolveScrollBar();
				SetScrollBarValue(m_StartIdx);
			}
		}

		private void ControlListContainer_SizeChanged(object sender, EventArgs e)
		{
			Repaint();
		}

		private void SolveScrollBarType()
		{
			// The skinned bar sits in row 0 and the standard bar in row 1 of the scroll-bar
			// column; giving one row 100% and the other 0 shows only one bar.
			if (m_SkinnedScrollBar)
			{
				tableLayoutPanel1.RowStyles[1].Height = 0;
				tableLayoutPanel1.RowStyles[0].Height = 100F;
			}
			else
			{
				tableLayoutPanel1.RowStyles[0].Height = 0;
				tableLayoutPanel1.RowStyles[1].Height = 100F;
			}
		}

		/// <summary>
		/// Sets the bar's Maximum to the count of items from the first overflowing one to the end,
		/// with 0 meaning all fit. Example: five items of height 30, spacing 10, maxHeight 80: pos
		/// goes 10, 50, 90 and overflows at index 1, so the Maximum is 4.
		/// </summary>
		private void SolveScrollBar()
		{
			int max = 0;
			int maxHeight = GetMaxHeight();

			int pos = m_VerticalSpacing;

			for (int i = 0; i < m_Items.Count; i++)
			{
				pos += m_Items[i].Height + m_VerticalSpacing;
				if (pos > maxHeight)
				{
					max = m_Items.Count - i;
					break;
				}
			}

			ShowScrollBar(max);
		}

		private void ShowScrollBar(int value)
		{
			// With AutoHideScrollBar the 17-pixel column collapses when nothing overflows;
			// otherwise the column stays and the bar is only disabled.
			if (m_AutoHideScrollBar)
				tableLayoutPanel1.ColumnStyles[1].Width = value == 0 ? 0 : 17;
			else
			{
				if (m_SkinnedScrollBar)
					this.vScrollBar1.Enabled = value > 0;
				else
					this.vScrollBar2.Enabled = value > 0;

				tableLayoutPanel1.ColumnStyles[1].Width = 17;
			}

			if (m_SkinnedScrollBar)
				vScrollBar1.Maximum = value;
			else
				vScrollBar2.Maximum = value;

			// Changing the column width alters panel1's width, so the shown items are resized
			// afterwards.
			SetWidhts();
		}

		private void SetScrollBarValue(int value)
		{
			if (m_SkinnedScrollBar)
				vScrollBar1.Value = value;
			else
				vScrollBar2.Value = value;
		}

		/// <summary>
		/// Both bars' ValueChanged events use this handler, and it reads whichever bar is active.
		/// </summary>
		private void vScrollBar1_ValueChanged(object sender, EventArgs e)
		{
			m_StartIdx = m_SkinnedScrollBar ? vScrollBar1.Value : vScrollBar2.Value;
			Repaint();
		}

		private void ControlListContainer_BackColorChanged(object sender, EventArgs e)
		{
			vScrollBar1.BackColor = this.BackColor;
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// panel1 spans both rows of column 0, and the 17-pixel column 1 holds the skinned bar in
		/// row 0 and the standard bar in row 1.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ControlListContainer));
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.panel1 = new Panel();
			this.vScrollBar1 = new SkinnedScrollBar();
			this.vScrollBar2 = new VScrollBar();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 17F));
			this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.vScrollBar1, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.vScrollBar2, 1, 1);
			this.tableLayoutPanel1.Dock = DockStyle.Fill;
			this.tableLayoutPanel1.Location = new Point(0, 0);
			this.tableLayoutPanel1.Margin = new Padding(0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			this.tableLayoutPanel1.Size = new Size(342, 447);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// panel1
			// 
			this.panel1.Dock = DockStyle.Fill;
			this.panel1.Location = new Point(0, 0);
			this.panel1.Margin = new Padding(0);
			this.panel1.Name = "panel1";
			this.tableLayoutPanel1.SetRowSpan(this.panel1, 2);
			this.panel1.Size = new Size(325, 447);
			this.panel1.TabIndex = 1;
			// 
			// vScrollBar1
			// 
			this.vScrollBar1.BackColor = SystemColors.Control;
			this.vScrollBar1.BarColor = Color.White;
			this.vScrollBar1.Dock = DockStyle.Fill;
			this.vScrollBar1.ImageBtnBar = (Image)resources.GetObject("vScrollBar1.ImageBtnBar");
			this.vScrollBar1.ImageBtnDown = (Image)resources.GetObject("vScrollBar1.ImageBtnDown");
			this.vScrollBar1.ImageBtnDownOver = (Image)resources.GetObject("vScrollBar1.ImageBtnDownOver");
			this.vScrollBar1.ImageBtnUp = (Image)resources.GetObject("vScrollBar1.ImageBtnUp");
			this.vScrollBar1.ImageBtnUpOver = (Image)resources.GetObject("vScrollBar1.ImageBtnUpOver");
			this.vScrollBar1.Location = new Point(328, 3);
			this.vScrollBar1.Name = "vScrollBar1";
			this.vScrollBar1.Size = new Size(11, 217);
			this.vScrollBar1.TabIndex = 2;
			this.vScrollBar1.ValueChanged += new EventHandler(this.vScrollBar1_ValueChanged);
			// 
			// vScrollBar2
			// 
			this.vScrollBar2.Dock = DockStyle.Fill;
			this.vScrollBar2.LargeChange = 1;
			this.vScrollBar2.Location = new Point(325, 223);
			this.vScrollBar2.Name = "vScrollBar2";
			this.vScrollBar2.Size = new Size(17, 224);
			this.vScrollBar2.TabIndex = 3;
			this.vScrollBar2.ValueChanged += new EventHandler(this.vScrollBar1_ValueChanged);
			// 
			// ControlListContainer
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "ControlListContainer";
			this.Size = new Size(342, 447);
			this.BackColorChanged += new EventHandler(this.ControlListContainer_BackColorChanged);
			this.SizeChanged += new EventHandler(this.ControlListContainer_SizeChanged);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
