using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CommonUtils
{
    partial class SkinnedScrollBar
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Libérer toutes les ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Composants générés par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SkinnedScrollBar));
            this.pUp = new ImageButton();
            this.pDown = new ImageButton();
            this.pBar = new System.Windows.Forms.Panel();
            this.skinnedBackground1 = new CommonUtils.SkinnedBackground(this.components);
            this.SuspendLayout();
            // 
            // pUp
            // 
            this.pUp.BackColor = System.Drawing.Color.White;
            this.pUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pUp.Dock = System.Windows.Forms.DockStyle.Top;
            this.pUp.Location = new System.Drawing.Point(0, 0);
            this.pUp.Margin = new System.Windows.Forms.Padding(0);
            this.pUp.Name = "pUp";
            this.pUp.Size = new System.Drawing.Size(20, 15);
            this.pUp.TabIndex = 0;
            this.pUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pUp_MouseDown);
            this.pUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pUp_MouseUp);
            // 
            // pDown
            // 
            this.pDown.BackColor = System.Drawing.Color.White;
            this.pDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pDown.Location = new System.Drawing.Point(0, 340);
            this.pDown.Margin = new System.Windows.Forms.Padding(0);
            this.pDown.Name = "pDown";
            this.pDown.Size = new System.Drawing.Size(20, 15);
            this.pDown.TabIndex = 1;
            this.pDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pDown_MouseDown);
            this.pDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pDown_MouseUp);
            // 
            // pBar
            // 
            this.pBar.BackColor = System.Drawing.Color.White;
            this.pBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pBar.BackgroundImage")));
            this.pBar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pBar.Location = new System.Drawing.Point(6, 83);
            this.pBar.Name = "pBar";
            this.pBar.Size = new System.Drawing.Size(11, 60);
            this.pBar.TabIndex = 3;
            this.pBar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pBar_MouseMove);
            this.pBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBar_MouseDown);
            this.pBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pBar_MouseUp);
            // 
            // skinnedBackground1
            // 
            this.skinnedBackground1.Bottom = 2;
            this.skinnedBackground1.DoomedControl = this.pBar;
            this.skinnedBackground1.Left = 1;
            this.skinnedBackground1.Right = 1;
            this.skinnedBackground1.SourceImage = ((System.Drawing.Bitmap)(resources.GetObject("skinnedBackground1.SourceImage")));
            this.skinnedBackground1.Top = 2;
            // 
            // SkinnedScrollBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pBar);
            this.Controls.Add(this.pDown);
            this.Controls.Add(this.pUp);
            this.Name = "SkinnedScrollBar";
            this.Size = new System.Drawing.Size(20, 355);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SkinnedScrollBar_MouseMove);
            this.BackColorChanged += new System.EventHandler(this.SkinnedScrollBar_BackColorChanged);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SkinnedScrollBar_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SkinnedScrollBar_MouseUp);
            this.EnabledChanged += new System.EventHandler(this.SkinnedScrollBar_EnabledChanged);
            this.SizeChanged += new System.EventHandler(this.SkinnedScrollBar_SizeChanged);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
