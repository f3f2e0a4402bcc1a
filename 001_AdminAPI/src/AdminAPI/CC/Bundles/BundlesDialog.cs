using AdminAPI.CC.Xml;

namespace AdminAPI.CC.Bundles
{
    /// <summary>
    /// Picks the update profile run on the selected bundle (CCUpdateBundlesProfile); the list
    /// runs the chosen one with DbXmlExecutor.Execute(m_CmbType).
    /// </summary>
    public class BundlesDialog : CCInitXmlProfile
    {
        public System.Windows.Forms.ComboBox m_CmbType;

        public BundlesDialog() : base("CCUpdateBundlesProfile")
        {
            m_CmbType = comboBox1;
        }
    }
}
