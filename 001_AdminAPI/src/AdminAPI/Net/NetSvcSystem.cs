/*
 * Binds the system-services page to configuration data. Three radio pairs each map to the Enabled
 * column of one SYS_SERVICES row (HTTP, TELNET, SSH), and the combo box edits the Level column of
 * KERT_TRACE_LEVEL.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Wrapper;

namespace AdminAPI.Net
{
    [Description("Povolování/zakazování systémových služeb (Telnet, SSH, Apache).")]
    public partial class NetSvcSystem : Wrapper.DbBasicView
    {
        public NetSvcSystem()
        {
            InitializeComponent();
        }

        public override void Init()
        {
            DbAssignRadioButton r;
            // Registered first and kept in par until the combo box is bound at the end of Init.
            int par = AddNeededPar("KERT_TRACE_LEVEL", "1", "Level");
            // rbHttpEnabled - rbHttpDisabled
            r = new DbAssignRadioButton(this, null, AddNeededPar("SYS_SERVICES", "HTTP", ""), "Enabled");
            r.Add(rbHttpEnabled, true);
            r.Add(rbHttpDisabled, false);
            AddAssign(r);

            // rbTelnetEnabled - rbTelnetDisabled
            r = new DbAssignRadioButton(this, null, AddNeededPar("SYS_SERVICES", "TELNET", ""), "Enabled");
            r.Add(rbTelnetEnabled, true);
            r.Add(rbTelnetDisabled, false);
            AddAssign(r);


            // rbSshEnabled - rbSshDisabled
            r = new DbAssignRadioButton(this, null, AddNeededPar("SYS_SERVICES", "SSH", ""), "Enabled");
            r.Add(rbSshEnabled, true);
            r.Add(rbSshDisabled, false);
            AddAssign(r);

            DbAssignComboBox a = new DbAssignComboBox(this, this.comboBox1, null, par, "Level");
            // The combo box choices come from AddEnumFiller with the KER_TRACE_LEVEL names; the
            // assign is added only after it is configured.
            a.AddEnumFiller("KER_TRACE_LEVEL", "KER_TRACE_LEVEL_");
            AddAssign(a);
       }
    }
}
