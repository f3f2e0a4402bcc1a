/*
 * Represents one port type or port in the tree and keeps its source DataRow, kind, id, saved
 * expanded state and image definition. The constructor sets text and fore color and picks the icon
 * index from the tree's ImageList and the user's language. ChangeLanguage repeats that lookup when
 * the language changes.
 */
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using AdminAPI.CC.Common;
using CommonUtils;

namespace AdminAPI.CC.Ports
{
	/**
	 * TreeNode pre objekty CC port, port type 
	 */
	public class PortTreeItem : TreeNode, INational
	{
		//! Riadok z view (neda sa pouzit v bloku 'set', vid dokumentaciu).
		public DataRow m_Row;
		//! Type bunky.
		public PortTreeType m_Type;
		//! Id bunky.
		public decimal m_Id;
        //! Nastavenie Expand.
        public bool m_IsExpanded;
        //! Definicia ikony.
        public PortStackImagesDefs m_ImageDef;
        /// <summary>
        /// Kept so that ChangeLanguage can reach the tree's ImageList later.
        /// </summary>
        private TreeView m_Tree;
        
        public PortTreeItem(DataRow row, System.Windows.Forms.TreeView tree, decimal id, string text, PortTreeType type,
            Color color, PortStackImagesDefs def)
        {
            m_Row = row;
            m_Id = id;
            Text = text;
            m_Type = type;
            m_ImageDef = def;
            ForeColor = color;
            m_IsExpanded = false;
            m_Tree = tree;

            // Zisti Image.
            if (m_ImageDef == null || m_Tree.ImageList == null)
            {
                // Without a definition or an image list, the node shows image 0.
                ImageIndex = 0;
                SelectedImageIndex = 0;
            }
            else
            {
                // Can be -1 when the file name is not a key in the image list.
                ImageIndex = m_ImageDef.GetImageIndex(m_Tree.ImageList, Main.m_UserPref.m_Language);
                SelectedImageIndex = ImageIndex;
            }
        }

        public void ChangeLanguage()
        {
            // Zisti Image.
            if (m_ImageDef == null || m_Tree.ImageList == null)
            {
                // Leaves the current index unchanged.
                return;
            }
            
            ImageIndex = m_ImageDef.GetImageIndex(m_Tree.ImageList, Main.m_UserPref.m_Language);
            SelectedImageIndex = ImageIndex;
        }
     }
}
