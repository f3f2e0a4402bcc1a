/*
 * Keeps an ordered list of SlaveControl wrappers around WinForms controls and raises SlaveAdded or
 * SlaveRemoved after each add or removal made through its own Add and Remove methods. A
 * SlaveControl holds one control reference and reports "(none)" as its name when it holds nothing.
 * Add and Remove are declared new, so they hide the Collection<T> methods rather than override
 * them. Calls made through a Collection<SlaveControl> or interface reference change the list
 * without raising either event.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace CommonUtils.Components
{
	public class SlaveControl
	{
		private Control m_slave;

		public Control Slave 
		{ 
			get => m_slave;
			set => m_slave = value;
		}

		internal SlaveControl(Control control)
		{
			m_slave = control;
		}

		public SlaveControl()
		{
			m_slave = null;
		}

		public String Name
		{
			get
			{
				if (m_slave == null) return "(none)";
				return m_slave.Name;
			}
		}

		public override string ToString()
		{
			return Name;
		}
	}

	public class FocusControls : Collection<SlaveControl>
	{
		/// <summary>
		/// Handler chain for SlaveAdded. The custom accessors swap it in with a
		/// compare-and-exchange loop, retrying when another thread changed the field between the
		/// read and the swap, so concurrent subscriptions are not lost.
		/// </summary>
		private FocusControlsEventHandler m_SlaveAdded;

		public event FocusControlsEventHandler SlaveAdded
		{
			add
			{
				FocusControlsEventHandler newHandler;
				FocusControlsEventHandler currHandler = m_SlaveAdded;

				do
				{
					newHandler = currHandler;
					FocusControlsEventHandler temp = (FocusControlsEventHandler)Delegate.Combine(newHandler, value);
					currHandler = System.Threading.Interlocked.CompareExchange(ref m_SlaveAdded, temp, newHandler);
				}
				while (currHandler != newHandler);
			}
			remove
			{
				FocusControlsEventHandler newHandler;
				FocusControlsEventHandler currHandler = m_SlaveAdded;

				do
				{
					newHandler = currHandler;
					FocusControlsEventHandler temp = (FocusControlsEventHandler)Delegate.Remove(newHandler, value);
					currHandler = System.Threading.Interlocked.CompareExchange(ref m_SlaveAdded, temp, newHandler);
				}
				while (currHandler != newHandler);
			}
		}

		public void Add(Control control)
		{
			this.Add(new SlaveControl(control));
		}

		public void Remove(Control control)
		{
			// Matches by reference and takes only the first wrapper holding the control. If no
			// wrapper holds it, nothing is removed and no event fires.
			SlaveControl tmp = null;
			foreach (SlaveControl item in this)
			{
				if (item.Slave == control)
				{
					tmp = item;
					break;
				}
			}
			if (tmp != null)
			{
				Remove(tmp);
			}
		}

		private FocusControlsEventHandler m_SlaveRemoved;

		public event FocusControlsEventHandler SlaveRemoved
		{
			add
			{
				FocusControlsEventHandler newHandler;
				FocusControlsEventHandler currHandler = m_SlaveRemoved;

				do
				{
					newHandler = currHandler;
					FocusControlsEventHandler temp = (FocusControlsEventHandler)Delegate.Combine(newHandler, value);
					currHandler = System.Threading.Interlocked.CompareExchange(ref m_SlaveRemoved, temp, newHandler);
				}
				while (currHandler != newHandler);
			}
			remove
			{
				FocusControlsEventHandler newHandler;
				FocusControlsEventHandler currHandler = m_SlaveRemoved;

				do
				{
					newHandler = currHandler;
					FocusControlsEventHandler temp = (FocusControlsEventHandler)Delegate.Remove(newHandler, value);
					currHandler = System.Threading.Interlocked.CompareExchange(ref m_SlaveRemoved, temp, newHandler);
				}
				while (currHandler != newHandler);
			}
		}

		public new void Add(SlaveControl item)
		{
			// The item is already in the list when handlers run, so they can find it in the
			// collection.
			base.Add(item);
			if (m_SlaveAdded != null)
			{
				m_SlaveAdded(item);
			}
		}

		public new void Remove(SlaveControl item)
		{
			base.Remove(item);
			if (m_SlaveRemoved != null)
			{
				m_SlaveRemoved(item);
			}
		}

		public delegate void FocusControlsEventHandler(SlaveControl slave);
	}
}
