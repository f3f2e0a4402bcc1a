/*
 * Property panel whose content changes with the selected router's type. Init maps each RouterType
 * string to a settings view class and takes RouterId and RouterType from the parent's provided
 * parameters. It then makes RouterType the selector that picks which registered view to show.
 */
using System;
using System.Windows.Forms;
using Wrapper;
using System.ComponentModel;

namespace AdminAPI.CC.Routers
{
    public class RoutersProp : DbVariableView
    {
        private System.ComponentModel.IContainer components;
        public RoutersProp()
        {
            InitializeComponent();
        }

        public override void Init()
        {
            AddView("CALLED_NUMBER", typeof(AdminAPI.CC.Routers.RouterSettings.NumberRouter));
            AddView("CALLING_NUMBER", typeof(AdminAPI.CC.Routers.RouterSettings.NumberRouter));
            AddView("CALLED_NUMBER_TYPE", typeof(AdminAPI.CC.Routers.RouterSettings.IntRouter));
            AddView("CALLING_NUMBER_TYPE", typeof(AdminAPI.CC.Routers.RouterSettings.IntRouter));

            // Unlike the other IntRouter entries, CALL_TYPE passes an extra "CALL_TYPE" argument
            // to the view registration.
            AddView("CALL_TYPE", typeof(AdminAPI.CC.Routers.RouterSettings.IntRouter), "CALL_TYPE");

            AddView("IN_PORT", typeof(AdminAPI.CC.Routers.RouterSettings.PortRouter));
            AddView("TEXT", typeof(AdminAPI.CC.Routers.RouterSettings.StringRouter));

            AddProvidedParFromParent("RouterId", "RouterType");

            // No default view type is registered, so types outside the list above have no mapped
            // view.
            SetDefaultView((Type)null);
            SetVariablePar("RouterType");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion
    }
}
