using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CommonUtils.Navigator;
using CommonUtils;

namespace CommonUtils.Navigator
{

    public partial class LogicStructure : UserControl
    {
        private List<StructureItem> m_Items;
        private List<int> m_Starts;
        private int m_Idx;

        [System.ComponentModel.Browsable(true)]
        public Image PanelBackground
        {
            get { return panel1.BackgroundImage; }
            set { panel1.BackgroundImage = value; }
        }

        public LogicStructure()
        {
            InitializeComponent();
            m_Items = new List<StructureItem>();
            m_Idx = 0;
            m_Starts = new List<int>();
        }

        public void Repaint(int idx)
        {
            HideAll();
            int left = 10;
            int step = 0;
            for (int i = m_Starts[idx]; i < m_Items.Count; i++)
            {
                StructureItem item = m_Items[i];
                item.Text = National.GetText(item.m_Def.m_Text);
                Graphics g = item.CreateGraphics();
                SizeF d = g.MeasureString(item.Text, item.Font);
                int width = Convert.ToInt16(Math.Round(d.Width)) + 20;

                if (left + width > panel1.Width)
                {
                    left = item.Width + left + 10;
                    step++;
                }
                else
                {
                    item.Enabled = (item.m_Def.m_Type != null);
                    item.Parent = panel1;
                    item.Left = left;
                    item.Width = width;
                    item.Height = 21;
                    item.Top = (panel1.Height - item.Height) / 2;
                    left = item.Width + left + 10;
                }
            }
            SolveButtons();
        }

        private void SolveButtons()
        {
        }

        private void ComputeStarts()
        {
            int left = 10;
            m_Starts.Clear();
            m_Starts.Add(0);
            for (int i = 0; i < m_Items.Count; i++)
            {
                StructureItem item = m_Items[i];
                item.Text = National.GetText(item.m_Def.m_Text);
                Graphics g = item.CreateGraphics();
                SizeF d = g.MeasureString(item.Text, item.Font);
                int width = Convert.ToInt16(Math.Round(d.Width)) + 20;
                if (left + width > panel1.Width)
                {
                    m_Starts.Add(i);
                    left = 10 + width + 10;
                }
                else left += width + 10;
            }
        }

        public void Clear()
        {
            foreach (StructureItem si in m_Items)
            {
                si.Dispose();
                si.Click -= si.m_Click;
                si.Parent = null;
            }
            m_Items.Clear();
            m_Idx = 0;
        }

        public void HideAll()
        {
            foreach (StructureItem si in m_Items) si.Parent = null;
        }

        public void ItemClick(object sender, EventArgs e)
        {
            StructureItem item = sender as StructureItem;
            if (item != null && m_SelectedUserControlChanged != null) m_SelectedUserControlChanged(item.m_Def);
        }

        public void Set(CommonControlDef[] defs)
        {
            Clear();
            if (defs == null || defs.Length == 0) return;
            foreach(CommonControlDef def in defs)
            {
                m_Items.Add(new StructureItem(def, new EventHandler(ItemClick)));
            }
            ComputeStarts();
            Repaint(0);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (m_Idx < m_Starts.Count - 1) m_Idx++;
            Repaint(m_Idx);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (m_Idx > 0) m_Idx--;
            Repaint(m_Idx);
        }

        private SetUserControl m_SelectedUserControlChanged;

        public event SetUserControl SelectedUserControlChanged
        {
            add { m_SelectedUserControlChanged += value; }
            remove { m_SelectedUserControlChanged -= value; }
        }
    }

    public class StructureItem : LinkLabel
    {
        public CommonControlDef m_Def;
        public EventHandler m_Click;

        public StructureItem(CommonControlDef def, EventHandler click)
        {
            m_Def = def;
            Click += click;
            this.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BackColor = System.Drawing.Color.Transparent;
        }
    }
}
