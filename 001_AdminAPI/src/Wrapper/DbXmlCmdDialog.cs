/*
 * Builds a modal form from the child elements of the command node and writes the values the user
 * enters back into task variables. Execute resets the dialog, the field list and the running
 * vertical offset m_Y. It then turns each "numeric", "text" or "check" child into a control, and
 * PlaceControl adds a label and records the control with its "Var" name. After ShowDialog returns,
 * m_Fields is walked in element order and each control's value is passed to SetExpression,
 * followed by Done. PlaceControl depends on m_Dialog, m_Fields and m_Y, so it only works after
 * Execute has set them.
 */
using System;

namespace Wrapper
{
  /* -------------------------------------------- */
  /* Dialog window for "Dialog" command 19.05.2010*/
  public class DbXmlCmdDialog : DbXmlCmd
    {
      /// <summary>
      /// Pairs a created input control with the variable name that receives its value once the
      /// dialog closes.
      /// </summary>
      private class Field
      {
        public System.Windows.Forms.Control m_Control;
        public string m_Variable;
        
        public Field(System.Windows.Forms.Control control, string var)
        {
          this.m_Control = control;
          this.m_Variable = var;
        }
      }

      private DbXmlDialog m_Dialog;
      private int m_Y;
      private System.Collections.Generic.List<Field> m_Fields;

      public override int MaxDebugLevel
      {
        get
        {
          return 1;
        }
      }

      /// <summary>
      /// Puts the control in the right half of the dialog (x = half the width) at the current m_Y,
      /// with a label filling the left half. If "Text" is absent the label reads "Par N", where N
      /// is the number of fields placed so far plus one, so the third control gets "Par 3".
      /// </summary>
      public void PlaceControl(DbXmlNode node, System.Windows.Forms.Control control)
      {
        string text, var;
        System.Windows.Forms.Label label;
        
        text = (string)this.m_Task.GetAttrAsExpDefault(
          node, "Text", "Par " + (this.m_Fields.Count+1).ToString(), typeof(string));
        var = this.m_Task.GetAttr(node, "Var", true);

        control.Location = new System.Drawing.Point(this.m_Dialog.Size.Width/2, this.m_Y);
        control.Parent = this.m_Dialog;

        label = new System.Windows.Forms.Label();
        label.AutoSize = false;
        label.Size = new System.Drawing.Size(this.m_Dialog.Size.Width/2-5, label.Height);
        // The label is shifted 2 pixels down so its text lines up with the control beside it.
        label.Location = new System.Drawing.Point(5, this.m_Y+2);
        label.Text = text;
        label.Parent = this.m_Dialog;

        // m_Fields keeps the order of the child elements, and the write-back after ShowDialog uses
        // that order.
        this.m_Fields.Add(new Field(control, var));
      }

      /// <summary>
      /// Restricts a text control to the characters in the given string, both while typing and when
      /// the whole text is replaced.
      /// </summary>
      private class Chars
      {
        private string m_Chars;
      
        public Chars(string chars)
        {
          this.m_Chars = chars;
        }

        public void KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
          /* Called when entering a character in the text field */
          if (m_Chars.IndexOf(e.KeyChar) == -1)
            {
              // Marking the event handled stops any typed character that is not in the allowed set
              // from being inserted.
              e.Handled = true;
            }
        }

        /// <summary>
        /// Rebuilds the text from only the allowed characters. With allowed "AZ", text "AXZ"
        /// becomes "AZ". The text is reassigned only when something was removed, so the TextChanged
        /// raised by that assignment finds no error and stops.
        /// </summary>
        public void TextChanged(object sender, System.EventArgs e)
        {
          /* Called when setting the entire text */

          int i, len;
          bool error = false;
          string txt = ((System.Windows.Forms.Control)sender).Text;
          System.Text.StringBuilder sb;

          /* delete wrong characters */
          len = txt.Length;
          error = false;
          sb = new System.Text.StringBuilder();

          for (i = 0; i < len; i++)
            {
              if (m_Chars.IndexOf(txt[i]) == -1)
                {
                  error = true;
                }
              else
                {
                  sb.Append(txt[i]);
                }
            }
          if (error)
            {
              ((System.Windows.Forms.Control)sender).Text = sb.ToString();
            }
        }
      }
      
