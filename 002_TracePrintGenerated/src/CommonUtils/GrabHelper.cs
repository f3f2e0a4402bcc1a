/*
 * Turns registered controls into drag sources. A left press records a PreGrab, and moving the
 * pointer out of a small area around the press starts the grab and raises GrabStarted. Further
 * moves draw an XOR frame of the control's size on screen. Release erases the frame, looks for the
 * control under the drop point and raises GrabFinished with that receiver or null. The mouse
 * handlers share state through m_preGrab, m_grabContainer, m_grabbedControl and the last drawn
 * frame, and GrabAttribute(false) on a control's class or a base class keeps it from being
 * registered.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CommonUtils
{
	[AttributeUsage(AttributeTargets.Class)]
	public class GrabAttribute : Attribute
	{
		private bool m_isGrabable;

		public GrabAttribute(bool canBeGrabbed)
		{
			m_isGrabable = canBeGrabbed;
		}

		public bool IsGrabable
		{
			get { return m_isGrabable; }
		}
	}

	public class GrabHelper
	{
		#region Members

		private bool m_grabContainer;
		private bool m_checkRegisteredControlsOnly;
		private Control m_grabbedControl;
		private Color m_color;
		private FrameStyle m_style;
		private Size m_grabArea;
		private PreGrab m_preGrab;
		private bool m_previousReversibleFrame;
		private Rectangle m_previousReversibleRect;
		private LinkedList<Control> m_registeredControls;
		private Point mouseOffset;

		#endregion

		#region Events

		public event GrabEventHandler GrabFinished;

		public event GrabEventHandler GrabStarted;

		#endregion

		#region Ctor

		public GrabHelper()
		{
			m_grabContainer = false;
			m_grabbedControl = null;
			m_color = Color.Gray;
			m_style = FrameStyle.Thick;
			m_checkRegisteredControlsOnly = true;
			m_registeredControls = new LinkedList<Control>();
			m_preGrab = null;
			m_grabArea = new Size(10, 10);
		}

		public GrabHelper(bool dropOnRegisteredOnly, Color frameColor, FrameStyle frameStyle, params Control[] controlsToRegister)
		{
			m_grabContainer = false;
			m_grabbedControl = null;
			m_color = frameColor;
			m_style = frameStyle;
			m_checkRegisteredControlsOnly = dropOnRegisteredOnly;
			m_registeredControls = new LinkedList<Control>();
			m_preGrab = null;
			m_grabArea = new Size(10, 10);

			foreach (Control control in controlsToRegister)
			{
				RegisterGrabable(control);
			}
		}

		#endregion

		#region Properties

		public bool DropOnRegistredOnly
		{
			get { return m_checkRegisteredControlsOnly; }
			set { m_checkRegisteredControlsOnly = value; }
		}

		public Color Color
		{
			get { return m_color; }
			set { m_color = value; }
		}

		public FrameStyle GrabFrameStyle
		{
			get { return m_style; }
			set { m_style = value; }
		}

		public Size GrabArea
		{
			get { return m_grabArea; }
			set { m_grabArea = value; }
		}

		#endregion

		#region Registration

		public void RegisterGrabable(Control grabableControl)
		{
			// Null and already registered controls are ignored, so a control never gets its mouse
			// handlers attached twice.
			if (m_registeredControls.Find(grabableControl) != null || grabableControl == null)
			{
				return;
			}

			object[] attributes = grabableControl.GetType().GetCustomAttributes(typeof(GrabAttribute), true);
			if (attributes.Length > 0)
			{
				GrabAttribute grabAttribute = attributes[0] as GrabAttribute;
				if (grabAttribute != null && !grabAttribute.IsGrabable)
				{
					return;
				}
			}

			// AddFirst puts the newest control at the head, and the drop search stops at its first
			// match, so later registrations win where bounds overlap.
			m_registeredControls.AddFirst(grabableControl);
			grabableControl.MouseDown += new MouseEventHandler(grabbedControl_MouseDownHandler);
			grabableControl.MouseMove += new MouseEventHandler(grabbedControl_MouseMoveHandler);
			grabableControl.MouseUp += new MouseEventHandler(grabbedControl_MouseUpHandler);
		}

		public bool UnregisterGrabable(Control grabableControl)
		{
			if (!m_registeredControls.Remove(grabableControl))
			{
				return false;
			}

			// Removing a freshly created delegate works because delegates compare equal by target
			// and method.
			grabableControl.MouseDown -= new MouseEventHandler(grabbedControl_MouseDownHandler);
			grabableControl.MouseMove -= new MouseEventHandler(grabbedControl_MouseMoveHandler);
			grabableControl.MouseUp -= new MouseEventHandler(grabbedControl_MouseUpHandler);
			return true;
		}

		#endregion

		#region Event Handling

		private void grabbedControl_MouseMoveHandler(object sender, MouseEventArgs e)
		{
			// Example: with the default 10 by 10 area and a press at (50, 30), the rectangle spans
			// x 45 to 54 and y 25 to 34, so a move to (56, 30) leaves it and starts the grab.
			// Clearing m_preGrab afterwards makes GrabStarted fire once per press.
			if (m_preGrab != null && m_preGrab.IsGrabReady(e.Location))
			{
				m_grabContainer = true;
				m_grabbedControl = m_preGrab.Control;
				if (GrabStarted != null)
				{
					GrabStarted(m_grabbedControl, null, e);
				}
				m_preGrab = null;
			}

			if (m_grabContainer)
			{
				MouseGrab(e.Location);
			}
		}

		private void grabbedControl_MouseDownHandler(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
			{
				return;
			}

			m_preGrab = new PreGrab(sender as Control, e.Location, m_grabArea);
			// Negating the press point keeps the cursor at the same spot on the frame. Pressed at
			// (12, 8) with the pointer at screen (300, 200), the frame corner is drawn at (288,
			// 192).
			mouseOffset = new Point(-e.Location.X, -e.Location.Y);
		}

		private void grabbedControl_MouseUpHandler(object sender, MouseEventArgs e)
		{
			// A release while m_preGrab is still set means the pointer never left the grab area,
			// so the press is a plain click and no grab ends.
			if (m_preGrab != null)
			{
				m_preGrab = null;
				return;
			}

			if (m_grabContainer)
			{
				FinishMouseGrab(e);
			}
		}

		#endregion

		#region Implementation

		private void MouseGrab(Point location)
		{
			// DrawReversibleFrame inverts screen pixels, so drawing the previous rectangle again
			// removes it before the new one is drawn.
			if (m_previousReversibleFrame)
			{
				ControlPaint.DrawReversibleFrame(m_previousReversibleRect, m_color, m_style);
			}

			// The location is relative to the grabbed control, since the control that got the
			// press keeps receiving mouse moves until release.
			Point screenLocation = m_grabbedControl.PointToScreen(location);
			screenLocation.Offset(mouseOffset);
			Rectangle frame = new Rectangle(screenLocation, m_grabbedControl.Size);
			ControlPaint.DrawReversibleFrame(frame, m_color, m_style);

			m_previousReversibleFrame = true;
			m_previousReversibleRect = frame;
		}

		private void FinishMouseGrab(MouseEventArgs e)
		{
			if (m_previousReversibleFrame)
			{
				ControlPaint.DrawReversibleFrame(m_previousReversibleRect, m_color, m_style);
			}

			m_grabContainer = false;
			m_previousReversibleFrame = false;

			Form form = m_grabbedControl.FindForm();
			Control receiver = null;
			// The control's location plus the release point gives the drop point in the parent's
			// client coordinates. A control at (100, 50) released at (30, 10) yields (130, 60).
			Point dropPoint = m_grabbedControl.Location;
			dropPoint.Offset(e.Location);

			if (form != null)
			{
				// Repainting the form and all its children clears any traces left by the XOR
				// frame.
				form.Invalidate(true);
				if (!m_checkRegisteredControlsOnly)
				{
					// GetChildAtPoint returns only direct children of the form, so in this mode
					// the receiver is a top-level control of the form rather than a nested one.
					receiver = form.GetChildAtPoint(m_grabbedControl.Parent != null
						? form.PointToClient(m_grabbedControl.Parent.PointToScreen(dropPoint))
						: dropPoint);
				}
				else
				{
					Point screenPoint = m_grabbedControl.Parent != null
						? m_grabbedControl.Parent.PointToScreen(dropPoint)
						: form.PointToScreen(dropPoint);

					foreach (Control control in m_registeredControls)
					{
						Rectangle bounds = control.Parent == null
							? control.RectangleToScreen(control.Bounds)
							: control.Parent.RectangleToScreen(control.Bounds);
						// The grabbed control is registered too, so dropping it over its own
						// original bounds can make it its own receiver.
						if (bounds.Contains(screenPoint))
						{
							receiver = control;
							break;
						}
					}
				}
			}
			else if (m_grabbedControl.Parent != null)
			{
				m_grabbedControl.Parent.Invalidate(true);
			}
			else
			{
				m_grabbedControl.Invalidate(true);
			}

			if (GrabFinished != null)
			{
				GrabFinished(m_grabbedControl, receiver, e);
			}
			m_grabbedControl = null;
		}

		#endregion

		protected class PreGrab
		{
			private Control m_control;
			private Rectangle m_grabRectangle;

			public PreGrab(Control grabedControl, Point mouseLocation, Size grabArea)
			{
				m_control = grabedControl;
				if (m_control == null)
				{
					throw new NullReferenceException();
				}

				mouseLocation.X -= grabArea.Width / 2;
				mouseLocation.Y -= grabArea.Height / 2;
				m_grabRectangle = new Rectangle(mouseLocation, grabArea);
			}

			public bool IsGrabReady(Point mouseLocation)
			{
				return !m_grabRectangle.Contains(mouseLocation);
			}

			public Control Control
			{
				get { return m_control; }
			}
		}
	}
}
