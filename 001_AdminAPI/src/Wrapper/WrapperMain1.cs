/*
 * Opens and manages the connecting dialog around WrapperMain's link to the PBX. StartCommunication
 * builds start parameters from the chosen connection, fills the dialog labels and opens it
 * modally. Cancelling the dialog, the 'try again' button, the reconnect countdown, database errors
 * and failed authentication all update that dialog and stop or restart communication. Connect and
 * Disconnect move between Offline and OfflineConnected.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Wrapper {
public static partial class WrapperMain {

  /// <summary>
  ///  Begin connection - either offline editing or direct communication
  /// </summary>
  private static void ShowConnecting() {
    // The dialog is modal and can be requested again from nested timer ticks, so a second request
    // while it is open does nothing.
    if (m_Connecting.Visible) return;
    m_Connecting.OnTryAgain = TryAgain;
    DialogResult r = m_Connecting.ShowDialog(m_MainForm);
    // Cancel in Offline mode only drops the link and keeps the offline data; in any other mode the
    // selection is cleared and the application returns to login.
    if (r == DialogResult.Cancel) {
      if (m_Mode == DbMode.Offline) { 
        m_TryAgainTimer.Enabled = false;
        StopCommunication();
        DbMain.Disconnect();
      } else { // communication was cancelled
        m_ActPbx = null; m_ActCon = null;
        SetMode(DbMode.Login);
      }
    }
    // However the dialog was closed, an unfinished stored transaction still pending ends the
    // session.
    if (DbMain.m_StoredTransaction != -1) { // stops communication
      m_ActPbx = null; m_ActCon = null;
      StopCommunication();
      SetMode(DbMode.Login);
    }
  }

  private static void TryAgain() {
    StopCommunication();
    StartCommunication(false);
  }

  /// <summary>
  ///  Activate communication
  /// </summary>
  public static void StartCommunication(bool init) {
    // Does nothing unless a connection is chosen.
    if (m_ActCon == null) return;
    StartParam par = new StartParam();
    par.Device = GetDevice(m_ActCon.m_Device);
    par.Address = m_ActCon.m_Address;
    par.Port = m_ActCon.m_Port;
    // Without the trace part no trace is requested. New asks only for records from the end onward;
    // Whole asks for all of them.
    if ((m_Components & (int) EComponent.Trace) != 0)
      switch (m_ActCon.m_Trace) {
      case PbxTrace.Never:
        par.WantTrace = false; break;
      case PbxTrace.New:
        par.WantTrace = true; par.TraceFromEnd = true; break;
      case PbxTrace.Whole:
        par.WantTrace = true; par.TraceFromEnd = false; break;
      }
    else par.WantTrace = false;
    // Retrying is handled here by m_TryAgainTimer, not by the external layer.
    par.TryAgain = false;
    WrapperExternal.StartCommunication(par);
    m_Connecting.label1.Text = string.Format(
      CommonUtils.National.GetText("WRAPPER_CONNECTING_TO"), GetActConnName());
    switch (par.Device.Type) {
    case EDeviceType.Modem:
      m_Connecting.conTypeLabel.Text = string.Format(
        CommonUtils.National.GetText("WRAPPER_CON_MODEM"), 
          m_ActCon.m_Device, m_ActCon.m_Address);
      break;
    case EDeviceType.Tcp:
      m_Connecting.conTypeLabel.Text = string.Format(
        CommonUtils.National.GetText("WRAPPER_CON_TCP"), 
          m_ActCon.m_Address, m_ActCon.m_Port);
      break;
    case EDeviceType.Uart:
    case EDeviceType.Usb:
      m_Connecting.conTypeLabel.Text = string.Format(
        CommonUtils.National.GetText("WRAPPER_CON_DEV"), 
          m_ActCon.m_Device);
      break;
    }
    // A first start clears the log and resets the labels; a retry keeps the log so earlier
    // attempts stay visible.
    if (init) {
      m_Connecting.listBox1.Items.Clear();
      m_Connecting.oponentLabel.Text = 
                    CommonUtils.National.GetText("WRAPPER_VERSION_NONE");
      m_Connecting.oponentLabel.Tag = "WRAPPER_VERSION_NONE";
      m_Connecting.lastErrorLabel.Text = 
                    CommonUtils.National.GetText("WRAPPER_STATUS_OK");
      m_Connecting.lastErrorLabel.Tag = "WRAPPER_STATUS_OK";
      m_Connecting.lastErrorLabel.ForeColor = m_Connecting.oponentLabel.ForeColor;
    }
    m_Connecting.nextTrylabel.Text = 
                    CommonUtils.National.GetText("WRAPPER_PROCEEDING");
    m_Connecting.nextTrylabel.Tag = "WRAPPER_PROCEEDING";
    m_Connecting.buttonTryAgain.Enabled = false;
    AddStatus("WRAPPER_CONNECTING");
    // The countdown stops before the modal dialog opens, because a new attempt is starting.
    m_TryAgainTimer.Enabled = false;
    ShowConnecting();
  } // StartCommunication

  /// <summary>
  ///  write a new message to connecting dialog status
  /// </summary>
  internal static void AddStatus(string str, params object[] pars) {
    string locstr;
    try {
      // If formatting with the arguments fails, the text is formatted again without them.
      locstr = string.Format(CommonUtils.National.GetText(str), pars);
    } catch { locstr = string.Format(CommonUtils.National.GetText(str)); }
    AddStatusString(locstr);
  }

  internal static void AddStatusString(string str) {
    if (m_Connecting.listBox1.Items.Count > 15) 
      m_Connecting.listBox1.Items.RemoveAt(0);
    m_Connecting.listBox1.Items.Add(str);
  }

  private static void m_TryAgainTimer_Tick(Object sender, EventArgs e) {
    long subs = -1;
    if (m_ActCon != null) {
      // DateTime ticks are 100 ns, so dividing by 1,000,000 gives tenths of a second; the timeout
      // in seconds is converted to tenths too. Example: timeout 30 s, 12.5 s passed gives 300 -
      // 125 = 175.
      subs = (DateTime.Now.Ticks - m_TryAgainStart) / 1000000;
      subs = m_ActCon.m_TryAgainTimeout * 10 - subs;
    }
    if (subs <= 0) { // time to reconnect
      m_TryAgainTimer.Enabled = false;
      StartCommunication(false);
    } else {
      int cnt = m_Connecting.listBox1.Items.Count;
      if (cnt > 0) {
        // Splits tenths into h:mm:ss.t; 175 tenths show as 0:00:17.5. The label changes only when
        // the log has entries.
        long hours = subs / 36000; subs = subs % 36000;
        long minutes = subs / 600; subs = subs % 600;
        long seconds = subs / 10; subs = subs % 10;
        m_Connecting.nextTrylabel.Text = 
          string.Format("{0}:{1:D2}:{2:D2}.{3}", hours, minutes, seconds, subs);
        m_Connecting.nextTrylabel.Tag = null;
      }
    }
  } // m_TryAgainTimer_Tick

  public static void RightsChanged() {
    // Saving is enabled only when the rights contain the UserUpdate bit.
    DbMain.m_SaveEnabled = (WrapperExternal.m_Rights & 
                                    (int) EDataRight.UserUpdate) != 0;
    InfoEventDelegate(WrapperInfoEvent.RightsChanged,
                            WrapperExternal.m_Rights);
    if (m_DbViewer != null) m_DbViewer.RightsChanged();
  } // RightsChanged

  // switch from Offline to OfflineConnected
  public static void Connect() {
    if (m_Mode != DbMode.Offline) return;
    // The offline data must be stored and saved first; if that fails, the mode stays Offline.
    if (!DbMain.StoreAndSave()) return;
    StartCommunication(true);
  }

  // switch from OfflineConnected to Offline
  public static void Disconnect() {
    if (m_Mode != DbMode.OfflineConnected) return;
    // The link is dropped only if DbMain reports the data as saved.
    if (DbMain.CheckSaved()) {
      StopCommunication();
      DbMain.Disconnect();
    }
  } 

  /// <summary>
  ///   called from DbMain due to database error
  /// </summary>
  internal static void FatalDbError(string err) {
    if (err != null)
      AddStatusString(err);
    m_Connecting.lastErrorLabel.Text = CommonUtils.National.GetText("WRAPPER_FATAL_ERROR");
    m_Connecting.lastErrorLabel.Tag = "WRAPPER_FATAL_ERROR";
    m_Connecting.lastErrorLabel.ForeColor = Color.Red;
    m_Connecting.nextTrylabel.Text = CommonUtils.National.GetText("WRAPPER_ENDED");
    m_Connecting.nextTrylabel.Tag = "WRAPPER_ENDED";
    m_Connecting.buttonTryAgain.Enabled = true;
    // The 'try again' button is enabled before communication stops, so the user can restart by
    // hand.
    StopCommunication();
  }

  /// <summary>
  ///   called from Connecting when cancelled
  /// </summary>
  internal static void CancelCommunication() {
    StopCommunication();
    AddStatus("WRAPPER_DISCONNECTED");
    m_Connecting.lastErrorLabel.Text = CommonUtils.National.GetText("WRAPPER_DISCONNECTED");
    m_Connecting.lastErrorLabel.Tag = "WRAPPER_DISCONNECTED";
    m_Connecting.lastErrorLabel.ForeColor = m_Connecting.oponentLabel.ForeColor;
    m_Connecting.nextTrylabel.Text = CommonUtils.National.GetText("WRAPPER_DISCONNECTED");
    m_Connecting.nextTrylabel.Tag = "WRAPPER_DISCONNECTED";
    m_Connecting.buttonTryAgain.Enabled = true;
    // A user cancel also stops any pending automatic reconnect.
    m_TryAgainTimer.Enabled = false;
  }

  /// <summary>
  ///   called when it is not possible to authenticate
  /// </summary>
  internal static void NotAuthenticated() {
    // Unlike CancelCommunication, this leaves any reconnect countdown as it is.
    StopCommunication();
    m_Connecting.buttonTryAgain.Enabled = true;
    m_Connecting.nextTrylabel.Text = CommonUtils.National.GetText("WRAPPER_ENDED");
    AddStatus("WRAPPER_ENDED");
  }

} // class Wrapper
} // namespace Wrapper
