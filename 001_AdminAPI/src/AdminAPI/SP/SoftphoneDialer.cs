/*
 * Builds a softphone dialer view and drives the phones shown in it. SoftphoneDialer registers the
 * CCT_SOFT_PORTS and SW_PROGRESS parameter requests in Init and passes them to an AssignDialer,
 * which shares the view and its hidden template controls with each Phone. A Phone draws one port
 * as a focusable button panel that holds a display of label lines, a SoftphoneKeyboard and two
 * columns of user keys with LED panels. SetParams logs the port in through SpExternal and sizes
 * the display and keys, and OnEvent applies the current event from SpExternal's static fields.
 * Update animates the LEDs and the ringer from a tick counter, so SetParams has to run before
 * Update or a focus entry, because both walk m_Keys.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Wrapper;

namespace AdminAPI.SP {
	// Main entry point for the Softphone Dialer
	// Checks the view configuration and instantiates the dialer.

	public class SoftphoneDialer : DbBasicView {
		/// <summary>
		/// Value returned by AddNeededPar for the CCT_SOFT_PORTS request, passed on to
		/// AssignDialer.
		/// </summary>
		private int m_Ports;
		private int m_Progress;
		private AssignDialer m_Dialer;
		private IContainer components;
		public Label label1;
		public Button button2;
		public SoftphoneKeyboard softphoneKeyboard1;
		public Button button1;

		public SoftphoneDialer() {
			InitializeComponent();
		}

		// Parameter_init():
		override public void Init() {
			// The third argument lists the columns read per port: Port, DisplaySizeX, DisplaySizeY
			// and KeysCount.
			m_Ports = AddNeededPar("CCT_SOFT_PORTS", "", "Port,DisplaySizeX,DisplaySizeY,KeysCount");
			m_Progress = AddNeededPar("SW_PROGRESS", "", "Id,Name");

			// For each Softphone keyboard, following <Port,DisplaySizeX,DisplaySizeY,KeysCount>, 
			// an object is created with the given layout.

			m_Dialer = new AssignDialer(this, m_Ports, m_Progress);
			AddAssign(m_Dialer);

			// The tree view belongs to the main form and outlives this view, so OnBeforeDispose
			// must remove this handler again, or the tree keeps calling into a disposed view.
			BeforeDispose += OnBeforeDispose;
			AdminMainForm.MainTreeView.BeforeSelect += MainTreeView_BeforeSelect;
		}
		
		
		/// <summary>
		/// Runs only while the TREE_DIALER view is not ejected and some phone is active. Ignore
		/// cancels the tree selection, so the user stays here. Yes lets it proceed. No ejects the
		/// active view and then lets it proceed. Any other dialog result also lets the selection go
		/// through.
		/// </summary>
		private void MainTreeView_BeforeSelect(object sender, TreeViewCancelEventArgs e) {
			// Ask the user before leaving the view while phones are active
			if (!AdminMainForm.IsViewEjected("TREE_DIALER") && m_Dialer.ActivePhonesCount > 0) {
				SoftphoneDialerExclamation TernarySelDialog = new SoftphoneDialerExclamation();
				DialogResult Selection = TernarySelDialog.ShowDialog();
				if (Selection == DialogResult.Ignore) {
					e.Cancel = true;
				} else if (Selection == DialogResult.Yes) {
					return;
				} else if (Selection == DialogResult.No) {		// Eject active view
					AdminMainForm.EjectActView();
				}
			}
		}
		
		
		// Before the Dialer is destroyed ...
		public void OnBeforeDispose() {
			// The dialer is released first, while the tree handler is still attached, and then the
			// handler is unhooked.
			m_Dialer.OnDispose();
			AdminMainForm.MainTreeView.BeforeSelect -= MainTreeView_BeforeSelect;
		}
		

		void button1_Click(object sender, EventArgs e) {
			m_Dialer.SwitchAppearance();
		}

		void SoftphoneDialer_Resize(object sender, EventArgs e) {
			// Resize can arrive before Init has created m_Dialer, so nothing is rearranged until
			// then.
			if (m_Dialer != null) {
				// Rearrange the phones to the new view size
				m_Dialer.Rearange();
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// label1, button2 and softphoneKeyboard1 start hidden. Phone copies label1's font and
		/// height for display lines, and button2's size and font for user keys, so changing them
		/// here changes every phone.
		/// </summary>
		private void InitializeComponent() {
			label1 = new Label();
			button2 = new Button();
			softphoneKeyboard1 = new SoftphoneKeyboard();
			button1 = new Button();
			SuspendLayout();
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Font = new Font("Courier New", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 238);
			label1.Location = new Point(0, 0);
			label1.Name = "label1";
			label1.Size = new Size(56, 16);
			label1.TabIndex = 3;
			label1.Text = "label1";
			label1.Visible = false;
			// 
			// button2
			// 
			button2.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 238);
			button2.Location = new Point(6, 17);
			button2.Name = "button2";
			button2.Size = new Size(99, 21);
			button2.TabIndex = 4;
			button2.Text = "button2";
			button2.TextAlign = ContentAlignment.MiddleLeft;
			button2.UseVisualStyleBackColor = true;
			button2.Visible = false;
			// 
			// softphoneKeyboard1
			// 
			softphoneKeyboard1.BorderStyle = BorderStyle.FixedSingle;
			softphoneKeyboard1.Location = new Point(6, 53);
			softphoneKeyboard1.Name = "softphoneKeyboard1";
			softphoneKeyboard1.Size = new Size(201, 198);
			softphoneKeyboard1.TabIndex = 5;
			softphoneKeyboard1.Visible = false;
			// 
			// button1
			// 
			button1.Location = new Point(111, 15);
			button1.Name = "button1";
			button1.Size = new Size(136, 23);
			button1.TabIndex = 6;
			button1.Text = "button1";
			button1.UseVisualStyleBackColor = true;
			button1.Click += button1_Click;
			// 
			// SoftphoneDialer
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScroll = false;
			Controls.Add(button1);
			Controls.Add(softphoneKeyboard1);
			Controls.Add(button2);
			Controls.Add(label1);
			Name = "SoftphoneDialer";
			Size = new Size(1060, 669);
			Resize += SoftphoneDialer_Resize;
			ResumeLayout(false);
			PerformLayout();
		}
	}

	/// <summary>
	/// One user key of a phone. m_Pattern is set from LED events and read by Phone.Update: 1 gives
	/// steady red, 2 a slow blink, 3 a fast blink, and any other value white.
	/// </summary>
	public class Key {
		public int m_Pattern;
		public Button m_Button;
		public Panel m_Led;

		public Key() {
		}
	}

	// An instance of "SoftphoneKeyboard" and the Display.
	public class Phone {
		private const int m_SelWidth = 13;
		public bool m_Present;
		public int m_PortId;
		private AssignDialer m_Parent;
		public bool m_Logged;
		public int m_DispSizeX;
		private Button m_Panel;
		public SoftphoneKeyboard m_KeyBoard;
		private Panel m_DisplayBox;
		private Label[] m_DispLines;
		private Key[] m_Keys;
		private bool m_Ringer;

		/// <summary>
		/// Only creates and parents the controls. Sizes and positions come later from SetLocation
		/// and SetParams. Focus events from the keyboard are sent on to m_Panel, so clicking
		/// anywhere inside a phone highlights the whole phone.
		/// </summary>
		public Phone(AssignDialer parent, int port_id) {
			m_Parent = parent;
			m_Logged = false;
			m_Ringer = false;
			m_PortId = port_id;

			m_Panel = new Button();
			m_Panel.Parent = m_Parent.m_Dialer;
			m_Panel.Enter += m_Panel_Enter;
			m_Panel.Leave += m_Panel_Leave;

			m_DisplayBox = new Panel();
			m_DisplayBox.Parent = m_Panel;
			m_DisplayBox.Location = new Point(5, 5);
			m_DisplayBox.BorderStyle = BorderStyle.Fixed3D;
			m_DisplayBox.BackColor = SystemColors.Window;
			m_DisplayBox.MouseClick += m_DisplayBox_MouseClick;

			m_KeyBoard = new SoftphoneKeyboard();
			m_KeyBoard.Parent = m_Panel;
			m_KeyBoard.SwitchAppearance(AdminMain.m_UserPref.m_SpDialerFullArrangement);
			m_KeyBoard.GotFocus += GotFocus;
			m_KeyBoard.OnMyGotFocus += GotFocus;
			m_KeyBoard.m_PortId = m_PortId;
			m_KeyBoard.m_Dialer = parent;
		}

		void m_DisplayBox_MouseClick(object sender, MouseEventArgs e) {
			m_Panel.Focus();
		}

		void m_Panel_Leave(object sender, EventArgs e) {
			m_Panel.BackColor = SystemColors.Control;
		}

		/// <summary>
		/// Child controls take the panel's BackColor unless they have their own, so the keyboard
		/// and keys are set to Control explicitly to stay light while the panel darkens.
		/// </summary>
		void m_Panel_Enter(object sender, EventArgs e) {
			m_Panel.BackColor = SystemColors.ControlDark;
			m_KeyBoard.BackColor = SystemColors.Control;
			foreach (Key @key in m_Keys) {
				@key.m_Button.BackColor = SystemColors.Control;
			}
		}

		// Return "true" if the dialer panel has focus
		public bool IsActive() {
			return m_Panel.Focused;
		}

		public void SwitchHook() {
			m_KeyBoard.SwitchHook();
		}

		public void GotFocus(object sender, EventArgs e) {
			m_Panel.Focus();
		}

		/// <summary>
		/// Centers the display and keyboard in the panel. For example, with size_x 300 and a
		/// display 200 wide, the display goes to x 50. With button2 99 wide, x_base is (300 - 203)
		/// / 2 = 48, and the second key column starts at 48 + 99 + 5 = 152.
		/// </summary>
		public void SetLocation(int x, int y, int size_x, int size_y) {
			m_Panel.Location = new Point(x, y);
			m_Panel.Size = new Size(size_x, size_y);
			m_DisplayBox.Location = new Point((size_x - m_DisplayBox.Width) / 2, 5);
			m_KeyBoard.SwitchAppearance(AdminMain.m_UserPref.m_SpDialerFullArrangement);
			m_KeyBoard.Location = new Point((m_Panel.Width - m_KeyBoard.Width) / 2, m_DisplayBox.Location.Y + m_DisplayBox.Size.Height + 5);
			// Reposition the user keys
			if (m_Keys == null) return;
			int x_base = ((m_Panel.Width - (m_Parent.m_Dialer.button2.Size.Width * 2 + 5)) / 2);
			int y_base = m_KeyBoard.Location.Y + 5 + m_KeyBoard.Size.Height;
			int X = x_base, Y = y_base;
			for (int i = 0; i < m_Keys.Length; i++) {
				// The first Length / 2 keys fill the left column. With 5 keys, indices 0 and 1 go
				// left and 2 to 4 go right, each column starting just below the keyboard.
				if (i == m_Keys.Length / 2) {
					X = m_Parent.m_Dialer.button2.Size.Width + x_base + 5;
					Y = m_KeyBoard.Location.Y + 5 + m_KeyBoard.Size.Height;
				}
				m_Keys[i].m_Button.Location = new Point(X, Y);
				Y += m_Parent.m_Dialer.button2.Size.Height + 1;
			}
		}

		/// <summary>
		/// Called with a port's display size and key count. It logs in when the port is not logged
		/// in or the display dimensions changed, logging out first if already logged in.
		/// </summary>
		public void SetParams(int disp_size_x, int disp_size_y, int keys_count) {
			m_DisplayBox.Size = m_Parent.GetDisplaySize(disp_size_x, disp_size_y, false);
			m_DisplayBox.Location = new Point((m_Panel.Width - m_DisplayBox.Width) / 2, 5);
			m_KeyBoard.Location = new Point((m_Panel.Width - m_KeyBoard.Width) / 2, m_DisplayBox.Location.Y + m_DisplayBox.Size.Height + 5);
			if (!m_Logged || m_DispLines == null || m_DispLines.Length != disp_size_y || m_DispSizeX != disp_size_x) {
				if (m_Logged) {
					SpExternal.Logout(m_PortId);
				}
				SpExternal.Login(m_PortId, disp_size_x, disp_size_y);
				m_Logged = true;
				m_Panel.Enabled = true;
			}
			m_DispSizeX = disp_size_x;
			// Re/allocate the display
			if (m_DispLines == null || m_DispLines.Length != disp_size_y) {
				Label[] disp_lines = new Label[disp_size_y];
				int y = 0;
				for (int i = 0; i < disp_size_y; i++) {
					if (m_DispLines != null && m_DispLines.Length > i) {
						disp_lines[i] = m_DispLines[i];
					} else {
						disp_lines[i] = new Label();
						disp_lines[i].Parent = m_DisplayBox;
						disp_lines[i].Font = m_Parent.m_Dialer.label1.Font;
						disp_lines[i].Location = new Point(0, y);
						disp_lines[i].AutoSize = true;
						disp_lines[i].MouseClick += m_DisplayBox_MouseClick;
						if (i == 0) {
							disp_lines[i].Text = "Initializing...";
						} else {
							disp_lines[i].Text = "";
						}
					}
					y += m_Parent.m_Dialer.label1.Size.Height;
				}
				// Hide left out lines
				if (m_DispLines != null) {
					for (int i = disp_size_y; i < m_DispLines.Length; i++) {
						m_DispLines[i].Parent = null;
					}
				}
				m_DispLines = disp_lines;
			}
			// Re/allocate the user keys
			if (m_Keys == null || m_Keys.Length != keys_count) {
				Key[] keys = new Key[keys_count];
				int x_base = ((m_Panel.Width - (m_Parent.m_Dialer.button2.Size.Width * 2 + 5)) / 2);
				int y_base = m_KeyBoard.Location.Y + 5 + m_KeyBoard.Size.Height;
				int x = x_base;
				int y = y_base;
				for (int i = 0; i < keys_count; i++) {
					if (i == keys_count / 2) {
						x = m_Parent.m_Dialer.button2.Size.Width + x_base + 5;
						y = m_KeyBoard.Location.Y + 5 + m_KeyBoard.Size.Height;
					}
					if (m_Keys != null && m_Keys.Length > i) {
						keys[i] = m_Keys[i];
						keys[i].m_Button.Location = new Point(x, y);
					} else {
						keys[i] = new Key();
						keys[i].m_Pattern = 0;
						keys[i].m_Button = new Button();
						keys[i].m_Button.Parent = m_Panel;
						keys[i].m_Button.Size = m_Parent.m_Dialer.button2.Size;
						keys[i].m_Button.Location = new Point(x, y);
						keys[i].m_Button.GotFocus += GotFocus;
						keys[i].m_Button.TextAlign = ContentAlignment.MiddleLeft;
						keys[i].m_Button.MouseDown += UserKeyMouseDown;
						keys[i].m_Button.MouseUp += UserKeyMouseUp;
						keys[i].m_Button.Tag = i;
						keys[i].m_Button.Font = m_Parent.m_Dialer.button2.Font;
						keys[i].m_Led = new Panel();
						keys[i].m_Led.Parent = keys[i].m_Button;
						keys[i].m_Led.BorderStyle = BorderStyle.FixedSingle;
						keys[i].m_Led.Size = new Size(m_Parent.m_Dialer.button2.Size.Height - 10, m_Parent.m_Dialer.button2.Size.Height - 10);
						keys[i].m_Led.BackColor = Color.White;
						keys[i].m_Led.Location = new Point(5, 5);
					}
					y += m_Parent.m_Dialer.button2.Size.Height + 1;
				}
				// Hide left out keys
				if (m_Keys != null) {
					for (int i = keys_count; i < m_Keys.Length; i++) {
						m_Keys[i].m_Button.Parent = null;
					}
				}
				m_Keys = keys;
			}
		}

		void UserKeyMouseDown(object sender, MouseEventArgs e) {
			UserKeyMouse(sender, e, true);
		}

		void UserKeyMouseUp(object sender, MouseEventArgs e) {
			UserKeyMouse(sender, e, false);
		}

		/// <summary>
		/// Reads the key index back from Tag, rejecting non-int or out-of-range tags. It then maps
		/// the index to an LED id through the parent before sending the press or release, and drops
		/// keys that have no mapping.
		/// </summary>
		void UserKeyMouse(object sender, MouseEventArgs e, bool down) {
			var but = sender as Button;
			if (but == null) return;
			if ((but.Tag as int? ?? -1) < 0) return;
			int index = (int)but.Tag;
			if (index < 0 || index >= m_Keys.Length) return;
			index = m_Parent.Index2Led(index);
			if (index < 0) return; 
			SpExternal.KeyPress(m_PortId, index, down);		// Send the key event
		}

		/// <summary>
		/// Acts on the event currently held in SpExternal's static fields, not on any arguments.
		/// </summary>
		public void OnEvent() {
			switch (SpExternal.m_Event) {
				default:
					break;
				case SpEvent.Display:
					if (m_DispLines == null) break;
					foreach (SpDisplay line in SpExternal.m_Lines) {
						// break leaves the whole loop, so lines after the first out-of-range one
						// are not applied.
						if (line.Line < 0 || line.Line >= m_DispLines.Length) break;
						m_DispLines[line.Line].Text = line.Text;
					}
					break;
				case SpEvent.RingStart:
					m_Ringer = true;
					m_KeyBoard.SetRinger(SpExternal.m_String, true);
					break;
				case SpEvent.RingStop:
					m_Ringer = false;
					m_KeyBoard.SetRinger(SpExternal.m_String, false);
					break;
				case SpEvent.Audio:
					m_KeyBoard.SetAudio(SpExternal.m_String);
					break;
				case SpEvent.Peer:
					// Expects exactly two entries: the first goes to the downstream side and the
					// second to the upstream side. An entry with empty text is left unchanged.
					if (SpExternal.m_Lines.Count != 2) break;
					if (SpExternal.m_Lines[0].Text != String.Empty) {
						m_KeyBoard.SetDownStream(SpExternal.m_Lines[0].Line, SpExternal.m_Lines[0].Text);
					}
					if (SpExternal.m_Lines[1].Text != String.Empty) {
						m_KeyBoard.SetUpStream(SpExternal.m_Lines[1].Line, SpExternal.m_Lines[1].Text);
					}
					break;
				case SpEvent.Chann:
					m_KeyBoard.SetChannel(SpExternal.m_String);
					break;
				case SpEvent.KeyLabelClearAll:
					if (m_Keys == null) break;
					foreach (Key @key in m_Keys) {
						@key.m_Button.Text = "";
					}
					break;
				case SpEvent.KeyLabel: {
						int index = m_Parent.Led2Index(SpExternal.m_LedId);
						if (index < 0 || index >= m_Keys.Length) break;
						// The leading spaces keep the label text clear of the LED panel at the
						// left edge of the button.
						m_Keys[index].m_Button.Text = "      " + SpExternal.m_String;
					}
					break;
				case SpEvent.Led: {
						int index = m_Parent.Led2Index(SpExternal.m_LedId);
						if (index < 0 || index >= m_Keys.Length) {
							// LED ids with no user key are ignored, except 25, whose pattern goes
							// to the keyboard's first pattern slot.
							switch (SpExternal.m_LedId) {
								case 25: m_KeyBoard.m_Patterns[0] = SpExternal.m_Pattern; break;
							}
							break;
						}
						m_Keys[index].m_Pattern = SpExternal.m_Pattern;
					}
					break;
				case SpEvent.Logout:
					// Clearing m_Logged makes the next SetParams log the port in again.
					m_Logged = false;
					if (m_Panel != null) m_Panel.Enabled = false;
					if (m_KeyBoard != null) m_KeyBoard.Logout();
					if (m_DispLines != null && m_DispLines.Length > 0) {
						foreach (Label line in m_DispLines) line.Text = "";
						m_DispLines[0].Text = "Disconnected...";
					}
					break;
				case SpEvent.RingOneShot:
					break;
			}
		}


		// Called periodically with the current tick
		public void Update(int tick) {
			// The blinking colors are written on every tick, while the steady colors are written
			// only when they differ, so unchanged controls are not repainted.
			m_KeyBoard.Update(tick);

			// Flicker LEDs
			for (int i = 0; i < m_Keys.Length; i++) {
				switch (m_Keys[i].m_Pattern) {
					default:
						if (m_Keys[i].m_Led.BackColor != Color.White) {
							m_Keys[i].m_Led.BackColor = Color.White;
						}
						break;
					case 1:
						if (m_Keys[i].m_Led.BackColor != Color.Red) {
							m_Keys[i].m_Led.BackColor = Color.Red;
						}
						break;
					case 2:
						// Toggle 1 / 8 tick
						if (((tick >> 3) & 1) == 1) {
							m_Keys[i].m_Led.BackColor = Color.White;
						} else {
							m_Keys[i].m_Led.BackColor = Color.Red;
						}
						break;
					case 3:
						// Toggle 1 / 2 tick
						if ((tick & 1) == 1) {
							m_Keys[i].m_Led.BackColor = Color.White;
						} else {
							m_Keys[i].m_Led.BackColor = Color.Red;
						}
						break;
				}
			}
			// Flicker Ringer
			if (m_Ringer) {
				// Bit 1 switches every two ticks: ticks 0 and 1 are pale red, and ticks 2 and 3
				// are the window color.
				if (((tick >> 1) & 1) == 1) {
					m_DisplayBox.BackColor = SystemColors.Window;
				} else {
					m_DisplayBox.BackColor = Color.PaleVioletRed;
				}
			} else {
				if (m_DisplayBox.BackColor != SystemColors.Window) {
					m_DisplayBox.BackColor = SystemColors.Window;
				}
			}
		}
	}
}
