/*
 * Base dialog form that keeps a static registry of open forms, so that they can all be closed,
 * enabled or disabled together. When shown, it registers itself and applies national texts if that
 * helper is initialised. It then raises LoadCustomConfig with the config object for the type given
 * to AddCustomConfig, and initialises its DbBasicView children with the parameter from the
 * constructor or SetParameter. On close it raises SaveCustomConfig with that config object and
 * unregisters itself. The parameter and config type must be set before Shown fires to take effect.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Wrapper
{
    public class DbModalForm : Form
    {
        /// <summary>
        /// Shared by all instances: a DbModalForm adds and removes itself in its Shown and
        /// FormClosed handlers, while other forms enter only through AddForm and RemoveForm.
        /// </summary>
        public static List<Form> m_Forms = new List<Form>();
        /// <summary>
        /// Set to true by CloseAll just before it closes the form, and reset to false on each
        /// Shown; nothing in this class reads it.
        /// </summary>
        public bool m_ForceClose;
        /// <summary>
        /// Handed to DbBasicView.InitView for every child view when the form is shown, so setting
        /// it after Shown has no effect on those views.
        /// </summary>
        public object m_Par;
        private Type m_CustomConfigType;
        private bool m_SerializeCustomConfig;

        [DefaultValue(null)]
        [Description("When custom config is loaded")]
        public event DbBasicView.DbCustomConfigEvent LoadCustomConfig;
        [DefaultValue(null)]
        [Description("When custom config is saved")]
        public event DbBasicView.DbCustomConfigEvent SaveCustomConfig;

        public DbModalForm()
        {
            InitializeComponent();
            m_SerializeCustomConfig = false;
        }

        public DbModalForm(object par)
        {
            InitializeComponent();
            m_Par = par;
            m_SerializeCustomConfig = false;
        }

        public void SetParameter(object par)
        {
            m_Par = par;
        }

        protected virtual void InitBasicViews()
        {
            // Only direct children are visited, so a DbBasicView nested inside a panel or other
            // container is not initialised here.
            foreach (Control item in this.Controls)
            {
                if (item is DbBasicView)
                {
                    DbBasicView.InitView((DbBasicView)item, m_Par);
                }
            }
        }

        /// <summary>
        /// Adds a config to save and load the be able to save class settings
        /// </summary>
        /// <param name="ConfigType">The custom class</param>
        public void AddCustomConfig(Type ConfigType, bool Serialize)
        {
            // A null type is ignored and leaves any previously registered type and serialize flag
            // in place.
            if (ConfigType == null)
            {
                return;
            }
            // Only a direct subclass passes: BaseType must be exactly DbCustomItem, so a type that
            // derives from a subclass of DbCustomItem throws.
            if (ConfigType.BaseType != typeof(DbCustomItem))
            {
                throw new SystemException(string.Format("Type '{0}' does not inherit from DbCustomItem", ConfigType.ToString()));
            }
            m_CustomConfigType = ConfigType;
            m_SerializeCustomConfig = Serialize;
        }

        private void ModalForm_Shown(object sender, EventArgs e)
        {
            m_Forms.Add(this);
            m_ForceClose = false;
            if (CommonUtils.National.Inited)
            {
                CommonUtils.National.SetTexts(this);
                CommonUtils.National.SetText(this);
            }
            // Both a subscriber and a registered type are needed. Loading happens before
            // InitBasicViews, so handlers see the config before any view is initialised.
            if (LoadCustomConfig != null && m_CustomConfigType != null)
            {
                LoadCustomConfig(DbBasicView.GetCustomConfig(m_CustomConfigType, m_SerializeCustomConfig));
            }
			InitBasicViews();
        }

        private void ModalForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (SaveCustomConfig != null && m_CustomConfigType != null)
            {
                SaveCustomConfig(DbBasicView.GetCustomConfig(m_CustomConfigType, m_SerializeCustomConfig));
            }
            m_Forms.Remove(this);
        }

        public static void AddForm(Form form)
        {
            m_Forms.Add(form);
        }

        public static void RemoveForm(Form form)
        {
            m_Forms.Remove(form);
        }

        public static void CloseAll()
        {
            // Closing a DbModalForm fires FormClosed, which removes it from m_Forms; iterating a
            // snapshot keeps that removal from changing the list being enumerated.
            List<Form> list = new List<Form>();
            foreach (Form form in m_Forms)
            {
                list.Add(form);
            }
            foreach (Form form in list)
            {
                DbModalForm modal = form as DbModalForm;
                if (modal != null)
                {
                    modal.m_ForceClose = true;
                }
                form.Close();
            }
            list.Clear();
        }

        public static void SetAllEnabled(bool enabled)
        {
            // Only forms currently in the registry are affected, which means DbModalForms that
            // have been shown plus forms passed to AddForm.
            foreach (Form form in m_Forms)
            {
                form.Enabled = enabled;
            }
        }

#region Designer code

        System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DbModalForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DbModalForm";
            this.ShowInTaskbar = false;
            this.Text = "ModalForm";
            this.Shown += new System.EventHandler(this.ModalForm_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ModalForm_FormClosed);
            this.ResumeLayout(false);
        }

#endregion
    }
}
