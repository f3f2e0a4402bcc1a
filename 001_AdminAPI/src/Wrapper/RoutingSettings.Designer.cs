namespace Wrapper
{
   partial class RoutingSettings
   {
      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing)
      {
         if(disposing && (components != null))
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
         this.l_Cr = new System.Windows.Forms.Label();
         this.e_Cr = new System.Windows.Forms.TextBox();
         this.groupBox1 = new System.Windows.Forms.GroupBox();
         this.cb_VirtAddr = new System.Windows.Forms.CheckBox();
         this.e_VirtAddr = new System.Windows.Forms.TextBox();
         this.lb_VirtAddr = new System.Windows.Forms.Label();
         this.rb_CrLinked = new System.Windows.Forms.RadioButton();
         this.rb_CrOnly = new System.Windows.Forms.RadioButton();
         this.cb_Station = new System.Windows.Forms.CheckBox();
         this.e_Station = new System.Windows.Forms.TextBox();
         this.lb_Station = new System.Windows.Forms.Label();
         this.cb_User = new System.Windows.Forms.CheckBox();
         this.e_User = new System.Windows.Forms.TextBox();
         this.lb_User = new System.Windows.Forms.Label();
         this.cb_Port = new System.Windows.Forms.CheckBox();
         this.e_Port = new System.Windows.Forms.TextBox();
         this.lb_Port = new System.Windows.Forms.Label();
         this.cb_Cr = new System.Windows.Forms.CheckBox();
         this.groupBox1.SuspendLayout();
         this.SuspendLayout();
         // 
         // l_Cr
         // 
         this.l_Cr.AutoSize = true;
         this.l_Cr.Location = new System.Drawing.Point(6, 22);
         this.l_Cr.Name = "l_Cr";
         this.l_Cr.Size = new System.Drawing.Size(22, 13);
         this.l_Cr.TabIndex = 0;
         this.l_Cr.Text = "CR";
         // 
         // e_Cr
         // 
         this.e_Cr.Location = new System.Drawing.Point(168, 19);
         this.e_Cr.Name = "e_Cr";
         this.e_Cr.Size = new System.Drawing.Size(178, 20);
         this.e_Cr.TabIndex = 1;
         this.e_Cr.TextChanged += new System.EventHandler(this.e_Cr_TextChanged);
         // 
         // groupBox1
         // 
         this.groupBox1.Controls.Add(this.cb_VirtAddr);
         this.groupBox1.Controls.Add(this.e_VirtAddr);
         this.groupBox1.Controls.Add(this.lb_VirtAddr);
         this.groupBox1.Controls.Add(this.rb_CrLinked);
         this.groupBox1.Controls.Add(this.rb_CrOnly);
         this.groupBox1.Controls.Add(this.cb_Station);
         this.groupBox1.Controls.Add(this.e_Station);
         this.groupBox1.Controls.Add(this.lb_Station);
         this.groupBox1.Controls.Add(this.cb_User);
         this.groupBox1.Controls.Add(this.e_User);
         this.groupBox1.Controls.Add(this.lb_User);
         this.groupBox1.Controls.Add(this.cb_Port);
         this.groupBox1.Controls.Add(this.e_Port);
         this.groupBox1.Controls.Add(this.lb_Port);
         this.groupBox1.Controls.Add(this.cb_Cr);
         this.groupBox1.Controls.Add(this.e_Cr);
         this.groupBox1.Controls.Add(this.l_Cr);
         this.groupBox1.Location = new System.Drawing.Point(3, 3);
         this.groupBox1.Name = "groupBox1";
         this.groupBox1.Size = new System.Drawing.Size(378, 189);
         this.groupBox1.TabIndex = 2;
         this.groupBox1.TabStop = false;
         this.groupBox1.Tag = "WRAPPER_TRACE_ANALYZER_FILTER";
         this.groupBox1.Text = "Filter";
         // 
         // cb_VirtAddr
         // 
         this.cb_VirtAddr.AutoSize = true;
         this.cb_VirtAddr.Location = new System.Drawing.Point(352, 75);
         this.cb_VirtAddr.Name = "cb_VirtAddr";
         this.cb_VirtAddr.Size = new System.Drawing.Size(15, 14);
         this.cb_VirtAddr.TabIndex = 22;
         this.cb_VirtAddr.UseVisualStyleBackColor = true;
         this.cb_VirtAddr.CheckedChanged += new System.EventHandler(this.cb_VirtAddr_CheckedChanged);
         // 
         // e_VirtAddr
         // 
         this.e_VirtAddr.Location = new System.Drawing.Point(168, 72);
         this.e_VirtAddr.Name = "e_VirtAddr";
         this.e_VirtAddr.Size = new System.Drawing.Size(178, 20);
         this.e_VirtAddr.TabIndex = 21;
         this.e_VirtAddr.TextChanged += new System.EventHandler(this.e_VirtAddr_TextChanged);
         // 
         // lb_VirtAddr
         // 
         this.lb_VirtAddr.AutoSize = true;
         this.lb_VirtAddr.Location = new System.Drawing.Point(6, 75);
         this.lb_VirtAddr.Name = "lb_VirtAddr";
         this.lb_VirtAddr.Size = new System.Drawing.Size(44, 13);
         this.lb_VirtAddr.TabIndex = 20;
         this.lb_VirtAddr.Tag = "WRAPPER_TRACE_ANALYZER_VIRT_ADDR";
         this.lb_VirtAddr.Text = "VirtAddr";
         // 
         // rb_CrLinked
         // 
         this.rb_CrLinked.AutoSize = true;
         this.rb_CrLinked.Location = new System.Drawing.Point(262, 46);
         this.rb_CrLinked.Name = "rb_CrLinked";
         this.rb_CrLinked.Size = new System.Drawing.Size(57, 17);
         this.rb_CrLinked.TabIndex = 19;
         this.rb_CrLinked.Tag = "WRAPPER_TRACE_ANALYZER_BOUNDED_CR";
         this.rb_CrLinked.Text = "Linked";
         this.rb_CrLinked.UseVisualStyleBackColor = true;
         this.rb_CrLinked.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rb_CrLinked_MouseClick);
         // 
         // rb_CrOnly
         // 
         this.rb_CrOnly.AutoSize = true;
         this.rb_CrOnly.Checked = true;
         this.rb_CrOnly.Location = new System.Drawing.Point(168, 46);
         this.rb_CrOnly.Name = "rb_CrOnly";
         this.rb_CrOnly.Size = new System.Drawing.Size(46, 17);
         this.rb_CrOnly.TabIndex = 18;
         this.rb_CrOnly.TabStop = true;
         this.rb_CrOnly.Tag = "WRAPPER_TRACE_ANALYZER_ONLY_CR";
         this.rb_CrOnly.Text = "Only";
         this.rb_CrOnly.UseVisualStyleBackColor = true;
         this.rb_CrOnly.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rb_CrOnly_MouseClick);
         // 
         // cb_Station
         // 
         this.cb_Station.AutoSize = true;
         this.cb_Station.Location = new System.Drawing.Point(352, 162);
         this.cb_Station.Name = "cb_Station";
         this.cb_Station.Size = new System.Drawing.Size(15, 14);
         this.cb_Station.TabIndex = 11;
         this.cb_Station.UseVisualStyleBackColor = true;
         this.cb_Station.CheckedChanged += new System.EventHandler(this.cb_Station_CheckedChanged);
         // 
         // e_Station
         // 
         this.e_Station.Location = new System.Drawing.Point(168, 159);
         this.e_Station.Name = "e_Station";
         this.e_Station.Size = new System.Drawing.Size(178, 20);
         this.e_Station.TabIndex = 10;
         this.e_Station.TextChanged += new System.EventHandler(this.e_Station_TextChanged);
         // 
         // lb_Station
         // 
         this.lb_Station.AutoSize = true;
         this.lb_Station.Location = new System.Drawing.Point(6, 162);
         this.lb_Station.Name = "lb_Station";
         this.lb_Station.Size = new System.Drawing.Size(40, 13);
         this.lb_Station.TabIndex = 9;
         this.lb_Station.Tag = "WRAPPER_TRACE_ANALYZER_STATION";
         this.lb_Station.Text = "Station";
         // 
         // cb_User
         // 
         this.cb_User.AutoSize = true;
         this.cb_User.Location = new System.Drawing.Point(352, 133);
         this.cb_User.Name = "cb_User";
         this.cb_User.Size = new System.Drawing.Size(15, 14);
         this.cb_User.TabIndex = 8;
         this.cb_User.UseVisualStyleBackColor = true;
         this.cb_User.CheckedChanged += new System.EventHandler(this.cb_User_CheckedChanged);
         // 
         // e_User
         // 
         this.e_User.Location = new System.Drawing.Point(168, 130);
         this.e_User.Name = "e_User";
         this.e_User.Size = new System.Drawing.Size(178, 20);
         this.e_User.TabIndex = 7;
         this.e_User.TextChanged += new System.EventHandler(this.e_User_TextChanged);
         // 
         // lb_User
         // 
         this.lb_User.AutoSize = true;
         this.lb_User.Location = new System.Drawing.Point(6, 133);
         this.lb_User.Name = "lb_User";
         this.lb_User.Size = new System.Drawing.Size(29, 13);
         this.lb_User.TabIndex = 6;
         this.lb_User.Tag = "WRAPPER_TRACE_ANALYZER_USER";
         this.lb_User.Text = "User";
         // 
         // cb_Port
         // 
         this.cb_Port.AutoSize = true;
         this.cb_Port.Location = new System.Drawing.Point(352, 104);
         this.cb_Port.Name = "cb_Port";
         this.cb_Port.Size = new System.Drawing.Size(15, 14);
         this.cb_Port.TabIndex = 5;
         this.cb_Port.UseVisualStyleBackColor = true;
         this.cb_Port.CheckedChanged += new System.EventHandler(this.cb_Port_CheckedChanged);
         // 
         // e_Port
         // 
         this.e_Port.Location = new System.Drawing.Point(168, 101);
         this.e_Port.Name = "e_Port";
         this.e_Port.Size = new System.Drawing.Size(178, 20);
         this.e_Port.TabIndex = 4;
         this.e_Port.TextChanged += new System.EventHandler(this.e_Port_TextChanged);
         // 
         // lb_Port
         // 
         this.lb_Port.AutoSize = true;
         this.lb_Port.Location = new System.Drawing.Point(6, 104);
         this.lb_Port.Name = "lb_Port";
         this.lb_Port.Size = new System.Drawing.Size(26, 13);
         this.lb_Port.TabIndex = 3;
         this.lb_Port.Text = "Port";
         // 
         // cb_Cr
         // 
         this.cb_Cr.AutoSize = true;
         this.cb_Cr.Location = new System.Drawing.Point(352, 22);
         this.cb_Cr.Name = "cb_Cr";
         this.cb_Cr.Size = new System.Drawing.Size(15, 14);
         this.cb_Cr.TabIndex = 2;
         this.cb_Cr.UseVisualStyleBackColor = true;
         this.cb_Cr.CheckedChanged += new System.EventHandler(this.cb_Cr_CheckedChanged);
         // 
         // RoutingSettings
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.AutoScroll = true;
         this.Controls.Add(this.groupBox1);
         this.Name = "RoutingSettings";
         this.Size = new System.Drawing.Size(387, 198);
         this.Tag = "WRAPPER_TRACE_ANALYZER_ROUTING";
         this.groupBox1.ResumeLayout(false);
         this.groupBox1.PerformLayout();
         this.ResumeLayout(false);

      }

      #endregion

      private System.Windows.Forms.Label l_Cr;
      private System.Windows.Forms.TextBox e_Cr;
      private System.Windows.Forms.GroupBox groupBox1;
      private System.Windows.Forms.CheckBox cb_Station;
      private System.Windows.Forms.TextBox e_Station;
      private System.Windows.Forms.Label lb_Station;
      private System.Windows.Forms.CheckBox cb_User;
      private System.Windows.Forms.TextBox e_User;
      private System.Windows.Forms.Label lb_User;
      private System.Windows.Forms.CheckBox cb_Port;
      private System.Windows.Forms.TextBox e_Port;
      private System.Windows.Forms.Label lb_Port;
      private System.Windows.Forms.CheckBox cb_Cr;
      private System.Windows.Forms.RadioButton rb_CrLinked;
      private System.Windows.Forms.RadioButton rb_CrOnly;
      private System.Windows.Forms.CheckBox cb_VirtAddr;
      private System.Windows.Forms.TextBox e_VirtAddr;
      private System.Windows.Forms.Label lb_VirtAddr;
   }
}
