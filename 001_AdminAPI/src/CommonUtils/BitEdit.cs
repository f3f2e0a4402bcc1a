/*
 * A Windows Forms user control that shows a long value as check boxes, one per bit, and keeps the
 * stored value and the boxes in step. Setting BitCount or BitWrap rebuilds the per-bit items, and
 * each item adds its own label and check box to this control. Setting Value pushes the bits into
 * the boxes through SetBits. Clicking a box goes back through BitCheckBox_CheckedChanged, which
 * updates the stored value and raises ValueChanged. A read-only mask, filled in by the items and
 * cleared whenever BitCount is set, keeps those bits unchanged in SetAll and ResetAll.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace CommonUtils
{
	public class BitEdit : System.Windows.Forms.UserControl
	{
		public class BitEditItem
		{
			private BitEdit m_Owner;
			private int m_Position;
			private CheckBox m_Box;
			private Label m_Label;

			public BitEditItem()
			{
			}
			public BitEditItem(BitEdit Owner, int position)
			{
				m_Position = position;
				this.Owner = Owner;
			}

			public BitEdit Owner
			{
				set
				{
					// Returning early when the owner is the same stops a second set of controls
					// being added for this bit.
					if ( value == m_Owner )
						return;

					if ( m_Owner != null )
						DeleteControls();

					m_Owner = value;

					if ( m_Owner != null )
						CreateControls();
				}
			}
			public string Label
			{
				set
				{
					if ( m_Label != null )
					{
						m_Label.Text = value;
						m_Label.Visible = true;
					}
				}
			}
			public bool LabelVisible
			{
				set
				{
					if ( m_Label != null )
						m_Label.Visible = value;
				}
			}
			public bool ReadOnly
			{
				set
				{
					if ( m_Label != null )
						m_Label.Enabled = !value;	
					if ( m_Box != null )
						m_Box.Enabled = !value;
					if ( m_Owner == null )
						return;
					if ( value )
						m_Owner.m_ReadOnlyMask |= Mask;
					else
						m_Owner.m_ReadOnlyMask &= ~Mask;
				}
			}
			public bool Value
			{
				get
				{
					if ( m_Box == null )
						return false;
					return m_Box.Checked;
				}
				set
				{
					if ( m_Box == null )
						return;
					m_Box.Checked = value;
				}
			}
			public long Mask
			{
				get
				{
					// Bit position 3 gives the mask 8.
					return ((long)1<<m_Position);
				}
			}
			private void CreateControls()
			{
				int t;
				int top, left;
				int baseline=0;
				// With a wrap width, bits flow into rows; for example, BitWrap 8 and position 10
				// give column 2 in row 1, so left = 37 and top = 31.
				if ( m_Owner.BitWrap != 0 )
				{
					t = m_Position % m_Owner.BitWrap;
					baseline = m_Position / m_Owner.BitWrap;
				}
				else
					t = m_Position;
				left = 3 + t*17;
				top = 3 + baseline*28;

				m_Label = new Label();
				m_Label.Location = new System.Drawing.Point(left,top);
				m_Label.AutoSize = true;
				m_Label.TextAlign = ContentAlignment.TopCenter;
				m_Label.Text = m_Position.ToString();
			
				// Only the first and last column, the last bit and every fourth column keep their
				// number visible, which keeps the row of labels readable.
				if ( t != 0 && 
					 t != m_Owner.BitWrap -1 && 
					 t != m_Owner.m_BitCount-1 && 
					 t % 4 != 0 )
					m_Label.Visible = false;

				m_Owner.Controls.Add(m_Label);

				m_Box = new CheckBox();
				m_Box.Location = new System.Drawing.Point(left+3,top+m_Label.Size.Height);
				m_Box.AutoSize = true;
				m_Box.UseVisualStyleBackColor = true;
				m_Box.CheckedChanged += new System.EventHandler(m_Owner.BitCheckBox_CheckedChanged);
				// The tag lets the shared handler find which bit a box belongs to.
				m_Box.Tag = this;

				m_Owner.Controls.Add(m_Box);
			}
			private void DeleteControls()
			{
				m_Owner.Controls.Remove( m_Box );
				m_Owner.Controls.Remove( m_Label );
				m_Box = null;
				m_Label = null;
			}
		}

		/// <summary>
		/// Has no owner, so every setter called on it does nothing; the indexer returns it for a
		/// missing or out-of-range bit.
		/// </summary>
		private static BitEditItem Dummy = new BitEditItem();
		private int m_BitCount;
		private int m_BitWrap;
		private long m_BitValue;
		private long m_ReadOnlyMask;

		private BitEditItem[] Bits;
		
		public BitEditItem this[int Index]
		{
			get
			{ 
				if ( Bits == null )
					return Dummy; 
				if ( Index >= Bits.GetLength(0) )
					return Dummy;
				return Bits[Index];
			}
		}

		private void DeleteBits()
		{
			if ( Bits != null )
			{
				foreach(BitEditItem fred in Bits)
					fred.Owner = null;
				Array.Clear(Bits,0,Bits.GetLength(0));
			}
			Bits = null;
		}
		private void CreateBits()
		{
			DeleteBits();
			Bits = new BitEditItem[ m_BitCount ];
			for(int i = 0;i<m_BitCount;i++)
				Bits[i] = new BitEditItem(this,i);
			SetBits();
		}
		private void SetBits()
		{
			if ( Bits != null )
			{
				foreach(BitEditItem fred in Bits)
					fred.Value = !((m_BitValue & fred.Mask ) == 0);
			}
		}

		public int BitCount
		{
			get{ return m_BitCount; }
			set
			{
				// The read-only mask is cleared even when the count is unchanged.
				m_ReadOnlyMask = 0;
				if ( m_BitCount == value )
					return;

				m_BitCount = value;
				CreateBits();
			}
		}
		public int BitWrap
		{
			get{ return m_BitWrap; }
			set{ m_BitWrap = value; CreateBits();}
		}

		public long Value
		{
			get{return m_BitValue;}
			set
			{
				if ( (m_BitValue != value))
				{
					m_BitValue = value;
					SetBits();
				}
			}
		}

		public event System.EventHandler ValueChanged;
		private System.ComponentModel.IContainer components;


		public void SetAll()
		{
			// Every bit below BitCount is set except the read-only ones; ValueChanged is raised
			// even if nothing changed.
			long t = ((long)1<<m_BitCount)-1;
			t &= ~m_ReadOnlyMask; //mask out read only bits
			Value |= t;
			ValueChangedEvent();
		}
		public void ResetAll()
		{
			// Read-only bits that are already set stay set, and all other bits are cleared.
			Value &= m_ReadOnlyMask; //allow read only bits to remain on
			ValueChangedEvent();
		}

		public BitEdit()
		{
            InitializeComponent();

		}
		
		private void ValueChangedEvent()
		{
			if ( ValueChanged != null )
			{
				System.EventArgs e = new System.EventArgs();
				ValueChanged(this,e);
			}
		}
		private void BitCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if ( sender is CheckBox )
			{
				CheckBox c = (CheckBox) sender;
				if ( c.Tag is BitEditItem )
				{
					BitEditItem b = (BitEditItem) c.Tag;
					if ( c.Checked )
					{
						// Only a real change in the stored bit raises ValueChanged, so boxes
						// updated from Value do not raise it again.
						if ( ( m_BitValue & b.Mask )==0 )
						{
							m_BitValue |= b.Mask;
							ValueChangedEvent();
						}
					}
					else
					{
						if ( ( m_BitValue & b.Mask )!=0 )
						{
							m_BitValue &= ~b.Mask;
							ValueChangedEvent();
						}
					}
				}
			}
		}
        #region Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            //
            // BitEdit
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "BitEdit";
            this.Size = new System.Drawing.Size(210, 79);
            this.ResumeLayout(false);

		}
		#endregion		
	}
}
