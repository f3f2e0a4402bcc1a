/*
 * Lets the user edit the routing analyzer's filter preferences: five filters, each with an enable
 * check box and a value text box, plus an Only/Linked choice for CR. LoadSettings binds m_Rt to
 * m_TraceAnalyzer, copies the preferences into the controls, then runs each CheckedChanged handler
 * to match the Enabled states. After that, the event handlers write each edit back into
 * m_Rt.m_Preferences and call SaveSettings. Toggling any filter check box clears all the other
 * filter check boxes, so a user toggle leaves at most that one filter active.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace Wrapper
{
   public partial class RoutingSettings : TraceAnalyzerControl
   {
      /// <summary>
      /// Assigned only in LoadSettings, so every handler that uses it depends on LoadSettings
      /// having run first.
      /// </summary>
      private RoutingAnalyzer m_Rt;

      public RoutingSettings()
      {
         InitializeComponent();
      }

      private void checkBox1_MouseClick(object sender, MouseEventArgs e)
      {
         
      }

      public override void LoadSettings()
      {
         m_Rt = (RoutingAnalyzer)m_TraceAnalyzer;

         cb_Cr.Checked = m_Rt.m_Preferences.m_CrActive;
         rb_CrOnly.Checked = m_Rt.m_Preferences.m_CrOnly;
         rb_CrLinked.Checked = !m_Rt.m_Preferences.m_CrOnly;
         cb_VirtAddr.Checked = m_Rt.m_Preferences.m_VirtAddrActive;
         cb_Port.Checked = m_Rt.m_Preferences.m_PortActive;
         cb_User.Checked = m_Rt.m_Preferences.m_UserActive;
         cb_Station.Checked = m_Rt.m_Preferences.m_StationActive;

         e_Cr.Text = TraceAnalyzerUtils.PrintNum(m_Rt.m_Preferences.m_Cr);
         e_VirtAddr.Text = TraceAnalyzerUtils.PrintNum(m_Rt.m_Preferences.m_VirtAddr);
         e_Port.Text = TraceAnalyzerUtils.PrintNum(m_Rt.m_Preferences.m_Port);
         e_User.Text = TraceAnalyzerUtils.PrintNum(m_Rt.m_Preferences.m_User);
         e_Station.Text = TraceAnalyzerUtils.PrintNum(m_Rt.m_Preferences.m_Station);

         // The handlers are called directly with null arguments; they ignore sender and e and only
         // read the check boxes, which matches each field's Enabled state to the loaded flags.
         cb_Cr_CheckedChanged(null, null);
         cb_VirtAddr_CheckedChanged(null, null);
         cb_Port_CheckedChanged(null, null);
         cb_User_CheckedChanged(null, null);
         cb_Station_CheckedChanged(null, null);
      }

      private void cb_Cr_CheckedChanged(object sender, EventArgs e)
      {
         // Enabling and disabling happens before the m_LoadingSettings guard, so it also runs
         // while settings are being loaded or while SetCheckBoxes is changing boxes.
         l_Cr.Enabled = cb_Cr.Checked;
         e_Cr.Enabled = cb_Cr.Checked;
         rb_CrLinked.Enabled = cb_Cr.Checked;
         rb_CrOnly.Enabled = cb_Cr.Checked;

         if(m_LoadingSettings)
            return;

         // Passing false clears every other filter box, so only CR can stay active after this
         // toggle.
         SetCheckBoxes(false, CheckBoxes.Cr);
         SaveCheckBoxes();
      }
        
      private void e_Cr_TextChanged(object sender, EventArgs e)
      {
         if(m_LoadingSettings)
            return;

         RoutingAnalyzer al = (RoutingAnalyzer)m_TraceAnalyzer;

         // For empty text, -1 is stored first. Int32.Parse then throws on the empty string, the
         // catch swallows it, and SaveSettings is skipped.
         if(e_Cr.Text.Length == 0)
            al.m_Preferences.m_Cr = -1;

         try
         {
            // In ForceHex mode "1A" parses to 26. In the other mode "1A" throws, so the previous
            // value stays and nothing is saved.
            if(TraceExternal.m_NumFormat == TraceExternalNumFormat.ForceHex)
               al.m_Preferences.m_Cr = Int32.Parse(e_Cr.Text, System.Globalization.NumberStyles.AllowHexSpecifier);
            else
               al.m_Preferences.m_Cr = Int32.Parse(e_Cr.Text);

            m_Rt.SaveSettings();
         }

         catch
         {
         }

      }

      /// <summary>
      /// This uses MouseClick rather than CheckedChanged, so only user clicks change m_CrOnly. The
      /// programmatic assignments in LoadSettings do not.
      /// </summary>
      private void rb_CrOnly_MouseClick(object sender, MouseEventArgs e)
      {
         m_Rt.m_Preferences.m_CrOnly = rb_CrOnly.Checked;
         m_Rt.SaveSettings();
      }

      private void rb_CrLinked_MouseClick(object sender, MouseEventArgs e)
      {
         m_Rt.m_Preferences.m_CrOnly = !rb_CrLinked.Checked;
         m_Rt.SaveSettings();
      }

      private void cb_Port_CheckedChanged(object sender, EventArgs e)
      {
         e_Port.Enabled = cb_Port.Checked;
         lb_Port.Enabled = cb_Port.Checked;

         if(m_LoadingSettings)
            return;

         SetCheckBoxes(false, CheckBoxes.Port);
         SaveCheckBoxes();
      }

      private void cb_User_CheckedChanged(object sender, EventArgs e)
      {
         e_User.Enabled = cb_User.Checked;
         lb_User.Enabled = cb_User.Checked;

         if(m_LoadingSettings)
            return;

         SetCheckBoxes(false, CheckBoxes.User);
         SaveCheckBoxes();
      }

      private void cb_Station_CheckedChanged(object sender, EventArgs e)
      {
         e_Station.Enabled = cb_Station.Checked;
         lb_Station.Enabled = cb_Station.Checked;

         if(m_LoadingSettings)
            return;

         SetCheckBoxes(false, CheckBoxes.Station);
         SaveCheckBoxes();
      }

      private void cb_VirtAddr_CheckedChanged(object sender, EventArgs e)
      {
         e_VirtAddr.Enabled = cb_VirtAddr.Checked;
         lb_VirtAddr.Enabled = cb_VirtAddr.Checked;

         if(m_LoadingSettings)
            return;

         SetCheckBoxes(false, CheckBoxes.VirtAddr);
         SaveCheckBoxes();
      }

      private void e_VirtAddr_TextChanged(object sender, EventArgs e)
      {
         if(m_LoadingSettings)
            return;

         // Unlike CR, the text goes through TraceAnalyzerUtils.GetNum, and the result is saved on
         // every keystroke.
         m_Rt.m_Preferences.m_VirtAddr = TraceAnalyzerUtils.GetNum(e_VirtAddr.Text);
         m_Rt.SaveSettings();
      }

      private void e_Port_TextChanged(object sender, EventArgs e)
      {
         if(m_LoadingSettings)
            return;

         m_Rt.m_Preferences.m_Port = TraceAnalyzerUtils.GetNum(e_Port.Text);
         m_Rt.SaveSettings();
      }

      private void e_User_TextChanged(object sender, EventArgs e)
      {
         if(m_LoadingSettings)
            return;

         m_Rt.m_Preferences.m_User = TraceAnalyzerUtils.GetNum(e_User.Text);
         m_Rt.SaveSettings();
      }

      private void e_Station_TextChanged(object sender, EventArgs e)
      {
         if(m_LoadingSettings)
            return;

         m_Rt.m_Preferences.m_Station = TraceAnalyzerUtils.GetNum(e_Station.Text);
         m_Rt.SaveSettings();
      }


      enum CheckBoxes
      {
         Cr,
         VirtAddr,
         Port,
         Station,
         User,
      };

      /// <summary>
      /// Sets every filter box except the given one to b. m_LoadingSettings is held true during
      /// this, so the CheckedChanged events raised here only update Enabled states and do not call
      /// back into SetCheckBoxes.
      /// </summary>
      private void SetCheckBoxes(bool b, CheckBoxes box)
      {
         m_LoadingSettings = true;

         if (box != CheckBoxes.Cr) cb_Cr.Checked = b;
         if (box != CheckBoxes.Port) cb_Port.Checked = b;
         if (box != CheckBoxes.Station) cb_Station.Checked = b;
         if (box != CheckBoxes.VirtAddr) cb_VirtAddr.Checked = b;
         if (box != CheckBoxes.User) cb_User.Checked = b;

         SaveCheckBoxes();

         m_LoadingSettings = false;
      }

      /// <summary>
      /// Copies all five active flags from the check boxes into the preferences and then persists
      /// them in one SaveSettings call.
      /// </summary>
      private void SaveCheckBoxes()
      {
         m_Rt.m_Preferences.m_CrActive = cb_Cr.Checked;
         m_Rt.m_Preferences.m_PortActive = cb_Port.Checked;
         m_Rt.m_Preferences.m_VirtAddrActive = cb_VirtAddr.Checked;
         m_Rt.m_Preferences.m_StationActive = cb_Station.Checked;
         m_Rt.m_Preferences.m_UserActive = cb_User.Checked;
         m_Rt.SaveSettings();
      }

    }
}