      public override void Execute()
      {
        string text, chars;
        System.Windows.Forms.TextBox textbox;
        System.Windows.Forms.NumericUpDown numupdown;
        System.Windows.Forms.CheckBox checkbox;
        decimal min, max, default_dec;
        bool default_bool;
        Chars check;
    
        // A new dialog and field list are created on each Execute, so nothing carries over from an
        // earlier run.
        this.m_Dialog = new DbXmlDialog();
        this.m_Fields = new System.Collections.Generic.List<Field>();

        text = (string)this.m_Task.GetAttrAsExp(this.m_Node, "Text", false, typeof(string));
        if (text != null)
        {
          this.m_Dialog.Text = text;
        }

        // Without child elements the dialog shows only its button and no variables are set.
        if (this.m_Node.m_Nodes != null)
          {
            /* Skip the first button position, there is an "OK" button there */
            this.m_Y = this.m_Dialog.button1.Size.Height/2;
            for (int i = 0; i < this.m_Node.m_Nodes.Count; i++)
              {
                DbXmlNode node = (DbXmlNode)this.m_Node.m_Nodes[i];

                switch (node.m_Name)
                  {
                  case "numeric":
                    /* @Name=""; @Text=""; @Default="0"; @Min="0"; @Max="100"; */
                    {
                      min = (decimal)this.m_Task.GetAttrAsExpDefault(node, "Min", new decimal(0), typeof(decimal));
                      max = (decimal)this.m_Task.GetAttrAsExpDefault(node, "Max", new decimal(100), typeof(decimal));
                      // Default falls back to Min when absent, so it starts inside the range.
                      default_dec = (decimal)this.m_Task.GetAttrAsExpDefault(node, "Default", min, typeof(decimal));
                    
                      // Checked before the NumericUpDown limits are set. For example, Min 0, Max
                      // 100, Default 150 throws, and so does Min 5, Max 5.
                      if (min >= max || default_dec > max || default_dec < min)
                        {
                          DbXmlExc.Throw(this.m_Node, "Parameters out of range (min>=max OR default>max OR default<min)");
                        }
                    
                      numupdown = new System.Windows.Forms.NumericUpDown();
                      numupdown.Minimum = min;
                      numupdown.Maximum = max;
                      numupdown.Value   = default_dec;
                    
                      PlaceControl(node, numupdown);
                    }
                    break;
                    
                  case "text":
                    /* @Name=""; @Text=""; @Default=""; @Chars="AZ"; */
                    {
                      string default_str = (string)this.m_Task.GetAttrAsExpDefault(node, "Default", "", typeof(string));
                      chars = (string)this.m_Task.GetAttrAsExp(node, "Chars", false, typeof(string));
                    
                      /* allow only the given characters */
                      textbox = new System.Windows.Forms.TextBox();
                      // Without "Chars" any text is accepted.
                      if (chars != null)
                        {
                          check = new Chars(chars);
                          textbox.KeyPress    += new System.Windows.Forms.KeyPressEventHandler(check.KeyPress);
                          textbox.TextChanged += new System.EventHandler(check.TextChanged);
                        }
                      // The default is set after the handlers are attached, so disallowed
                      // characters in it are stripped as well.
                      textbox.Text = default_str;
                    
                      PlaceControl(node, textbox);
                    }
                    break;
                    
                  case "check":
                    /* @Name=""; @Text=""; @Default="false"; */
                    {
                      default_bool = (bool)this.m_Task.GetAttrAsExpDefault(node, "Default", (object)false, typeof(bool));
                    
                      checkbox = new System.Windows.Forms.CheckBox();
                      checkbox.Checked = default_bool;
                    
                      PlaceControl(node, checkbox);
                    }
                    break;
                    
                  default:
                    // Any element name other than the three handled ones aborts the command.
                    DbXmlExc.Throw(this.m_Node, "Unknown element '{0}'", node.m_Name);
                    break;
                  }

                /* Goto next element position */
                this.m_Y += this.m_Dialog.button1.Size.Height;
              }
          }
        
        /* Goto button position */
        this.m_Y += this.m_Dialog.button1.Size.Height*3;

        /* Change size and show window */
        this.m_Dialog.Size = new System.Drawing.Size(this.m_Dialog.Size.Width, m_Y);
        // Blocks until the dialog closes, and the values are then read whatever the dialog result
        // was. The height comes from the rows: with two children and a button height h, m_Y is h/2
        // + 2h + 3h = 5.5h.
        this.m_Dialog.ShowDialog();

        /* Update variables in profile with new values */
        foreach (Field field in this.m_Fields)
          {
            // Exact type comparison matches only the three control types created in Execute.
            if (field.m_Control.GetType() == typeof(System.Windows.Forms.TextBox))
              {
                this.m_Task.SetExpression(field.m_Variable, field.m_Control.Text);
              }
            else if (field.m_Control.GetType() == typeof(System.Windows.Forms.NumericUpDown))
              {
                // The NumericUpDown value is stored as a decimal and the CheckBox state below as a
                // bool, while text is stored as a string.
                this.m_Task.SetExpression(
                  field.m_Variable, ((System.Windows.Forms.NumericUpDown)field.m_Control).Value);
              }
            else if (field.m_Control.GetType() == typeof(System.Windows.Forms.CheckBox))
              {
                this.m_Task.SetExpression(
                  field.m_Variable, ((System.Windows.Forms.CheckBox)field.m_Control).Checked);
              }
            else
              {
                DbXmlExc.Throw(this.m_Node, "Internal error in DbXmlCmdDialog");
              }
          }
        
        // Called only after every variable has been updated.
        this.Done();
      }
    }
}
