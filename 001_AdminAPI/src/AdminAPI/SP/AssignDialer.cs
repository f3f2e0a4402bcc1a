/*
 * Connects a softphone dialer control to two parameter tables: a list of ports, each with a
 * display size and key count, and a list mapping progress ids to names. SetData rebuilds the
 * progress lookup, creates or refreshes one Phone per port, and lays the phones out with Rearange.
 * It then starts a 100 ms timer that drives each phone's Update. The class also registers itself
 * as an application message filter, so keys pressed while the dialer's form has focus become
 * softphone key codes for one phone. SpExternal events are routed by port to the matching Phone,
 * and OnDispose removes the filter and logs out any phones that are still logged in.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using AdminAPI.SP;
using CommonUtils;
using Wrapper;
using System.Data;
using System.Security.Cryptography;

namespace AdminAPI.SP {
  public class AssignDialer : Wrapper.DbAssignCommon, IMessageFilter {
    const int WM_KEYDOWN = 0x0100;
    const int WM_KEYUP = 0x0101;
    bool ShiftDown;

    int m_Ports, m_Progress;
    Dictionary<int, Phone> m_Phones;
    Dictionary<int, string> m_ProgressDict;

    public SoftphoneDialer m_Dialer;
    Timer m_Timer;
    int m_TickCount;
    int m_MaxY, m_MaxKeys;

    /// <summary>
    /// A phone counts as active here when its keyboard has the hook off or audio on.
    /// </summary>
    public int ActivePhonesCount { get {
      int res = 0;
      foreach(KeyValuePair<int, Phone> o in m_Phones) {
        res += ((o.Value.m_KeyBoard.m_HookOff || o.Value.m_KeyBoard.m_Audio) ? 1 : 0);
      }
      return res;
    }}

    public AssignDialer(SoftphoneDialer dialer, int ports, int progress) : base(dialer) {
      // The value AddPar returns is kept and later handed to GetPar to read that table's rows.
      m_Ports = AddPar(ports, true,
        new DbAssignColumn("Port", typeof(decimal)),
        new DbAssignColumn("DisplaySizeX", typeof(decimal)),
        new DbAssignColumn("DisplaySizeY", typeof(decimal)),
        new DbAssignColumn("KeysCount", typeof(decimal)));
      m_Progress = AddPar(progress, true,
        new DbAssignColumn("Id", typeof(decimal)),
        new DbAssignColumn("Name", typeof(string)));
      m_Phones = new Dictionary<int, Phone>();
      m_Dialer = dialer;
      m_Timer = new Timer();
      m_Timer.Interval = 100;
      m_Timer.Tick += m_Timer_Tick;
      m_TickCount = 0;
      SpExternal.OnEvent = OnSpEvent;
      // The filter stays registered until OnDispose removes it.
      Application.AddMessageFilter(this);
      m_LedStart = 38;

      // Key indexes 0..7 map to even slots 0..14, and 8..14 map to odd slots in reverse (8 gives
      // 13, 14 gives 1); 15..99 map to themselves.
      m_KeyMap = new int[100];
      for(int i = 0; i < 100; i++) {
        if(i <= 7)
          m_KeyMap[i] = i * 2;
        else if(i <= 14)
          m_KeyMap[i] = (14 - i) * 2 + 1;
        else
          m_KeyMap[i] = i;
      }

      m_LedMap = new int[100];
      for(int i = 0; i < 100; i++)
        m_LedMap[i] = i;
      // Because m_KeyMap is a permutation of 0..99, this pass makes m_LedMap its exact inverse:
      // for example, m_KeyMap[8] = 13, so m_LedMap[13] = 8.
      for(int i = 0; i < 100; i++)
        m_LedMap[m_KeyMap[i]] = i;

      SetButtonText();
      ShiftDown = false;
    }

    public bool PreFilterMessage(ref Message m) {
      // Returning true swallows the key; returning false lets normal controls receive it.
      if(m.Msg == WM_KEYDOWN || m.Msg == WM_KEYUP) {
        Control ctrl = m_Dialer.Parent;
        // Walks up to the nearest Form and lets the key pass if that form lacks focus; if no Form
        // is found, the key is handled here.
        while(ctrl!=null) {
          if(ctrl is Form) {
            if(!ctrl.ContainsFocus)
              return false;
            break;
          }
          ctrl = ctrl.Parent;
        }
        int key = -1;
        // Top-row digits (48..57) and numpad digits (96..105) both map to softphone keys 3..12.
        // Unlisted keys keep -1 but are still consumed below.
        switch((int)m.WParam) {
          case 8: // Backspace
          case 27: key = 20; break; // ESC

          case 9: // TAB
            // Forward: the phone after the active one gets focus, wrapping to the first. With
            // Shift: the phone before it, and from the first phone HasLast lets later entries
            // overwrite next_active, ending on the last. With no active phone, the first phone is
            // chosen.
            if(m.Msg == WM_KEYUP) {
              Phone next_active = null, first = null;
              bool HasFirst = false, HasLast = false;
              // surandam sekanti varta
              Phone prev = null;
              foreach(KeyValuePair<int, Phone> o in m_Phones) {
                if(first == null) {
                  first = o.Value;
                  next_active = o.Value;
                }
                if(HasFirst) {
                  next_active = o.Value;
                  break;
                }
                if(HasLast) {
                  next_active = o.Value;
                }
                if(o.Value.IsActive()) {
                  if(ShiftDown) {
                    if(prev != null) {
                      next_active = prev;
                      break;
                    } else {
                      HasLast = true;
                    }
                  } else {
                    next_active = first;
                    HasFirst = true;
                  }
                }
                prev = o.Value;
              }
              if(next_active != null) {
                next_active.GotFocus(null, null);
              }
            }
            return true;

          case 16:  // SHIFT
            // Shift is only tracked for Shift+Tab and never sent to a phone.
            ShiftDown = (m.Msg == WM_KEYDOWN);
            return true;

          case 13: key = 17; break; // ENTER
          case 48: case 96: key = 3; break; // 0
          case 49: case 97: key = 4; break; // 1
          case 50: case 98: key = 5; break; // 2
          case 51: case 99: key = 6; break; // 3
          case 52: case 100: key = 7; break; // 4
          case 53: case 101: key = 8; break; // 5
          case 54: case 102: key = 9; break; // 6
          case 55: case 103: key = 10; break; // 7
          case 56: case 104: key = 11; break; // 8
          case 57: case 105: key = 12; break; // 9
          case 38: case 37: key = 15; break; // LEFT
          case 40: case 39: key = 16; break; // RIGHT
          case 106: key = 13; break; // *
          case 111: key = 14; break; // #
          // Key 1 is never sent as a key press; on release it toggles the hook of the chosen phone
          // instead.
          case 45: key = 1; break; // INS - atitinka KEIM

          default: break;
        }
        Phone active = null;
        // The first phone is the default target; a later phone replaces it only if IsActive
        // returns true for it. The first phone's own IsActive is not checked.
        foreach(KeyValuePair<int, Phone> o in m_Phones) {
          if(active == null)
            active = o.Value;
          else if(o.Value.IsActive()) {
            active = o.Value;
            break;
          }
        }
        if(active != null) {
          if(key == 1) {
            if(m.Msg == WM_KEYUP) {
              active.SwitchHook();
            }
          } else {
            // Both press and release are sent, with the flag true only on key down.
            SpExternal.KeyPress(active.m_PortId, key, m.Msg == WM_KEYDOWN);
          }
        }
        return true;
      }
      return false;
    }

    public int m_LedStart;
    public int[] m_KeyMap;
    public int[] m_LedMap;

    /// <summary>
    /// Example with m_LedStart 38: LED 51 gives offset 13, and m_LedMap[13] is index 8;
    /// Index2Led(8) returns m_KeyMap[8] + 38 = 51.
    /// </summary>
    public int Led2Index(int led_id) {
      if(led_id < m_LedStart)
        return -1;
      led_id -= m_LedStart;
      if(led_id >= 100)
        return -1;
      return m_LedMap[led_id];
    }
    public int Index2Led(int index) {
      if(index < 0 || index >= 100)
        return -1;
      return m_KeyMap[index] + m_LedStart;
    }

    void m_Timer_Tick(object sender, EventArgs e) {
      foreach(KeyValuePair<int, Phone> o in m_Phones) {
        o.Value.Update(m_TickCount);
      }
      m_TickCount++;
      // The counter cycles through 0..16, so at 100 ms per tick one cycle lasts 1.7 seconds.
      if(m_TickCount > 16) {
        m_TickCount = 0;
      }
    }

    public string GetProgress(int progress) {
      string res = "";
      // m_ProgressDict is created in SetData, so this needs SetData to have run first. Unknown ids
      // fall back to their number as text.
      if(!m_ProgressDict.TryGetValue(progress, out res)) {
        res = progress.ToString();
      }
      return res;
    }

		public override void SetData(SetDataEvent e) {
      DataView dt = GetPar(m_Progress);
      m_ProgressDict = new Dictionary<int, string>();
      foreach(DataRowView o in dt) {
        // Dictionary.Add throws if the progress table contains a duplicate Id.
        m_ProgressDict.Add((int)(decimal)o["Id"], o["Name"].ToString());
      }

      dt = GetPar(m_Ports);

      m_MaxY = 0;
      m_MaxKeys = 0;
      foreach(KeyValuePair<int, Phone> o in m_Phones) {
        // Ports missing from the new data are only marked not present; they stay in m_Phones and
        // stay in the layout.
        o.Value.m_Present = false;
      }
      foreach(DataRowView o in dt) {
        int id = (int)(decimal)o["Port"], disp_size_x = (int)(decimal)o["DisplaySizeX"], disp_size_y = (int)(decimal)o["DisplaySizeY"],
          keys_count = (int)(decimal)o["KeysCount"];
        // Clamps keys to 0..50, display width to 15..50 characters and height to 2..15 rows,
        // before the maxima used by Rearange are taken.
        if(keys_count > 50) keys_count = 50;
        if(keys_count < 0) keys_count = 0;
        if(disp_size_x > 50) disp_size_x = 50;
        if(disp_size_x < 15) disp_size_x = 15;
        if(disp_size_y > 15) disp_size_y = 15;
        if(disp_size_y <2) disp_size_y = 2;

        if(m_MaxY < disp_size_y)
          m_MaxY = disp_size_y;
        if(m_MaxKeys < keys_count)
          m_MaxKeys = keys_count;

        Phone phone;
        if(!m_Phones.TryGetValue(id, out phone)) {
          phone = new Phone(this, id);
          m_Phones.Add(id, phone);
        }
        phone.SetParams(disp_size_x, disp_size_y, keys_count);
        phone.m_Present = true;
      }
      Rearange();
      m_Timer.Start();
		}

    /// <summary>
    /// Width is the measured width of disp_size_x 'A' characters plus 5; height is disp_size_y
    /// label heights plus 5. For a panel, the width is raised to fit two buttons and the keyboard,
    /// then 10 is added.
    /// </summary>
    public Size GetDisplaySize(int disp_size_x, int disp_size_y, bool is_panel) {
      Graphics g = m_Dialer.CreateGraphics();
      StringBuilder sb = new StringBuilder();
      for(int i = 0; i < disp_size_x; i++)
        sb.Append("A");
      SizeF size = g.MeasureString(sb.ToString(), m_Dialer.label1.Font);
      Size new_size = new Size((int)size.Width + 5, m_Dialer.label1.Height * disp_size_y + 5);
      if(is_panel) {
        if(new_size.Width < m_Dialer.button2.Size.Width * 2 + 5)
          new_size.Width = m_Dialer.button2.Size.Width * 2 + 5;
        if(new_size.Width < m_Dialer.softphoneKeyboard1.Width)
          new_size.Width = m_Dialer.softphoneKeyboard1.Width;
        new_size.Width += 10;
      }
      return new_size;
    }

    public void Rearange() {
      m_Dialer.AutoScroll = false;
      m_Dialer.SuspendLayout();
      // Every phone gets the same height: the tallest display, 20 pixels, the keyboard (whose
      // height depends on the arrangement setting), and one button row per two keys.
      Size all_size = GetDisplaySize(24, m_MaxY, true);
      all_size.Height += 20;
      all_size.Height += m_Dialer.softphoneKeyboard1.GetHeight(AdminMain.m_UserPref.m_SpDialerFullArrangement);

      // This is m_MaxKeys divided by two, rounded up; for example, 7 keys gives 3 + 1 = 4 rows.
      int top_from_two = m_MaxKeys / 2 + (m_MaxKeys & 1);
      all_size.Height += (top_from_two * (m_Dialer.button2.Size.Height + 1));

      // rearange keys
      Point p = m_Dialer.label1.Location;
      int x = p.X;
      int y = p.Y;

      foreach(KeyValuePair<int, Phone> o in m_Phones) {
        Phone phone = o.Value;
        Size size = GetDisplaySize(phone.m_DispSizeX, m_MaxY, true);

        // Phones flow left to right and wrap to a new row when the next one would pass the
        // dialer's width. A phone at x 0 is never wrapped.
        if(x > 0) {
          if(x + size.Width > m_Dialer.Width) {
            x = m_Dialer.label1.Location.X;
            y += all_size.Height;
            phone.SetLocation(x, y, size.Width, all_size.Height);
          } else {
            phone.SetLocation(x, y, size.Width, all_size.Height);
          }
        } else {
          phone.SetLocation(x, y, size.Width, all_size.Height);
        }
        x += size.Width;
      }
      // button1 sits just below the last row of phones.
      m_Dialer.button1.Location = new Point(0, y + all_size.Height + 5);

      m_Dialer.ResumeLayout();
      m_Dialer.AutoScroll = true;
    }

    public void OnSpEvent() {
      Phone p;
      // Events for ports that have no Phone are ignored.
      if(!m_Phones.TryGetValue(SpExternal.m_Port, out p))
        return;
      p.OnEvent();
    }

    public void OnDispose() {
      Application.RemoveMessageFilter(this);
      foreach(KeyValuePair<int, Phone> o in m_Phones) {
        Phone p = o.Value;
        if(p.m_Logged) {
          Wrapper.SpExternal.Logout(p.m_PortId);
        }
        p.m_Logged = false;
      }
    }

    private void SetButtonText() {
      // The Tag keeps the text key of the caption now shown.
      if (AdminMain.m_UserPref.m_SpDialerFullArrangement) {
        m_Dialer.button1.Text = National.GetText("SOFTPHONE_112");   // Full dialer
        m_Dialer.button1.Tag = "SOFTPHONE_112";
      }
      else
      {
        m_Dialer.button1.Text = National.GetText("SOFTPHONE_113");   // Compact dialer
        m_Dialer.button1.Tag = "SOFTPHONE_113";
      }
    }

    public void SwitchAppearance()
    {
      // Flipping the preference changes the keyboard height used in Rearange, so the layout is
      // rebuilt right after.
      AdminMain.m_UserPref.m_SpDialerFullArrangement = !AdminMain.m_UserPref.m_SpDialerFullArrangement;
      SetButtonText();
      Rearange();
    }

  }
}
