/*
 * Extends the database tree manipulator in three ways. The last selected view is remembered as the
 * start view, and F1 opens help for the selected node. Only controls whose mode mask includes the
 * current wrapper mode are shown.
 */
using CommonUtils.Navigator;
using System.Windows.Forms;
using Wrapper;

namespace CommonAppAPI.WinForms
{
    public class AppTreeManipulator : DbBasicViewTreeManipulator
    {
        public AppTreeManipulator(CommonNavigator navigator, TreeView treeView, LogicStructure structure)
            : base(navigator, treeView, structure)
        {
            m_TreeView.KeyDown += new KeyEventHandler(m_TreeView_KeyDown);
            m_TreeView.AfterSelect += new TreeViewEventHandler(m_TreeView_AfterSelect);
        }

        /// <summary>
        /// Saves the selected node's text into the application preferences as the start view; nodes
        /// that are not TreeManipulator.Node are skipped.
        /// </summary>
        void m_TreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (m_TreeView.SelectedNode != null)
            {
                TreeManipulator.Node node = m_TreeView.SelectedNode as TreeManipulator.Node;
                if (node != null)
                    AppMain.m_AppPref.m_StartView = node.m_Def.m_Text;
            }
        }

        void m_TreeView_KeyDown(object sender, KeyEventArgs e)
        {
            if ( e.KeyCode == Keys.F1 )
            {
                if ( m_TreeView.SelectedNode != null )
                {
                    // A direct cast, unlike the one in AfterSelect, so the selected node must be a
                    // TreeManipulator.Node here.
                    TreeManipulator.Node node = (TreeManipulator.Node)m_TreeView.SelectedNode;
                    AppMain.m_HelpPref.ShowHelp(node.m_Def.m_Text);            
                }
            }
        }

        /// <summary>
        /// A definition is visible when its m_Mode has the current mode's bit. For example, m_Mode
        /// 5 shows Online (5&amp;1=1) and OfflineConnected (5&amp;4=4) but hides Offline
        /// (5&amp;2=0).
        /// </summary>
        public override bool IsVisible(CommonControlDef userControlDef)
        {
            AppControlDef def = userControlDef as AppControlDef;
            if (def != null)
            {
                switch (WrapperMain.Mode)
                {
                    case DbMode.Offline:
                        if ((def.m_Mode & AppMode.Offline) != 0)
                            return true;
                        else
                            return false;
                    case DbMode.Online:
                        if ((def.m_Mode & AppMode.Online) != 0)
                            return true;
                        else
                            return false;                        
                    case DbMode.OfflineConnected:
                        if ((def.m_Mode & AppMode.OfflineConnected) != 0)
                            return true;
                        else
                            return false;
                }
            }
            // Reached for definitions that are not AppControlDef and for modes with no case, such
            // as Login or OfflineTrace, so those are hidden.
            return false;
        }
    }
}
