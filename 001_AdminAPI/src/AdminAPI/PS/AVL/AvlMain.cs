/*
 * Binds the AVL port page's controls to columns of the AVLT_CFG parameter selected by PortId, and
 * shows the port state. Init registers that parameter first, then hands its handle to every Assign
 * call.
 */
using System.Windows.Forms;
using Wrapper;

namespace AdminAPI.PS.AVL
{
    public partial class AvlMain : DbBasicView
    {
        private int m_AVLCfg;

        public AvlMain()
        {
            InitializeComponent();
        }

        public override void Init()
        {
            m_AVLCfg = AddNeededPar("AVLT_CFG", "Par(PortId)", "");

            CC.Common.ParPortsStateAssign.AddStateAssignConnected(this, lbStateValue, lbStateCaption, "PortId");

            // Combo boxes take a column plus a prefix string; check boxes take only the column.
            Assign(LineImpedanceComboBox, LineImpedanceLabel, m_AVLCfg, "Cfg_SlicMode", "AL_COMMON_IMPEDANCE_");
            Assign(LineModelComboBox, LineModelLabel, m_AVLCfg, "Cfg_LineType", "AL_COMMON_LINE_MODEL_");
            Assign(SignalingComboBox, SignalingLabel, m_AVLCfg, "Cfg_Signaling", "AL_COMMON_SIGNALING_MODE_");
            Assign(TarifPulseComboBox, TarifPulseLabel, m_AVLCfg, "Cfg_TarifPulseMode", "AL_COMMON_TARIF_PULSE_");

            Assign(CallTypeComboBox, CallTypeLabel, m_AVLCfg, "Cfg_callType", "AL_COMMON_CALL_TYPE_");

            // The numeric box takes the column and an extra integer argument.
            Assign(FlashLenNumericUpDown, FlashLenLabel, m_AVLCfg, "Cfg_FlashLen", 1);

            Assign(DtmfEnableCheckBox, DtmfEnableLabel, m_AVLCfg, "Cfg_Flags_DTMF_ENABLE");
            Assign(PulseEnableCheckBox, PulseEnableLabel, m_AVLCfg, "Cfg_Flags_PULSE_ENABLE");

            // Bound to a DisabledResources mask column, not a Cfg_ one.
            Assign(checkBox1, label2, m_AVLCfg, "DisabledResources_Mask_DTMF_RX");

            Assign(ClipModeComboBox, ClipModeLabel, m_AVLCfg, "Cfg_ClipMode", "AL_COMMON_CLIP_MODE_");
        }
    }
}
