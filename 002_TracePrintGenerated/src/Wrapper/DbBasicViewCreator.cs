using System;
using CommonUtils.Navigator;
using System.Windows.Forms;
using System.Reflection;
using CommonUtils;

namespace Wrapper
{
    /// <summary>
    /// Creator of DbBasicView UserControl instances.
    /// </summary>
    public class DbBasicViewCreator : CommonCreator
    {
        /// <summary>
        /// Set once in the constructor and applied to every created or resumed view.
        /// </summary>
        bool m_SaveDataImmediate;

        /// <summary>
        /// Creates an instance.
        /// </summary>
        /// <param name="saveDataImmediate">True: data are saved after view is opened and after history is moved back or forward.</param>
        public DbBasicViewCreator(bool saveDataImmediate)
        {
            m_SaveDataImmediate = saveDataImmediate;
        }

        /// <summary>
        /// Reuses the view stored in the history item instead of building a new one, so navigating
        /// back or forward keeps its state.
        /// </summary>
        public override UserControl ResumeControl(Control container, CommonStateItem historyItem)
        {
            DbBasicViewHistoryItem item = historyItem as DbBasicViewHistoryItem;
            // Create UserControl
            DbBasicView uc = item.m_UserControl as DbBasicView;
            uc.Resume();
            // Set Parent to container
            uc.Parent = container;
            // Docking after parenting makes the view fill the whole container.
            uc.Dock = DockStyle.Fill;
            // Check saving immediately
            CheckSaveImmediate(uc, null);
            // Return UserControl
            return uc;
        }
        /// <summary>
        /// Only DbBasicView instances are suspended; other controls are left alone.
        /// </summary>
        public override void SuspendControl(UserControl userControl)
        {
            DbBasicView view = userControl as DbBasicView;
            if (view != null)
                view.Suspend();
        }

        /// <summary>
        /// Creates UserControl derived from DbBasicView, saves to the container and initializes View.
        /// </summary>
        /// <param name="container">Container.</param>
        /// <param name="type">Type derived from DbBasicView.</param>
        /// <returns>Created instance.</returns>
        public override UserControl CreateControl(Control container, Type type)
        {
            UserControl uc = base.CreateControl(container, type);
            DbBasicView view = uc as DbBasicView;
            if (view != null)
            {
                CheckSaveImmediate(view, null);
            }
            return uc;
        }
        /// <summary>
        /// Creates UserControl derived from DbBasicView, saves to the container and initializes View.
        /// </summary>
        /// <param name="container">Container.</param>
        /// <param name="userControlDef">DbBasicViewDef Description of control.</param>
        /// <returns>Created instance.</returns>
        public override UserControl CreateControl(Control container, CommonControlDef userControlDef)
        {
            // The view type must have a public parameterless constructor, because it is created by
            // reflection.
            ConstructorInfo constructor = userControlDef.m_Type.GetConstructor(new Type[] { });
            DbBasicView obj = (DbBasicView)constructor.Invoke(new object[] { });            
            DbBasicViewDef def = userControlDef as DbBasicViewDef;
            // The parent view is set before InitView so that initialisation can already use it.
            obj.SetParentView(def.m_ParentView);
            // The jump parameter overload is used only when a jump parameter was given.
            if (def.m_JumpParameter != null)
                DbBasicView.InitView(obj, def.m_Parameter, def.m_JumpParameter);
            else
                DbBasicView.InitView(obj, def.m_Parameter);
            obj.Parent = container;
            obj.Dock = DockStyle.Fill;

            CheckSaveImmediate(obj, null);
            return obj;
        }
        /// <summary>
        /// Only DbBasicView instances are disposed here.
        /// </summary>
        public override void DisposeControl(UserControl control)
        {
            DbBasicView obj = control as DbBasicView;
            if (obj != null)
                obj.Dispose();
        }
        /// <summary>
        /// Gets suitable history item for object.
        /// </summary>
        /// <param name="userControl">Selected userControl</param>
        /// <returns>Suitable history item.</returns>
        public override CommonStateItem GetHistoryItem(UserControl userControl)
        {
            // Returns null for controls that are not DbBasicView, so no history entry is made for
            // them.
            DbBasicView dbBasicWiev = userControl as DbBasicView;
            if (dbBasicWiev != null)
            {
                return new DbBasicViewHistoryItem(userControl, dbBasicWiev.m_Parameter, dbBasicWiev.m_GotoParameter);
            }
            return null;
        }
        /// <summary>
        /// If is set flag m_SaveDataImmediate, simulates closing of Database which saves to database.
        /// </summary>
        /// <param name="view">DbBasicView to save.</param>
        private void CheckSaveImmediate(DbBasicView view, WrapperBoolDel del)
        {
            // Saving runs only when the creator was built with saveDataImmediate set to true.
            if (m_SaveDataImmediate)
            {
                DbMain.CheckSaved(false, false, del);
            }
        }
        /// <summary>
        /// Creates UserControl derived from DbBasicView, doen't save to the container and doesn't initialize View.
        /// </summary>
        /// <param name="userControlDef">DbBasicViewDef Description of control.</param>
        /// <returns>Created instance.</returns>
        public override UserControl CreateControlToForm(CommonControlDef userControlDef)
        {
            // Same creation as CreateControl, but without parent view, container or docking, so
            // the caller places the control itself.
            ConstructorInfo constructor = userControlDef.m_Type.GetConstructor(new Type[] { });
            DbBasicView obj = (DbBasicView)constructor.Invoke(new object[] { });
            DbBasicViewDef def = userControlDef as DbBasicViewDef;
            if (def.m_JumpParameter != null)
                DbBasicView.InitView(obj, def.m_Parameter, def.m_JumpParameter);
            else
                DbBasicView.InitView(obj, def.m_Parameter);
            return obj;
        }
    }
}
