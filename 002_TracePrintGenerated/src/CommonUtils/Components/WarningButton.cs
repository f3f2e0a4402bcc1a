using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace CommonUtils.Components
{
    /// <summary>
    /// A Windows Forms button that shows only the warning shield icon, with no text, drawn from a
    /// one-image list.
    /// </summary>
    public class WarningButton : Button
    {
        private ImageList m_ImageList = null;
        private System.ComponentModel.IContainer components = null;

        public WarningButton()
        {
            InitializeComponent();
            Init();
        }

        public WarningButton(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            InitializeComponent();           
            Init();
        }
        void Init()
        {
            m_ImageList = new ImageList();
            m_ImageList.Images.Add(Properties.Resources.warning_shield_16);
            // The list is assigned before ImageIndex is set, because an index refers to the list
            // that is already attached.
            ImageList = m_ImageList;
            // Fuchsia pixels in the shield bitmap are drawn as transparent.
            m_ImageList.TransparentColor = Color.Fuchsia;
            // The text is emptied so that the icon alone fills the button, aligned to the left.
            Text = "";
            ImageIndex = 0;
            ImageAlign = ContentAlignment.MiddleLeft;
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
