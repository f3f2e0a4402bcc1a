/*
 * Shows the CPU board serial number read-only. The constructor registers a needed NS_BOARD_DET
 * parameter with columns Type and Serial, filtered to Type='CPU'. SetData copies the Serial of the
 * first row into the text box.
 */
using System;
using System.Data;
using Wrapper;
using System.Windows.Forms;
using CommonUtils;

namespace BraviLor
{
    public class AssignCpuSerialNum : DbAssignCommon
    {
        Label m_Label;
        TextBox m_TextBox;

        public AssignCpuSerialNum(DbBasicView view, Label label, TextBox box)
            :base(view)
        {
            AddPar(view.AddNeededPar("NS_BOARD_DET", "", "Type,Serial", "Type='CPU'", ""), true,
                new DbAssignColumn("Type", typeof(String)),
                new DbAssignColumn("Serial", typeof(String)));
            m_Label = label;
            m_TextBox = box;
            m_Label.Tag = "NS_CPU_SERIAL_NUMBER_TEXT";
            m_Label.Text = National.GetText("NS_CPU_SERIAL_NUMBER_TEXT");
            m_TextBox.ReadOnly = true;
            // Starts disabled until SetData finds a row.
            this.SetEnabled(false);
        }

        public override void ClearData()
        {
            m_TextBox.Text = "";
        }

        public override void SetData(SetDataEvent e)
        {
            // Reads the parameter at index 0. Only the first row is shown, and with no rows the
            // text is cleared and the controls are disabled.
            DataView v = GetPar(0);
            if ((v != null) && (v.Count > 0))
            {
                this.m_TextBox.Text = v[0]["Serial"].ToString();
                SetEnabled(true);
            }
            else
            {
                SetEnabled(false);
                ClearData();
            }
        }

        public override void SetEnabled(bool value) 
        {
            m_Label.Enabled = value;
            m_TextBox.Enabled = value;
        }
    }
}
