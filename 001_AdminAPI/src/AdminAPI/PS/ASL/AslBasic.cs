/*
 * A settings page, built as a Windows Forms control on Wrapper.DbBasicView, that binds its combo
 * boxes, numeric fields and check boxes to the fields of one ASLT_CFG configuration record,
 * selected by the port id. The constructor only builds the controls. Init then registers the
 * needed parameter sets and ties each control and its label to a record field. Both tone combo
 * boxes are filled from the SW_TONE_PATTERN table. The three handlers switch dependent inputs on
 * and off: the clip timeout follows the clip mode, the polarity timeout follows the signaling
 * mode, and the congestion tone follows checkBox1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Wrapper;

namespace AdminAPI.PS.ASL
{
    public class AslBasic : Wrapper.DbBasicView
    {
        /// <summary>
        /// Handle returned by AddNeededPar for the ASLT_CFG record; every binding in Init reads and
        /// writes through it.
        /// </summary>
        int m_ASLCfg;
        /// <summary>
        /// Handle of the SW_TONE_PATTERN parameter set; it fills the dial tone and congestion tone
        /// lists with Id values shown by pName.
        /// </summary>
        int m_SwTonePattern;

        /// <summary>
        /// Bindings kept as fields because the change handlers toggle them. They stay null until
        /// Init runs, which is why each handler tests them first.
        /// </summary>
        private Wrapper.DbAssignComboBox ClipModeAssign;
        private Wrapper.DbAssignItem ClipToutAssign;
        private Wrapper.DbAssignComboBox SignalingAssign;
        private Wrapper.DbAssignComboBox DialToneAssign;
        private Wrapper.DbAssignComboBox CongestionToneAssign;
        private Wrapper.DbAssignItem PolarityToutAssign;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown RejectTimeoutNumericUpDown;
        private System.Windows.Forms.Label RejectTimeoutLabel;
        private System.Windows.Forms.NumericUpDown PolarityTimeoutNumericUpDown;
        private System.Windows.Forms.Label PolarityTimeoutLabel;
        private System.Windows.Forms.ComboBox ClipModeComboBox;
        private System.Windows.Forms.Label ClipModeLabel;
        private System.Windows.Forms.NumericUpDown RingTresholdNumericUpDown;
        private System.Windows.Forms.Label RingTresholdLabel;
        private System.Windows.Forms.NumericUpDown ClipTimeoutNumericUpDown;
        private System.Windows.Forms.Label ClipTimeoutLabel;
        private System.Windows.Forms.NumericUpDown RingPatternNumericUpDown;
        private System.Windows.Forms.Label RingPatternLabel;
        private System.Windows.Forms.NumericUpDown RingDeglitchNumericUpDown;
        private System.Windows.Forms.Label RingDeglitchLabel;
        private System.Windows.Forms.GroupBox LineDescGroupBox;
        private System.Windows.Forms.ComboBox TarifPulseComboBox;
        private System.Windows.Forms.Label TarifPulseLabel;
        private System.Windows.Forms.ComboBox SignalingComboBox;
        private System.Windows.Forms.Label SignalingLabel;
        private System.Windows.Forms.ComboBox LineModelComboBox;
        private System.Windows.Forms.ComboBox LineImpedanceComboBox;
        private System.Windows.Forms.Label LineModelLabel;
        private System.Windows.Forms.Label LineImpedanceLabel;
        private System.Windows.Forms.GroupBox OutParams;
        private System.Windows.Forms.NumericUpDown FlashLenNumericUpDown;
        private System.Windows.Forms.Label FlashLenLabel;
        private System.Windows.Forms.CheckBox DialToneCheckCheckBox;
        private System.Windows.Forms.Label DialToneCheckLabel;
        private System.Windows.Forms.NumericUpDown DialToConnectNumericUpDown;
        private System.Windows.Forms.Label DialToConnectToutLabel;
        private System.Windows.Forms.NumericUpDown DialToneToutNumericUpDown;
        private System.Windows.Forms.Label DialToneToutLabel;
        private System.Windows.Forms.NumericUpDown CurrentToutNumericUpDown;
        private System.Windows.Forms.CheckBox DtmfEnableCheckBox;
        private System.Windows.Forms.CheckBox PulseEnableCheckBox;
        private System.Windows.Forms.Label PulseEnableLabel;
        private System.Windows.Forms.Label CurrentToutLabel;
        private System.Windows.Forms.Label DtmfEnableLabel;
        private System.Windows.Forms.ComboBox CongestionToneComboBox;
        private System.Windows.Forms.Label CongestionToneLabel;
        private System.Windows.Forms.ComboBox DialToneComboBox;
        private System.Windows.Forms.Label DialToneLabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBox1;

        /// <summary>
        /// Creates the controls only; no control is bound to data until Init is called.
        /// </summary>
        public AslBasic()
        {
            InitializeComponent();
        }

        #region Init
        public override void Init()
        {
            // Must run before any Assign below, since every binding takes m_ASLCfg as its source.
            m_ASLCfg = AddNeededPar("ASLT_CFG", "Par(PortId)", "");
            m_SwTonePattern = AddNeededPar("SW_TONE_PATTERN", "", "Id,pName", "", "pName");

            Assign(LineImpedanceComboBox, LineImpedanceLabel, m_ASLCfg, "Cfg_SlicMode", "AL_COMMON_IMPEDANCE_");
            Assign(LineModelComboBox, LineModelLabel, m_ASLCfg, "Cfg_LineType", "AL_COMMON_LINE_MODEL_");
            SignalingAssign = Assign(SignalingComboBox, SignalingLabel, m_ASLCfg, "Cfg_Signaling", "AL_COMMON_SIGNALING_MODE_");
            Assign(TarifPulseComboBox, TarifPulseLabel, m_ASLCfg, "Cfg_TarifPulseMode", "AL_COMMON_TARIF_PULSE_");
            // The tone combo is built by hand so it can carry two fillers: a constant entry of
            // value -1 labelled COMMON_NONE, then one entry per tone pattern row (value Id, text
            // pName).
            DialToneAssign = new Wrapper.DbAssignComboBox(this, DialToneComboBox, DialToneLabel, m_ASLCfg, "CptDetectorCfg_DialToneId");
            DialToneAssign.AddConstFiller(-1m, "COMMON_NONE", true);
            DialToneAssign.AddParFiller(m_SwTonePattern, "Id", "pName", new string[] { });
            // The binding was built directly rather than through Assign, so it is handed to
            // AddAssign to register it with the view.
            AddAssign(DialToneAssign);
            CongestionToneAssign = new Wrapper.DbAssignComboBox(this, CongestionToneComboBox, CongestionToneLabel, m_ASLCfg, "CptDetectorCfg_CongestionToneId");
            CongestionToneAssign.AddConstFiller(-1m, "COMMON_NONE", true);
            CongestionToneAssign.AddParFiller(m_SwTonePattern, "Id", "pName", new string[] { });
            AddAssign(CongestionToneAssign);

            // checkBox1 holds the Cfg_Flags_CLEARING_CPT_CHECK flag, and its CheckedChanged
            // handler enables the congestion tone combo.
            Assign(checkBox1, label1, m_ASLCfg, "Cfg_Flags_CLEARING_CPT_CHECK");

            Assign(CurrentToutNumericUpDown, CurrentToutLabel, m_ASLCfg, "Cfg_CurrentTout", 1);
            Assign(DialToneToutNumericUpDown, DialToneToutLabel, m_ASLCfg, "Cfg_DialToneWaitTout", 1);
            Assign(DialToConnectNumericUpDown, DialToConnectToutLabel, m_ASLCfg, "Cfg_DialToConnectTout", 1);
            Assign(DialToneCheckCheckBox, DialToneCheckLabel, m_ASLCfg, "Cfg_Flags_DIAL_CPT_CHECK");
            Assign(FlashLenNumericUpDown, FlashLenLabel, m_ASLCfg, "Cfg_FlashLen", 1);
            Assign(DtmfEnableCheckBox, DtmfEnableLabel, m_ASLCfg, "Cfg_Flags_DTMF_ENABLE");
            Assign(PulseEnableCheckBox, PulseEnableLabel, m_ASLCfg, "Cfg_Flags_PULSE_ENABLE");
            Assign(RingDeglitchNumericUpDown, RingDeglitchLabel, m_ASLCfg, "Cfg_RingDeglitch", 1);
            Assign(RingTresholdNumericUpDown, RingTresholdLabel, m_ASLCfg, "Cfg_RingTreshold", 1);
            Assign(RingPatternNumericUpDown, RingPatternLabel, m_ASLCfg, "Cfg_RingPatternTout", 1);

            // The clip mode and clip timeout bindings are kept so that
            // ClipModeComboBox_SelectedValueChanged can toggle the timeout.
            ClipModeAssign = Assign(ClipModeComboBox, ClipModeLabel, m_ASLCfg, "Cfg_ClipMode", "AL_COMMON_CLIP_MODE_");
            ClipToutAssign = Assign(ClipTimeoutNumericUpDown, ClipTimeoutLabel, m_ASLCfg, "Cfg_ClipReceiveTout", 1);
            // Kept for SignalingComboBox_SelectedValueChanged, which enables this field only for
            // reverse polarity signaling.
            PolarityToutAssign = Assign(PolarityTimeoutNumericUpDown, PolarityTimeoutLabel, m_ASLCfg, "Cfg_WaitPolarityTout", 1);
            Assign(RejectTimeoutNumericUpDown, RejectTimeoutLabel, m_ASLCfg, "Cfg_RejectOffHookTout", 1);
        }

        #endregion Init


        /// <summary>
        /// Enables the clip timeout unless the selected clip mode's value prints as "NONE". For
        /// example, choosing NONE disables ClipToutAssign, and any other mode enables it.
        /// </summary>
        private void ClipModeComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            // Returns early when Init has not yet created the bindings, for example if the
            // selection changes while the designer code runs.
            if (ClipModeAssign == null)
                return;
            if (ClipToutAssign == null)
                return;
            object o = ClipModeComboBox.SelectedItem;
            if (o == null)
                return;
            try
            {
                // An item that is not a DbAssignEnumItem throws here, and the empty catch leaves
                // the Enabled state as it was.
                DbAssignEnumItem item = (DbAssignEnumItem)o;

                if (item.m_Value.ToString() == "NONE")
                {
                    ClipToutAssign.Enabled = false;
                }
                else
                {
                    ClipToutAssign.Enabled = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Mirrors the clip handler but inverted. Only a signaling value that prints as
        /// "REVERSE_POLARITY" enables the polarity timeout; every other value disables it.
        /// </summary>
        private void SignalingComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            if (SignalingAssign == null)
                return;
            if (PolarityToutAssign == null)
                return;
            // A null SelectedItem, as with an empty selection, returns with no change.
            object o = SignalingComboBox.SelectedItem;
            if (o == null)
                return;
            try
            {
                DbAssignEnumItem item = (DbAssignEnumItem)o;

                if (item.m_Value.ToString() == "REVERSE_POLARITY")
                {
                    PolarityToutAssign.Enabled = true;
                }
                else
                {
                    PolarityToutAssign.Enabled = false;
                }
            }
            catch { }
        }

        /// <summary>
        /// Keeps the congestion tone combo's Enabled state equal to the check box; before Init the
        /// binding is null and nothing happens.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (CongestionToneAssign != null)
            {
                CongestionToneAssign.Enabled = checkBox1.Checked;
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the component container only on an explicit Dispose(true), not during
            // finalization.
            if ( disposing && (components != null) )
            {
                components.Dispose();
            }
            // Always runs, so the base view releases its own resources whether or not the
            // container existed.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.RejectTimeoutNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.RejectTimeoutLabel = new System.Windows.Forms.Label();
            this.PolarityTimeoutNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.PolarityTimeoutLabel = new System.Windows.Forms.Label();
            this.ClipModeComboBox = new System.Windows.Forms.ComboBox();
            this.ClipModeLabel = new System.Windows.Forms.Label();
            this.RingTresholdNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.RingTresholdLabel = new System.Windows.Forms.Label();
            this.ClipTimeoutNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.ClipTimeoutLabel = new System.Windows.Forms.Label();
            this.RingPatternNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.RingPatternLabel = new System.Windows.Forms.Label();
            this.RingDeglitchNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.RingDeglitchLabel = new System.Windows.Forms.Label();
            this.LineDescGroupBox = new System.Windows.Forms.GroupBox();
            this.CongestionToneComboBox = new System.Windows.Forms.ComboBox();
            this.CongestionToneLabel = new System.Windows.Forms.Label();
            this.DialToneComboBox = new System.Windows.Forms.ComboBox();
            this.DialToneLabel = new System.Windows.Forms.Label();
            this.TarifPulseComboBox = new System.Windows.Forms.ComboBox();
            this.TarifPulseLabel = new System.Windows.Forms.Label();
            this.SignalingComboBox = new System.Windows.Forms.ComboBox();
            this.SignalingLabel = new System.Windows.Forms.Label();
            this.LineModelComboBox = new System.Windows.Forms.ComboBox();
            this.LineImpedanceComboBox = new System.Windows.Forms.ComboBox();
            this.LineModelLabel = new System.Windows.Forms.Label();
            this.LineImpedanceLabel = new System.Windows.Forms.Label();
            this.OutParams = new System.Windows.Forms.GroupBox();
            this.FlashLenNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.FlashLenLabel = new System.Windows.Forms.Label();
            this.DialToneCheckCheckBox = new System.Windows.Forms.CheckBox();
            this.DialToneCheckLabel = new System.Windows.Forms.Label();
            this.DialToConnectNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.DialToConnectToutLabel = new System.Windows.Forms.Label();
            this.DialToneToutNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.DialToneToutLabel = new System.Windows.Forms.Label();
            this.CurrentToutNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.DtmfEnableCheckBox = new System.Windows.Forms.CheckBox();
            this.PulseEnableCheckBox = new System.Windows.Forms.CheckBox();
            this.PulseEnableLabel = new System.Windows.Forms.Label();
            this.CurrentToutLabel = new System.Windows.Forms.Label();
            this.DtmfEnableLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RejectTimeoutNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PolarityTimeoutNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RingTresholdNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClipTimeoutNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RingPatternNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RingDeglitchNumericUpDown)).BeginInit();
            this.LineDescGroupBox.SuspendLayout();
            this.OutParams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FlashLenNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DialToConnectNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DialToneToutNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentToutNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.RejectTimeoutNumericUpDown);
            this.groupBox1.Controls.Add(this.RejectTimeoutLabel);
            this.groupBox1.Controls.Add(this.PolarityTimeoutNumericUpDown);
            this.groupBox1.Controls.Add(this.PolarityTimeoutLabel);
            this.groupBox1.Controls.Add(this.ClipModeComboBox);
            this.groupBox1.Controls.Add(this.ClipModeLabel);
            this.groupBox1.Controls.Add(this.RingTresholdNumericUpDown);
            this.groupBox1.Controls.Add(this.RingTresholdLabel);
            this.groupBox1.Controls.Add(this.ClipTimeoutNumericUpDown);
            this.groupBox1.Controls.Add(this.ClipTimeoutLabel);
            this.groupBox1.Controls.Add(this.RingPatternNumericUpDown);
            this.groupBox1.Controls.Add(this.RingPatternLabel);
            this.groupBox1.Controls.Add(this.RingDeglitchNumericUpDown);
            this.groupBox1.Controls.Add(this.RingDeglitchLabel);
            this.groupBox1.Location = new System.Drawing.Point(341, 211);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(324, 205);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "ASL_STACK_IN_BOX";
            this.groupBox1.Text = "InBox";
            // 
            // RejectTimeoutNumericUpDown
            // 
            this.RejectTimeoutNumericUpDown.Location = new System.Drawing.Point(176, 167);
            this.RejectTimeoutNumericUpDown.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.RejectTimeoutNumericUpDown.Name = "RejectTimeoutNumericUpDown";
            this.RejectTimeoutNumericUpDown.Size = new System.Drawing.Size(121, 20);
            this.RejectTimeoutNumericUpDown.TabIndex = 19;
            // 
            // RejectTimeoutLabel
            // 
            this.RejectTimeoutLabel.AutoSize = true;
            this.RejectTimeoutLabel.Location = new System.Drawing.Point(10, 175);
            this.RejectTimeoutLabel.Name = "RejectTimeoutLabel";
            this.RejectTimeoutLabel.Size = new System.Drawing.Size(76, 13);
            this.RejectTimeoutLabel.TabIndex = 18;
            this.RejectTimeoutLabel.Tag = "ASL_STACK_IN_REJECT_TOUT";
            this.RejectTimeoutLabel.Text = "RejectTimeout";
            // 
            // PolarityTimeoutNumericUpDown
            // 
            this.PolarityTimeoutNumericUpDown.Location = new System.Drawing.Point(176, 142);
            this.PolarityTimeoutNumericUpDown.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.PolarityTimeoutNumericUpDown.Name = "PolarityTimeoutNumericUpDown";
            this.PolarityTimeoutNumericUpDown.Size = new System.Drawing.Size(121, 20);
            this.PolarityTimeoutNumericUpDown.TabIndex = 17;
            // 
            // PolarityTimeoutLabel
            // 
            this.PolarityTimeoutLabel.AutoSize = true;
            this.PolarityTimeoutLabel.Location = new System.Drawing.Point(10, 150);
            this.PolarityTimeoutLabel.Name = "PolarityTimeoutLabel";
            this.PolarityTimeoutLabel.Size = new System.Drawing.Size(79, 13);
            this.PolarityTimeoutLabel.TabIndex = 16;
            this.PolarityTimeoutLabel.Tag = "ASL_STACK_IN_POLARITY_TOUT";
            this.PolarityTimeoutLabel.Text = "PolarityTimeout";
            // 
            // ClipModeComboBox
            // 
            this.ClipModeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ClipModeComboBox.FormattingEnabled = true;
            this.ClipModeComboBox.Location = new System.Drawing.Point(176, 92);
            this.ClipModeComboBox.Name = "ClipModeComboBox";
            this.ClipModeComboBox.Size = new System.Drawing.Size(121, 21);
            this.ClipModeComboBox.TabIndex = 15;
            // 
            // ClipModeLabel
            // 
            this.ClipModeLabel.AutoSize = true;
            this.ClipModeLabel.Location = new System.Drawing.Point(10, 100);
            this.ClipModeLabel.Name = "ClipModeLabel";
            this.ClipModeLabel.Size = new System.Drawing.Size(51, 13);
            this.ClipModeLabel.TabIndex = 14;
            this.ClipModeLabel.Tag = "ASL_STACK_IN_CLIP_MODE";
            this.ClipModeLabel.Text = "ClipMode";
            // 
            // RingTresholdNumericUpDown
            // 
            this.RingTresholdNumericUpDown.Location = new System.Drawing.Point(176, 42);
            this.RingTresholdNumericUpDown.Maximum = new decimal(new int[] {
            80,
            0,
            0,
            0});
            this.RingTresholdNumericUpDown.Name = "RingTresholdNumericUpDown";
            this.RingTresholdNumericUpDown.Size = new System.Drawing.Size(121, 20);
            this.RingTresholdNumericUpDown.TabIndex = 13;
            // 
            // RingTresholdLabel
            // 
            this.RingTresholdLabel.AutoSize = true;
            this.RingTresholdLabel.Location = new System.Drawing.Point(10, 50);
            this.RingTresholdLabel.Name = "RingTresholdLabel";
            this.RingTresholdLabel.Size = new System.Drawing.Size(70, 13);
            this.RingTresholdLabel.TabIndex = 12;
            this.RingTresholdLabel.Tag = "ASL_STACK_IN_RING_TRESHOLD";
            this.RingTresholdLabel.Text = "RingTreshold";
            // 
            // ClipTimeoutNumericUpDown
            // 
            this.ClipTimeoutNumericUpDown.Location = new System.Drawing.Point(176, 117);
            this.ClipTimeoutNumericUpDown.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.ClipTimeoutNumericUpDown.Name = "ClipTimeoutNumericUpDown";
            this.ClipTimeoutNumericUpDown.Size = new System.Drawing.Size(121, 20);
            this.ClipTimeoutNumericUpDown.TabIndex = 11;
            // 
            // ClipTimeoutLabel
            // 
            this.ClipTimeoutLabel.AutoSize = true;
            this.ClipTimeoutLabel.Location = new System.Drawing.Point(10, 125);
            this.ClipTimeoutLabel.Name = "ClipTimeoutLabel";
            this.ClipTimeoutLabel.Size = new System.Drawing.Size(62, 13);
            this.ClipTimeoutLabel.TabIndex = 10;
            this.ClipTimeoutLabel.Tag = "ASL_STACK_IN_CLIP_TOUT";
            this.ClipTimeoutLabel.Text = "ClipTimeout";
            // 
            // RingPatternNumericUpDown
            // 
            this.RingPatternNumericUpDown.Location = new System.Drawing.Point(176, 67);
            this.RingPatternNumericUpDown.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.RingPatternNumericUpDown.Name = "RingPatternNumericUpDown";
            this.RingPatternNumericUpDown.Size = new System.Drawing.Size(121, 20);
            this.RingPatternNumericUpDown.TabIndex = 9;
            this.RingPatternNumericUpDown.TabStop = false;
            // 
            // RingPatternLabel
            // 
            this.RingPatternLabel.AutoSize = true;
            this.RingPatternLabel.Location = new System.Drawing.Point(10, 75);
            this.RingPatternLabel.Name = "RingPatternLabel";
            this.RingPatternLabel.Size = new System.Drawing.Size(63, 13);
            this.RingPatternLabel.TabIndex = 8;
            this.RingPatternLabel.Tag = "ASL_STACK_IN_RING_PATTERN";
            this.RingPatternLabel.Text = "RingPattern";
            // 
            // RingDeglitchNumericUpDown
            // 
            this.RingDeglitchNumericUpDown.Location = new System.Drawing.Point(176, 17);
            this.RingDeglitchNumericUpDown.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.RingDeglitchNumericUpDown.Name = "RingDeglitchNumericUpDown";
            this.RingDeglitchNumericUpDown.Size = new System.Drawing.Size(121, 20);
            this.RingDeglitchNumericUpDown.TabIndex = 7;
            // 
            // RingDeglitchLabel
            // 
            this.RingDeglitchLabel.AutoSize = true;
            this.RingDeglitchLabel.Location = new System.Drawing.Point(10, 25);
            this.RingDeglitchLabel.Name = "RingDeglitchLabel";
            this.RingDeglitchLabel.Size = new System.Drawing.Size(68, 13);
            this.RingDeglitchLabel.TabIndex = 6;
            this.RingDeglitchLabel.Tag = "ASL_STACK_IN_RING_DEGLITCH";
            this.RingDeglitchLabel.Text = "RingDeglitch";
            // 
            // LineDescGroupBox
            // 
            this.LineDescGroupBox.Controls.Add(this.checkBox1);
            this.LineDescGroupBox.Controls.Add(this.label1);
            this.LineDescGroupBox.Controls.Add(this.CongestionToneComboBox);
            this.LineDescGroupBox.Controls.Add(this.CongestionToneLabel);
            this.LineDescGroupBox.Controls.Add(this.DialToneComboBox);
            this.LineDescGroupBox.Controls.Add(this.DialToneLabel);
            this.LineDescGroupBox.Controls.Add(this.TarifPulseComboBox);
            this.LineDescGroupBox.Controls.Add(this.TarifPulseLabel);
            this.LineDescGroupBox.Controls.Add(this.SignalingComboBox);
            this.LineDescGroupBox.Controls.Add(this.SignalingLabel);
            this.LineDescGroupBox.Controls.Add(this.LineModelComboBox);
            this.LineDescGroupBox.Controls.Add(this.LineImpedanceComboBox);
            this.LineDescGroupBox.Controls.Add(this.LineModelLabel);
            this.LineDescGroupBox.Controls.Add(this.LineImpedanceLabel);
            this.LineDescGroupBox.Location = new System.Drawing.Point(6, 0);
            this.LineDescGroupBox.Name = "LineDescGroupBox";
            this.LineDescGroupBox.Size = new System.Drawing.Size(324, 206);
            this.LineDescGroupBox.TabIndex = 14;
            this.LineDescGroupBox.TabStop = false;
            this.LineDescGroupBox.Tag = "STACK_LINE_BOX";
            this.LineDescGroupBox.Text = "LineBox";
            // 
            // CongestionToneComboBox
            // 
            this.CongestionToneComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CongestionToneComboBox.FormattingEnabled = true;
            this.CongestionToneComboBox.Location = new System.Drawing.Point(176, 142);
            this.CongestionToneComboBox.Name = "CongestionToneComboBox";
            this.CongestionToneComboBox.Size = new System.Drawing.Size(121, 21);
            this.CongestionToneComboBox.TabIndex = 11;
            // 
            // CongestionToneLabel
            // 
            this.CongestionToneLabel.AutoSize = true;
            this.CongestionToneLabel.Location = new System.Drawing.Point(10, 150);
            this.CongestionToneLabel.Name = "CongestionToneLabel";
            this.CongestionToneLabel.Size = new System.Drawing.Size(88, 13);
            this.CongestionToneLabel.TabIndex = 10;
            this.CongestionToneLabel.Tag = "AL_STACK_LINE_CONGESTION_TONE";
            this.CongestionToneLabel.Text = "Congestion Tone";
            // 
            // DialToneComboBox
            // 
            this.DialToneComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DialToneComboBox.FormattingEnabled = true;
            this.DialToneComboBox.Location = new System.Drawing.Point(176, 117);
            this.DialToneComboBox.Name = "DialToneComboBox";
            this.DialToneComboBox.Size = new System.Drawing.Size(121, 21);
            this.DialToneComboBox.TabIndex = 9;
            // 
            // DialToneLabel
            // 
            this.DialToneLabel.AutoSize = true;
            this.DialToneLabel.Location = new System.Drawing.Point(10, 125);
            this.DialToneLabel.Name = "DialToneLabel";
            this.DialToneLabel.Size = new System.Drawing.Size(53, 13);
            this.DialToneLabel.TabIndex = 8;
            this.DialToneLabel.Tag = "AL_STACK_LINE_DIAL_TONE";
            this.DialToneLabel.Text = "Dial Tone";
            // 
            // TarifPulseComboBox
            // 
            this.TarifPulseComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TarifPulseComboBox.FormattingEnabled = true;
            this.TarifPulseComboBox.Location = new System.Drawing.Point(176, 92);
            this.TarifPulseComboBox.Name = "TarifPulseComboBox";
            this.TarifPulseComboBox.Size = new System.Drawing.Size(121, 21);
            this.TarifPulseComboBox.TabIndex = 7;
            // 
            // TarifPulseLabel
            // 
            this.TarifPulseLabel.AutoSize = true;
            this.TarifPulseLabel.Location = new System.Drawing.Point(10, 100);
            this.TarifPulseLabel.Name = "TarifPulseLabel";
            this.TarifPulseLabel.Size = new System.Drawing.Size(54, 13);
            this.TarifPulseLabel.TabIndex = 6;
            this.TarifPulseLabel.Tag = "AL_STACK_LINE_TARIF_PULSE";
            this.TarifPulseLabel.Text = "TarifPulse";
            // 
            // SignalingComboBox
            // 
            this.SignalingComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SignalingComboBox.FormattingEnabled = true;
            this.SignalingComboBox.Location = new System.Drawing.Point(176, 67);
            this.SignalingComboBox.Name = "SignalingComboBox";
            this.SignalingComboBox.Size = new System.Drawing.Size(121, 21);
            this.SignalingComboBox.TabIndex = 5;
            // 
            // SignalingLabel
            // 
            this.SignalingLabel.AutoSize = true;
            this.SignalingLabel.Location = new System.Drawing.Point(10, 75);
            this.SignalingLabel.Name = "SignalingLabel";
            this.SignalingLabel.Size = new System.Drawing.Size(50, 13);
            this.SignalingLabel.TabIndex = 4;
            this.SignalingLabel.Tag = "AL_STACK_LINE_SIGNALING";
            this.SignalingLabel.Text = "Signaling";
            // 
            // LineModelComboBox
            // 
            this.LineModelComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LineModelComboBox.FormattingEnabled = true;
            this.LineModelComboBox.Location = new System.Drawing.Point(176, 42);
            this.LineModelComboBox.Name = "LineModelComboBox";
            this.LineModelComboBox.Size = new System.Drawing.Size(121, 21);
            this.LineModelComboBox.TabIndex = 3;
            // 
            // LineImpedanceComboBox
            // 
            this.LineImpedanceComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LineImpedanceComboBox.FormattingEnabled = true;
            this.LineImpedanceComboBox.Location = new System.Drawing.Point(176, 17);
            this.LineImpedanceComboBox.Name = "LineImpedanceComboBox";
            this.LineImpedanceComboBox.Size = new System.Drawing.Size(121, 21);
            this.LineImpedanceComboBox.TabIndex = 2;
            // 
            // LineModelLabel
            // 
            this.LineModelLabel.AutoSize = true;
            this.LineModelLabel.Location = new System.Drawing.Point(10, 50);
            this.LineModelLabel.Name = "LineModelLabel";
            this.LineModelLabel.Size = new System.Drawing.Size(56, 13);
            this.LineModelLabel.TabIndex = 1;
            this.LineModelLabel.Tag = "AL_STACK_LINE_MODEL";
            this.LineModelLabel.Text = "LineModel";
            // 
            // LineImpedanceLabel
            // 
            this.LineImpedanceLabel.AutoSize = true;
            this.LineImpedanceLabel.Location = new System.Drawing.Point(10, 25);
            this.LineImpedanceLabel.Name = "LineImpedanceLabel";
            this.LineImpedanceLabel.Size = new System.Drawing.Size(80, 13);
            this.LineImpedanceLabel.TabIndex = 0;
            this.LineImpedanceLabel.Tag = "AL_STACK_LINE_IMPEDANCE";
            this.LineImpedanceLabel.Text = "LineImpedance";
            // 
            // OutParams
            // 
            this.OutParams.Controls.Add(this.FlashLenNumericUpDown);
            this.OutParams.Controls.Add(this.FlashLenLabel);
            this.OutParams.Controls.Add(this.DialToneCheckCheckBox);
            this.OutParams.Controls.Add(this.DialToneCheckLabel);
            this.OutParams.Controls.Add(this.DialToConnectNumericUpDown);
            this.OutParams.Controls.Add(this.DialToConnectToutLabel);
            this.OutParams.Controls.Add(this.DialToneToutNumericUpDown);
            this.OutParams.Controls.Add(this.DialToneToutLabel);
            this.OutParams.Controls.Add(this.CurrentToutNumericUpDown);
            this.OutParams.Controls.Add(this.DtmfEnableCheckBox);
            this.OutParams.Controls.Add(this.PulseEnableCheckBox);
            this.OutParams.Controls.Add(this.PulseEnableLabel);
            this.OutParams.Controls.Add(this.CurrentToutLabel);
            this.OutParams.Controls.Add(this.DtmfEnableLabel);
            this.OutParams.Location = new System.Drawing.Point(6, 211);
            this.OutParams.Name = "OutParams";
            this.OutParams.Size = new System.Drawing.Size(324, 205);
            this.OutParams.TabIndex = 13;
            this.OutParams.TabStop = false;
            this.OutParams.Tag = "ASL_STACK_OUT_BOX";
            this.OutParams.Text = "OutBox";
            // 
            // FlashLenNumericUpDown
            // 
            this.FlashLenNumericUpDown.Location = new System.Drawing.Point(176, 168);
            this.FlashLenNumericUpDown.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.FlashLenNumericUpDown.Name = "FlashLenNumericUpDown";
            this.FlashLenNumericUpDown.Size = new System.Drawing.Size(121, 20);
            this.FlashLenNumericUpDown.TabIndex = 17;
            this.FlashLenNumericUpDown.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // FlashLenLabel
            // 
            this.FlashLenLabel.AutoSize = true;
            this.FlashLenLabel.Location = new System.Drawing.Point(10, 175);
            this.FlashLenLabel.Name = "FlashLenLabel";
            this.FlashLenLabel.Size = new System.Drawing.Size(50, 13);
            this.FlashLenLabel.TabIndex = 16;
            this.FlashLenLabel.Tag = "AL_STACK_DIAL_FLASH_LEN";
            this.FlashLenLabel.Text = "FlashLen";
            // 
            // DialToneCheckCheckBox
            // 
            this.DialToneCheckCheckBox.AutoSize = true;
            this.DialToneCheckCheckBox.Location = new System.Drawing.Point(176, 99);
            this.DialToneCheckCheckBox.Name = "DialToneCheckCheckBox";
            this.DialToneCheckCheckBox.Size = new System.Drawing.Size(15, 14);
            this.DialToneCheckCheckBox.TabIndex = 15;
            this.DialToneCheckCheckBox.UseVisualStyleBackColor = true;
            // 
            // DialToneCheckLabel
            // 
            this.DialToneCheckLabel.AutoSize = true;
            this.DialToneCheckLabel.Location = new System.Drawing.Point(10, 100);
            this.DialToneCheckLabel.Name = "DialToneCheckLabel";
            this.DialToneCheckLabel.Size = new System.Drawing.Size(81, 13);
            this.DialToneCheckLabel.TabIndex = 14;
            this.DialToneCheckLabel.Tag = "ASL_STACK_OUT_DIAL_TONE_CHECK";
            this.DialToneCheckLabel.Text = "DialToneCheck";
            // 
            // DialToConnectNumericUpDown
            // 
            this.DialToConnectNumericUpDown.Location = new System.Drawing.Point(176, 67);
            this.DialToConnectNumericUpDown.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.DialToConnectNumericUpDown.Name = "DialToConnectNumericUpDown";
            this.DialToConnectNumericUpDown.Size = new System.Drawing.Size(121, 20);
            this.DialToConnectNumericUpDown.TabIndex = 13;
            // 
            // DialToConnectToutLabel
            // 
            this.DialToConnectToutLabel.AutoSize = true;
            this.DialToConnectToutLabel.Location = new System.Drawing.Point(10, 75);
            this.DialToConnectToutLabel.Name = "DialToConnectToutLabel";
            this.DialToConnectToutLabel.Size = new System.Drawing.Size(100, 13);
            this.DialToConnectToutLabel.TabIndex = 12;
            this.DialToConnectToutLabel.Tag = "ASL_STACK_OUT_DIALTOCONNECT_TOUT";
            this.DialToConnectToutLabel.Text = "DialToConnectTout";
            // 
            // DialToneToutNumericUpDown
            // 
            this.DialToneToutNumericUpDown.Location = new System.Drawing.Point(176, 42);
            this.DialToneToutNumericUpDown.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.DialToneToutNumericUpDown.Name = "DialToneToutNumericUpDown";
            this.DialToneToutNumericUpDown.Size = new System.Drawing.Size(121, 20);
            this.DialToneToutNumericUpDown.TabIndex = 11;
            // 
            // DialToneToutLabel
            // 
            this.DialToneToutLabel.AutoSize = true;
            this.DialToneToutLabel.Location = new System.Drawing.Point(10, 50);
            this.DialToneToutLabel.Name = "DialToneToutLabel";
            this.DialToneToutLabel.Size = new System.Drawing.Size(72, 13);
            this.DialToneToutLabel.TabIndex = 10;
            this.DialToneToutLabel.Tag = "ASL_STACK_OUT_DIALTONE_TOUT";
            this.DialToneToutLabel.Text = "DialToneTout";
            // 
            // CurrentToutNumericUpDown
            // 
            this.CurrentToutNumericUpDown.Location = new System.Drawing.Point(176, 17);
            this.CurrentToutNumericUpDown.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.CurrentToutNumericUpDown.Name = "CurrentToutNumericUpDown";
            this.CurrentToutNumericUpDown.Size = new System.Drawing.Size(121, 20);
            this.CurrentToutNumericUpDown.TabIndex = 5;
            // 
            // DtmfEnableCheckBox
            // 
            this.DtmfEnableCheckBox.AutoSize = true;
            this.DtmfEnableCheckBox.Location = new System.Drawing.Point(176, 124);
            this.DtmfEnableCheckBox.Name = "DtmfEnableCheckBox";
            this.DtmfEnableCheckBox.Size = new System.Drawing.Size(15, 14);
            this.DtmfEnableCheckBox.TabIndex = 6;
            this.DtmfEnableCheckBox.UseVisualStyleBackColor = true;
            // 
            // PulseEnableCheckBox
            // 
            this.PulseEnableCheckBox.AutoSize = true;
            this.PulseEnableCheckBox.Location = new System.Drawing.Point(176, 149);
            this.PulseEnableCheckBox.Name = "PulseEnableCheckBox";
            this.PulseEnableCheckBox.Size = new System.Drawing.Size(15, 14);
            this.PulseEnableCheckBox.TabIndex = 8;
            this.PulseEnableCheckBox.UseVisualStyleBackColor = true;
            // 
            // PulseEnableLabel
            // 
            this.PulseEnableLabel.AutoSize = true;
            this.PulseEnableLabel.Location = new System.Drawing.Point(10, 150);
            this.PulseEnableLabel.Name = "PulseEnableLabel";
            this.PulseEnableLabel.Size = new System.Drawing.Size(66, 13);
            this.PulseEnableLabel.TabIndex = 9;
            this.PulseEnableLabel.Tag = "AL_STACK_DIAL_PULSE_ENABLE";
            this.PulseEnableLabel.Text = "PulseEnable";
            // 
            // CurrentToutLabel
            // 
            this.CurrentToutLabel.AutoSize = true;
            this.CurrentToutLabel.Location = new System.Drawing.Point(10, 25);
            this.CurrentToutLabel.Name = "CurrentToutLabel";
            this.CurrentToutLabel.Size = new System.Drawing.Size(63, 13);
            this.CurrentToutLabel.TabIndex = 4;
            this.CurrentToutLabel.Tag = "ASL_STACK_OUT_CURRENT_TOUT";
            this.CurrentToutLabel.Text = "CurrentTout";
            // 
            // DtmfEnableLabel
            // 
            this.DtmfEnableLabel.AutoSize = true;
            this.DtmfEnableLabel.Location = new System.Drawing.Point(10, 125);
            this.DtmfEnableLabel.Name = "DtmfEnableLabel";
            this.DtmfEnableLabel.Size = new System.Drawing.Size(62, 13);
            this.DtmfEnableLabel.TabIndex = 7;
            this.DtmfEnableLabel.Tag = "AL_STACK_DIAL_DTMF_ENABLE";
            this.DtmfEnableLabel.Text = "DtmfEnable";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 175);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(122, 13);
            this.label1.TabIndex = 12;
            this.label1.Tag = "AL_STACK_LINE_CONGESTION_TONE_CHECK";
            this.label1.Text = "Congestion Tone Check";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(176, 175);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(15, 14);
            this.checkBox1.TabIndex = 18;
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // AslBasic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.LineDescGroupBox);
            this.Controls.Add(this.OutParams);
            this.Name = "AslBasic";
            this.Size = new System.Drawing.Size(685, 474);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RejectTimeoutNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PolarityTimeoutNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RingTresholdNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClipTimeoutNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RingPatternNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RingDeglitchNumericUpDown)).EndInit();
            this.LineDescGroupBox.ResumeLayout(false);
            this.LineDescGroupBox.PerformLayout();
            this.OutParams.ResumeLayout(false);
            this.OutParams.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FlashLenNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DialToConnectNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DialToneToutNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentToutNumericUpDown)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
