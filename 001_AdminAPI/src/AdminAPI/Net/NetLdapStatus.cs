/*
 * Shows the LDAP synchronization state in three labels: last success, last failure and next
 * scheduled sync. Init registers the LDAP_SERVERS data need with a ServerId parameter and passes
 * the labels and the returned index to an AssignLdapState assignment.
 */
using System.Drawing;
using System.Windows.Forms;

using Wrapper;

namespace AdminAPI.Net
{
    /// <summary>
    /// Status LDAP.
    /// </summary>
    public class NetLdapStatus : DbBasicView
    {
        /// <summary>
        /// Konstruktor.
        /// </summary>
        public NetLdapStatus()
        {
            // Only creates and positions the labels; the data binding is set up in Init.
            InitializeComponent();
        }


        /// <summary>
        /// Inicializace.
        /// </summary>
        public override void Init()
        {
            base.Init();
            // The returned index identifies this data need and is passed to AssignLdapState so it
            // works with the same LDAP_SERVERS data.
            int idPar = AddNeededPar("LDAP_SERVERS", "Par(ServerId)", "");
            AddAssign(new AssignLdapState(
                this,
                labelSucceeded,
                labelFailed,
                labelNextSync,
                idPar));
        }


        /// <summary>
        /// Uvolni zdroje.
        /// </summary>
        /// <param name="disposing">True pokud se zdroje uvolnuji manualne / false pokud zdroje uvolnuje garbage collector.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components before the base class releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Kod generovany navrhovym prostredim

        /// <summary>
        /// InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            this.labelFailed = new System.Windows.Forms.Label();
            this.labelNextSync = new System.Windows.Forms.Label();
            this.labelSucceeded = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelFailed
            // 
            this.labelFailed.AutoSize = true;
            this.labelFailed.ForeColor = System.Drawing.Color.Red;
            this.labelFailed.Location = new System.Drawing.Point(15, 24);
            this.labelFailed.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelFailed.Name = "labelFailed";
            this.labelFailed.Size = new System.Drawing.Size(210, 17);
            this.labelFailed.TabIndex = 5;
            this.labelFailed.Text = "Poslední synchronizace selhala.";
            // 
            // labelNextSync
            // 
            this.labelNextSync.AutoSize = true;
            this.labelNextSync.Location = new System.Drawing.Point(15, 48);
            this.labelNextSync.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelNextSync.Name = "labelNextSync";
            this.labelNextSync.Size = new System.Drawing.Size(378, 17);
            this.labelNextSync.TabIndex = 4;
            this.labelNextSync.Text = "Další synchronizace je naplánována na 27.6.2008 v 18:00.";
            // 
            // labelSucceeded
            // 
            this.labelSucceeded.AutoSize = true;
            this.labelSucceeded.Location = new System.Drawing.Point(15, -1);
            this.labelSucceeded.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelSucceeded.Name = "labelSucceeded";
            this.labelSucceeded.Size = new System.Drawing.Size(386, 17);
            this.labelSucceeded.TabIndex = 3;
            this.labelSucceeded.Text = "Seznamy byly úspěšně synchronizovány 20.6.2008 v 18:00.";
            // 
            // NetLdapStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelFailed);
            this.Controls.Add(this.labelNextSync);
            this.Controls.Add(this.labelSucceeded);
            this.Margin = new System.Windows.Forms.Padding(4, 0, 4, 4);
            this.Name = "NetLdapStatus";
            this.Size = new System.Drawing.Size(671, 106);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelFailed;
        private System.Windows.Forms.Label labelNextSync;
        private System.Windows.Forms.Label labelSucceeded;
    }
}
