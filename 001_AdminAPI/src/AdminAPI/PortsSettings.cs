/*
 * Edits the color used for each port type through a grid of color selectors, plus a checkbox that
 * turns port coloring off. Init copies the stored colors from Main.m_UserPref into the selectors.
 * The Default button and the checkbox change what the selectors show, and the Default button also
 * resets StackTypeDef.m_PortColors. SaveSettings writes the selector values back to both
 * Main.m_UserPref and StackTypeDef. The designer starts every selector at -1 with no dialog; the
 * shared color dialog is attached only in Init.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AdminAPI.CC.Common;

namespace AdminAPI
{
    public partial class PortsSettings : AdminSettings
    {
        public PortsSettings()
        {
            InitializeComponent();
        }

        public override void Init()
        {
            // Setting Checked here raises checkBox1_CheckedChanged whenever the value changes.
            // Because the stored colors are assigned after this line, a disabled page still shows
            // the saved colors rather than the black the handler writes.
            checkBox1.Checked = Main.m_UserPref.m_UsePortColors == false;

            colselPSBri.Color = Main.m_UserPref.m_PortColors.m_Bri;
            // Every selector is handed the same colorDialog1 instance rather than a dialog of its
            // own.
            colselPSBri.m_ColorDialog = this.colorDialog1;
            colselPSPri.Color = Main.m_UserPref.m_PortColors.m_Pri;
            colselPSPri.m_ColorDialog = this.colorDialog1;
            colselPSCornet.Color = Main.m_UserPref.m_PortColors.m_Cornet;
            colselPSCornet.m_ColorDialog = this.colorDialog1;
            colselPSAvl.Color = Main.m_UserPref.m_PortColors.m_Avl;
            colselPSAvl.m_ColorDialog = this.colorDialog1;
            colselPSAsl.Color = Main.m_UserPref.m_PortColors.m_Asl;
            colselPSAsl.m_ColorDialog = this.colorDialog1;
            colselPSAux.Color = Main.m_UserPref.m_PortColors.m_Aux;
            colselPSAux.m_ColorDialog = this.colorDialog1;
            colselPSGsm.Color = Main.m_UserPref.m_PortColors.m_Gsm;
            colselPSGsm.m_ColorDialog = this.colorDialog1;
            colselPSSIPProxy.Color = Main.m_UserPref.m_PortColors.m_SipProxy;
            colselPSSIPProxy.m_ColorDialog = this.colorDialog1;
            colselPSSIPGateway.Color = Main.m_UserPref.m_PortColors.m_SipGateway;
            colselPSSIPGateway.m_ColorDialog = this.colorDialog1;
            colselPSSmtp.Color = Main.m_UserPref.m_PortColors.m_Smtp;
            colselPSSmtp.m_ColorDialog = this.colorDialog1;
            colselPSSmtpd.Color = Main.m_UserPref.m_PortColors.m_Smtpd;
            colselPSSmtpd.m_ColorDialog = this.colorDialog1;
            colselPSSoft.Color = Main.m_UserPref.m_PortColors.m_Soft;
            colselPSSoft.m_ColorDialog = this.colorDialog1;
            colselPSSMPP.Color = Main.m_UserPref.m_PortColors.m_Smpp;
            colselPSSMPP.m_ColorDialog = this.colorDialog1;
        }

        private void button12_Click(object sender, EventArgs e)
        {
            // This resets the StackTypeDef.m_PortColors object itself, not just the selectors, so
            // its defaults are in effect before SaveSettings runs. Main.m_UserPref.m_PortColors is
            // not touched here.
            StackTypeDef.m_PortColors.SetToDefault();

            colselPSSIPGateway.Color = StackTypeDef.m_PortColors.m_SipGateway;
            colselPSSIPProxy.Color = StackTypeDef.m_PortColors.m_SipProxy;
            colselPSPri.Color = StackTypeDef.m_PortColors.m_Pri;
            colselPSBri.Color = StackTypeDef.m_PortColors.m_Bri;
            colselPSCornet.Color = StackTypeDef.m_PortColors.m_Cornet;
            colselPSAsl.Color = StackTypeDef.m_PortColors.m_Asl;
            colselPSAvl.Color = StackTypeDef.m_PortColors.m_Avl;
            colselPSGsm.Color = StackTypeDef.m_PortColors.m_Gsm;
            colselPSAux.Color = StackTypeDef.m_PortColors.m_Aux;
            colselPSSmtp.Color = StackTypeDef.m_PortColors.m_Smtp;
            colselPSSmtpd.Color = StackTypeDef.m_PortColors.m_Smtpd;
            colselPSSoft.Color = StackTypeDef.m_PortColors.m_Soft;
            colselPSSMPP.Color = StackTypeDef.m_PortColors.m_Smpp;

            // Refresh repaints the panel and its child selectors so the reset colors show at once.
            panel1.Refresh();
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box overwrites every selector with Color.Black.ToArgb(), which is
            // 0xFF000000 (-16777216 as an int). Unchecking does not bring the earlier colors back:
            // they stay black until Default is pressed or Init runs again.
            if (checkBox1.Checked == true)
            {
                colselPSSIPGateway.Color = Color.Black.ToArgb();
                colselPSSIPProxy.Color = Color.Black.ToArgb();
                colselPSPri.Color = Color.Black.ToArgb();
                colselPSBri.Color = Color.Black.ToArgb();
                colselPSCornet.Color = Color.Black.ToArgb();
                colselPSAsl.Color = Color.Black.ToArgb();
                colselPSAvl.Color = Color.Black.ToArgb();
                colselPSGsm.Color = Color.Black.ToArgb();
                colselPSAux.Color = Color.Black.ToArgb();
                colselPSSmtp.Color = Color.Black.ToArgb();
                colselPSSmtpd.Color = Color.Black.ToArgb();
                colselPSSoft.Color = Color.Black.ToArgb();
                colselPSSMPP.Color = Color.Black.ToArgb();
            }

            // The whole panel, including the Default button, stays disabled while coloring is off.
            panel1.Enabled = ! checkBox1.Checked;
        }

        public override void SaveSettings()
        {
            // The stored flag is the opposite of the checkbox, so checked means port colors are
            // not used.
            Main.m_UserPref.m_UsePortColors = checkBox1.Checked == false;

            // Each chained assignment stores the selector value in StackTypeDef.m_PortColors and
            // then the same value in Main.m_UserPref.m_PortColors, keeping the two in step. If the
            // box was checked while the page was open, these values are black.
            Main.m_UserPref.m_PortColors.m_Pri = StackTypeDef.m_PortColors.m_Pri = colselPSPri.Color;
            Main.m_UserPref.m_PortColors.m_Bri = StackTypeDef.m_PortColors.m_Bri = colselPSBri.Color;
            Main.m_UserPref.m_PortColors.m_Avl = StackTypeDef.m_PortColors.m_Avl = colselPSAvl.Color;
            Main.m_UserPref.m_PortColors.m_Asl = StackTypeDef.m_PortColors.m_Asl = colselPSAsl.Color;
            Main.m_UserPref.m_PortColors.m_Aux = StackTypeDef.m_PortColors.m_Aux = colselPSAux.Color;
            Main.m_UserPref.m_PortColors.m_Gsm = StackTypeDef.m_PortColors.m_Gsm = colselPSGsm.Color;
            Main.m_UserPref.m_PortColors.m_Cornet = StackTypeDef.m_PortColors.m_Cornet = colselPSCornet.Color;
            Main.m_UserPref.m_PortColors.m_SipProxy = StackTypeDef.m_PortColors.m_SipProxy = colselPSSIPProxy.Color;
            Main.m_UserPref.m_PortColors.m_SipGateway = StackTypeDef.m_PortColors.m_SipGateway = colselPSSIPGateway.Color;
            Main.m_UserPref.m_PortColors.m_Smtp = StackTypeDef.m_PortColors.m_Smtp = colselPSSmtp.Color;
            Main.m_UserPref.m_PortColors.m_Smtpd = StackTypeDef.m_PortColors.m_Smtpd = colselPSSmtpd.Color;
            Main.m_UserPref.m_PortColors.m_Soft = StackTypeDef.m_PortColors.m_Soft = colselPSSoft.Color;
            Main.m_UserPref.m_PortColors.m_Smpp = StackTypeDef.m_PortColors.m_Smpp = colselPSSMPP.Color;
        }
    }
}
