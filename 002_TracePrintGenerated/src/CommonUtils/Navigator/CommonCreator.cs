/*
 * Builds, attaches, detaches and disposes UserControls for a CommonNavigator, with each step
 * virtual so derived creators can replace it. Controls are made with their public parameterless
 * constructor and are either docked to fill a container or returned unattached for a form.
 * Suspending only clears the parent, so the instance lives on inside a CommonStateItem and
 * ResumeControl can attach it again later.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

namespace CommonUtils.Navigator
{
	public class CommonCreator
	{
		/// <summary>
		/// Pairs a control type with the creator responsible for it.
		/// </summary>
		public class Def
		{
			public Type m_Type;

			public CommonCreator m_Creator;

			public Def(Type type, CommonCreator creator)
			{
				m_Type = type;
				m_Creator = creator;
			}
		}

		/// <summary>
		/// Navigator given to SetNavigator; it stays null until then.
		/// </summary>
		protected CommonNavigator m_UserControlNavigator;

		#region Constructors

		public CommonCreator()
		{
		}

		#endregion

		#region Methods

		public void SetNavigator(CommonNavigator navigator)
		{
			if (navigator == null)
			{
				throw new ArgumentNullException("Parameter 'navigator' cannot be null");
			}

			m_UserControlNavigator = navigator;
		}

		public virtual UserControl CreateControl(Control container, Type type)
		{
			// The type must have a public parameterless constructor and derive from UserControl
			// for the lookup and the cast to succeed.
			ConstructorInfo ci = type.GetConstructor(new Type[0]);

			UserControl userControl = (UserControl)
				ci.Invoke(new object[0]);

			userControl.Parent = container;
			userControl.Dock = DockStyle.Fill;

			return userControl;
		}

		public virtual UserControl CreateControl(Control container, CommonControlDef userControlDef)
		{
			return CreateControl(container, userControlDef.m_Type);
		}


		public virtual void DisposeControl(UserControl control)
		{
			control.Dispose();
		}

		public virtual UserControl ResumeControl(Control container, CommonStateItem historyItem)
		{
			if (historyItem == null) throw new System.Exception("Parameter 'historyItem' cannot be null");

			historyItem.m_UserControl.Parent = container;
			historyItem.m_UserControl.Dock = DockStyle.Fill;

			return historyItem.m_UserControl;
		}

		/// <summary>
		/// Detaches the control without disposing it, so ResumeControl can attach it to a container
		/// again.
		/// </summary>
		public virtual void SuspendControl(UserControl userControl)
		{
			userControl.Parent = null;
		}

		public virtual CommonStateItem GetHistoryItem(UserControl userControl)
		{
			return new CommonStateItem(userControl);
		}

		public virtual UserControl CreateControlToForm(Type type)
		{
			ConstructorInfo ci = type.GetConstructor(new Type[0]);

			UserControl userControl = (UserControl)
				ci.Invoke(new object[0]);

			return userControl;
		}

		public virtual UserControl CreateControlToForm(CommonControlDef userControlDef)
		{
			return CreateControlToForm(userControlDef.m_Type);
		}

		#endregion
	}
}
