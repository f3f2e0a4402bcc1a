/*
 * Base for classes that tie a CommonNavigator to a navigation UI. Next and Prev move through the
 * navigator's history and then pass the resumed control to SetActualStructure.
 * SetLogicStructureControl stores a LogicStructure on the navigator and routes its item clicks to
 * SelectedUserControlChanged. The virtual hooks do nothing here, so subclasses override them to
 * react.
 */
using System;

namespace CommonUtils.Navigator
{
    public abstract class CommonManipulator
    {
        /// <summary>
        /// Factory used by Fill to build one UI item per definition; TreeManipulator casts the
        /// result to its Node.
        /// </summary>
        public delegate object ItemCreator(CommonControlDef def);

        protected CommonNavigator m_Navigator;

        public CommonNavigator Navigator
        {
            get { return m_Navigator; }
            set { m_Navigator = value; }
        }

        public CommonManipulator(CommonNavigator navigator)
        {
            if (navigator == null) throw new ArgumentNullException("Parameter 'navigator' cannot be null.");
            m_Navigator = navigator;
        }

        public CommonStateItem Next()
        {
            CommonStateItem item = m_Navigator.Next();
            if (item != null)
            {
                SetActualStructure(item.m_UserControl);
                return item;
            }
            return null;
        }

        public CommonStateItem Prev()
        {
            CommonStateItem item = m_Navigator.Prev();
            if (item != null)
            {
                SetActualStructure(item.m_UserControl);
                return item;
            }
            return null;
        }

        public void SetLogicStructureControl(LogicStructure structure)
        {
            m_Navigator.LogicStructure = structure;
            if (m_Navigator.LogicStructure != null)
            {
                // The handler is attached only when a non-null structure was given.
                m_Navigator.LogicStructure.SelectedUserControlChanged += new SetUserControl(SelectedUserControlChanged);
            }
        }

        public virtual void SelectedUserControlChanged(CommonControlDef def)
        {
        }

        public virtual void SetActualStructure(System.Windows.Forms.UserControl userControl)
        {

        }

        public virtual void Fill(string startUserControlText, ItemCreator createItem)
        {

        }
    }
}
