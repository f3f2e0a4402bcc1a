/*
 * Binds WinForms controls to a column of row 0 in a DataView parameter, with one class per kind of
 * control: each class puts the stored value into its control and writes the user's edits back.
 * Most classes derive from DbAssignSingle or DbAssignDefault. They override
 * ClearControl/FillControl or EnableMain/FillMain and assign the inherited Value from control
 * events. The others derive from DbAssignCommon or DbAssignItem and read and write the row
 * themselves in SetData, Fill or change handlers. Flags such as m_Change, m_SetData and
 * m_TextBoxChange stop a handler from writing back a value the class is itself putting into the
 * control. Also included are a masked grid column and a byte-to-hex formatter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Wrapper
{
    /// <summary>
    /// Keeps a fast data grid in step with its view: when the base delivers data through SetData,
    /// the grid is repainted instead of being refilled row by row.
    /// </summary>
    public class DbAssignFastDataGridRefill : DbAssignCommon
    {
        //-- member variables --
        private DbAssignFastDataGrid m_Grid;

        //-- constructors --
        public DbAssignFastDataGridRefill(DbAssignFastDataGrid Grid, int Par, string Column, Type type)
            : base( Grid.GetView() )
        {
            m_Grid = Grid;
            // Registers the column for parameter Par; the second constructor registers several
            // columns at once in the same way.
            AddPar(Par, true, Column, type);
        }
        public DbAssignFastDataGridRefill(DbAssignFastDataGrid Grid, int Par, params DbAssignColumn[] columns)
            : base( Grid.GetView() )
        {
            m_Grid = Grid;
            AddPar(Par, true, columns);
        }

        //-- member functions --
        public sealed override void SetData(SetDataEvent e)
        {
            // Invalidate only schedules a repaint of the inner grid control; the cells are drawn
            // from the view on the next paint.
            m_Grid.m_Grid.Invalidate();
        }
    }

    /// <summary>
    /// Grid column that can hide its cell values behind a fixed mask, edits them in a password text
    /// box and stores the edited text as a DbSecuredColumn.
    /// </summary>
    public class DbFastDataGridSecuredColumn : CommonUtils.FastDataGridItem
    {
        private char m_Passw;
        private string m_Str;

        public DbFastDataGridSecuredColumn(char passw)
        {
            // With a non-zero passw the mask is that character repeated 15 times, e.g. '*' gives
            // fifteen asterisks; with '\0' no mask is kept and the real cell text is shown.
            m_Passw = passw;
            if (m_Passw != 0)
            {
                for (int i = 0; i < 15; i++)
                    m_Str += m_Passw;
            }
            else
                m_Str = null;
        }

        public override string Get(DataRow row, bool edit)
        {
            // ColumnPos of -1 means the column was not found, so the literal "invalid" is shown
            // instead of a value.
            if (ColumnPos != -1)
            {
                // When a mask exists the real value is never returned, so both the display and the
                // editor start from the mask.
                if(m_Str!= null)
                {
                    return m_Str;
                }
                else
                    return row[ColumnPos].ToString();
            }
            else
                return "invalid";
        }
        public override bool BeginEdit(DataRow row)
        {
            // Without a grid there is no text box to edit in, so editing is refused.
            if (Grid == null)
                return false;
            Grid.SetTextBox(Get(row, true));
            // A PasswordChar of '\0' leaves the text box showing plain text, which matches the
            // unmasked case.
            Grid.GetTextBox().PasswordChar = m_Passw;
            return true;
        }
        public override void EndEdit(DataRow row)
        {
            // The cell is written only if the column exists and either no mask is used or the user
            // changed the text away from the mask; leaving the mask untouched keeps the stored
            // value.
            if (ColumnPos != -1 && Grid != null && (m_Str == null || Grid.GetTextBox().Text != m_Str))
                row[ColumnPos] = (DbSecuredColumn)Grid.GetTextBox().Text;
        }
    }

    /// <summary>
    /// Binds a text control to a byte[] column written as pairs of hex digits, optionally split by
    /// a separator character, and shows a label while the text does not parse.
    /// </summary>
    public class DbAssignHexBox : DbAssignSingle
    {
        //-- member variables --
        private Control m_Control;
        private Control m_BadFormat;
        /// <summary>
        /// Minimum and maximum number of bytes accepted; m_MaxLen is also the length of every array
        /// this class stores.
        /// </summary>
        private int m_MinLen;
        private int m_MaxLen;
        /// <summary>
        /// Separator expected between bytes, or null when the digit pairs follow each other
        /// directly.
        /// </summary>
        private char? m_Sep;

        /// <summary>
        /// Characters let through by KeyPress: the hex digits, backspace, and the separator if one
        /// is set.
        /// </summary>
        private char[] m_PermittedKeys;

        //-- constructors --
        public static string ToHex(byte[] arr, int max, char? sep)
        {
            // Writes at most max bytes, stopping early at the end of the array, as two uppercase
            // hex digits each with sep between bytes; e.g. {0x0A, 0xFF} with max 4 and ':' gives
            // "0A:FF", and with sep null gives "0AFF".
            System.Text.StringBuilder builder = new System.Text.StringBuilder();

            for (int i = 0; i < max; i++)
            {
                if (arr.Length <= i)
                    break;

                if (i != 0)
                {
                    if (sep != null)
                        builder.Append(sep);
                }
                builder.Append(string.Format("{0:X2}", arr[i]));
            }
            return builder.ToString();
        }

        public DbAssignHexBox(DbBasicView view, Control control, Label caption, Label bad_format, int min_len, int max_len, char? sep, int par, string column)
            : base(view, caption, par, column, typeof(byte[]))
        {
            m_Control = control;
            m_Control.TextChanged += new EventHandler(m_Control_TextChanged);
            m_Control.KeyPress += new KeyPressEventHandler(m_Control_KeyPress);

            m_BadFormat = bad_format;
            // The label stays hidden until a parse fails.
            m_BadFormat.Visible = false;

            m_MinLen = min_len;
            m_MaxLen = max_len;
            m_Sep = sep;

            AddControl(control);
            if (sep != null)
                m_PermittedKeys = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F', '\b', sep.Value };
            else
                m_PermittedKeys = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F', '\b' };
        }

        private void m_Control_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Upper-casing first lets lowercase a–f through; the key is then replaced by its
            // uppercase form.
            string key_char = e.KeyChar.ToString().ToUpper();

            // Any other character, control keys included, is swallowed by marking the key as
            // handled.
            if (key_char.IndexOfAny(m_PermittedKeys) == -1)
                e.Handled = true;
            else
                e.KeyChar = key_char[0];
        }

        //-- member functions --
        private void m_Control_TextChanged(object sender, EventArgs e)
        {
            // While the inherited m_Change flag is set the handler skips parsing, so text the
            // class puts in itself is not parsed back.
            if (m_Change)
                return;

            int a;
            string s = m_Control.Text.ToUpper();
            int c, cnt;
            // fin always has m_MaxLen bytes; any bytes past the parsed count stay zero.
            byte[] fin = new byte[m_MaxLen];
            int k;
            // min is the number of characters each byte after the first needs: two digits, plus
            // one for the separator.
            int min = (m_Sep == null) ? 2 : 3;

            // Each pass parses one byte starting at index a, and cnt counts the bytes read. Trace
            // with ':' and "0A:FF": byte 0 comes from "0A" and a becomes 2. Then ':' is checked
            // and a becomes 3. Byte 1 comes from "FF", a reaches 5 and the next pass ends with cnt
            // 2.
            for (a = 0, cnt = 0; ; )
            {
                c = 0;

                // Reaching the end of the text is the only successful exit, and only once at least
                // m_MinLen bytes were read; an empty text passes only when m_MinLen is 0.
                if (a >= s.Length)
                {
                    if (cnt >= m_MinLen)
                        break;

                    if (m_BadFormat != null)
                        m_BadFormat.Visible = true;
                    return;
                }

                // Text that remains after m_MaxLen bytes is an error, not cut off.
                if (cnt >= m_MaxLen)
                {
                    if (m_BadFormat != null)
                        m_BadFormat.Visible = true;
                    return;
                }

                // The first byte needs no separator, only two characters.
                if (a == 0)
                {
                    if (s.Length < 2)
                    {
                        if (m_BadFormat != null)
                            m_BadFormat.Visible = true;
                        return;
                    }
                }
                else if (a + min <= s.Length)
                {
                    // Every later byte needs at least min characters left; e.g. "0AF" without a
                    // separator fails because a=2 and 2+2 > 3.
                    if (m_Sep != null)
                    {
                        // The character there must be exactly m_Sep; "0AFF" with ':' as separator
                        // stops here.
                        k = s[a];
                        if (k != m_Sep.Value)
                        {
                            if (m_BadFormat != null)
                                m_BadFormat.Visible = true;
                            return;
                        }
                        a += 1;
                    }
                }
                else
                {
                    if (m_BadFormat != null)
                        m_BadFormat.Visible = true;
                    return;
                }


                // High nibble: the digit value times 16; 'A'..'F' map to 10..15 because s was
                // upper-cased.
                if (s[a] >= '0' && s[a] <= '9')
                    c = s[a] - '0';
                else if (s[a] >= 'A' && s[a] <= 'F')
                    c = s[a] - 'A' + 10;
                else
                {
                    if (m_BadFormat != null)
                        m_BadFormat.Visible = true;
                    return;
                }
                fin[cnt] = (byte)(c * 16);
                a++;

                // The low nibble is added to it, e.g. "FF" gives 15*16+15 = 255.
                if (s[a] >= '0' && s[a] <= '9')
                    c = s[a] - '0';
                else if (s[a] >= 'A' && s[a] <= 'F')
                    c = s[a] - 'A' + 10;
                else
                {
                    if (m_BadFormat != null)
                        m_BadFormat.Visible = true;
                    return;
                }
                fin[cnt] += (byte)c;
                a++;
                cnt++;
            }
            // Value is set only after the whole text parsed, so bad text leaves the previous value
            // in place.
            Value = fin;
            if (m_BadFormat != null)
                m_BadFormat.Visible = false;
        }

        protected override void ClearControl()
        {
            m_Control.Text = "";
        }
        protected override void FillControl()
        {
            // Shows the stored array, capped at m_MaxLen bytes, in the same format the parser
            // accepts.
            m_Control.Text = ToHex((byte[])Value, m_MaxLen, m_Sep);
        }
    }

    /// <summary>
    /// Binds an IpAddress control to a byte[] column that holds a type code in its first four bytes
    /// and an IPv4 address, last octet first, in bytes 4 to 7.
    /// </summary>
    public class DbAssignIpAddress : DbAssignItem
    {
        //-- member variables --
        private CommonUtils.IpAddress m_IpAddr;
        private Label m_Caption;
        private int m_Par;
        private string m_ColumnName;
        /// <summary>
        /// Set while the class itself updates the control, so that FieldChanged ignores those
        /// changes.
        /// </summary>
        private bool m_Change;
        /// <summary>
        /// When set, a row without an IPv4 value clears the control instead of showing 0.0.0.0.
        /// </summary>
        private bool m_Disapearing;
        /// <summary>
        /// The view whose ListChanged event is subscribed, kept so that the handler can be removed
        /// again.
        /// </summary>
        DataView m_DataViewEvents;

        //-- constructors --
        public DbAssignIpAddress(DbBasicView view, CommonUtils.IpAddress ipAddr, Label caption,
                                    int par, string columnName, bool disapearing)
            : base(view)
        {
            m_IpAddr = ipAddr;
            m_Caption = caption;
            m_ColumnName = columnName;
            m_Par = par;
            m_Disapearing = disapearing;
            m_IpAddr.Clear();
            m_IpAddr.FieldChanged += new EventHandler<CommonUtils.IpAddress.FieldChangedEventArgs>(FieldChanged);
        }

        //-- member functions --
        public override void SetEnabled(bool value)
        {
            m_IpAddr.Enabled = value;
            if (m_Caption != null)
                m_Caption.Enabled = value;
        }

        protected void SetValue()
        {
            // Reads row 0 of the parameter view into the control; a missing or empty view, or a
            // missing column, leaves the control as it is.
            DataView view = GetNeededPar(m_Par);
            if (view == null || view.Count <= 0)
                return;
            int index = GetIndex(view, m_ColumnName);
            if (index < 0)
                return;
            m_Change = true;
            byte[] bytes = view[0].Row[index] as byte[];
            // BitConverter reads the type code in machine byte order, and a DBNull or other
            // non-array value gives 0; on a little-endian machine the bytes[0]=4 written by
            // FieldChanged reads back as 4.
            UInt32 iptype = bytes == null ? 0 : BitConverter.ToUInt32(bytes, 0);
            if (iptype == 4)
            {
                byte[] addr = new byte[4];
                // The address bytes are reversed: stored 10,1,168,192 shows as 192.168.1.10.
                addr[0] = bytes[7];
                addr[1] = bytes[6];
                addr[2] = bytes[5];
                addr[3] = bytes[4];
                m_IpAddr.SetAddressBytes(addr);
            }
            else if (!m_Disapearing)
            {
                byte[] addr = new byte[4];
                m_IpAddr.SetAddressBytes(addr);
            }
            else
            {
                m_IpAddr.Clear();
            }
            m_Change = false;
        }

        public override void Fill()
        {
            // Unhooks any earlier view first, so ListChanged is never subscribed twice or left on
            // an old view.
            DisposeEvents();
            DataView view = GetNeededPar(m_Par);
            m_Change = true;
            m_IpAddr.Clear();
            m_Change = false;
            // A missing view, an empty view or a missing column marks the item as not accessible
            // and leaves the control empty.
            if (view == null || view.Count <= 0 ||
                GetIndex(view, m_ColumnName) < 0)
            {
                Accessible = false;
                return;
            }
            m_DataViewEvents = view;
            // Changes to the view after this point run SetValue again through ListChanged.
            view.ListChanged += new ListChangedEventHandler(ListChanged);
            Accessible = true;
            SetValue();
        }

        public override void DisposeEvents()
        {
            if (m_DataViewEvents != null)
            {
                // Removing a new delegate instance works because delegates for the same method and
                // target compare equal.
                m_DataViewEvents.ListChanged -= new ListChangedEventHandler(ListChanged);
                m_DataViewEvents = null;
            }
        }

        private void ListChanged(object sender, ListChangedEventArgs e)
        {
            SetValue();
        }

        private void FieldChanged(Object sender, CommonUtils.IpAddress.FieldChangedEventArgs e)
        {
            // Changes made by SetValue or Fill, while m_Change is set, are not written back.
            if (m_Change || !(sender is CommonUtils.IpAddress))
                return;
            DataView view = GetNeededPar(m_Par);
            if (view == null || view.Count <= 0)
                return;
            int index = GetIndex(view, m_ColumnName);
            if (index < 0)
                return;
            // The record is always 20 bytes; a blank or all-zero address is written with every
            // byte zero, which SetValue reads as type 0.
            byte[] bytes = new byte[20];
            if (!m_IpAddr.Blank && !m_IpAddr.Zeros)
            {
                byte[] addr = m_IpAddr.GetAddressBytes();
                // Type code 4 marks an IPv4 value, and the address is written reversed, the
                // inverse of SetValue.
                bytes[0] = 4;
                bytes[4] = addr[3];
                bytes[5] = addr[2];
                bytes[6] = addr[1];
                bytes[7] = addr[0];
            }
            view[0][index] = bytes;
            // EndEdit commits the edit of row 0 to the table.
            view[0].EndEdit();
        }
    }

    /// <summary>
    /// Shows the base enum's items in a ListBox and passes the user's selection back as
    /// SelectedItem.
    /// </summary>
    public class DbAssignListBox : DbAssignEnum
    {
        //-- member variables --
        private ListBox m_ListBox;

        //-- constructors --
        private void Initialize(ListBox list_box)
        {
            m_ListBox = list_box;
            m_ListBox.IntegralHeight = false;
            AddControl(m_ListBox);
            // The base fills the list box's own Items collection.
            SetCollection(m_ListBox.Items);
            m_ListBox.SelectedIndexChanged += new EventHandler(m_ListBox_SelectedIndexChanged);
        }
        public DbAssignListBox(DbBasicView view, ListBox list_box, Control caption) : base(view, caption) { Initialize(list_box); }
        public DbAssignListBox(DbBasicView view, ListBox list_box, Control caption, object selected_value) : base(view, caption, selected_value) { Initialize(list_box); }
        public DbAssignListBox(DbBasicView view, ListBox list_box, Control caption, int par, string column) : base(view, caption, par, column) { Initialize(list_box); }

        //-- member functions --
        private void m_ListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While the shared m_ChangingList flag is set, selection changes are ignored.
            if (CommonUtils.National.m_ChangingList)
                return;
            SelectedItem = (DbAssignEnumItem)m_ListBox.SelectedItem;
        }
        /// <summary>
        /// Pushes the base's current SelectedItem into the list box.
        /// </summary>
        protected override void SelectItem() { m_ListBox.SelectedItem = SelectedItem; }
    }

    /// <summary>
    /// Binds a NumericUpDown to a decimal column and shows the stored value multiplied by
    /// m_Multiplier.
    /// </summary>
    public class DbAssignNumericUpDown : DbAssignSingle
    {
        //-- member variables --
        private NumericUpDown m_Numeric;
        /// <summary>
        /// The stored value is the shown value divided by this, e.g. with 100 a shown 25 is stored
        /// as 0.25.
        /// </summary>
        private decimal m_Multiplier;

        //-- constructors --
        public DbAssignNumericUpDown(DbBasicView view, NumericUpDown up_down, Control caption, int par, string column, decimal mult)
            : base(view, caption, par, column, typeof(decimal))
        {
            m_Numeric = up_down;
            AddControl(up_down);
            m_Multiplier = mult;
            m_Numeric.ValueChanged += new EventHandler(m_Numeric_ValueChanged);
            m_Numeric.KeyUp += new KeyEventHandler(m_Numeric_KeyUp);
        }

        //-- member functions --
        private void m_Numeric_KeyUp(object sender, KeyEventArgs e)
        {
            // Each key release runs the value handler again, in addition to ValueChanged.
            m_Numeric_ValueChanged(null, null);
        }
        private void m_Numeric_ValueChanged(object sender, EventArgs e)
        {
            Value = m_Numeric.Value / m_Multiplier;
        }

        protected override void ClearControl()
        {
            // Clearing shows the minimum, not an empty box.
            m_Numeric.Value = m_Numeric.Minimum;
        }
        protected override void FillControl()
        {
            decimal d = (decimal)Value;
            d *= m_Multiplier;
            // The value is clamped because NumericUpDown.Value throws outside Minimum..Maximum;
            // with maximum 100 and multiplier 100, a stored 2 shows as 100.
            if (d < m_Numeric.Minimum)
                d = m_Numeric.Minimum;
            if (d > m_Numeric.Maximum)
                d = m_Numeric.Maximum;
            m_Numeric.Value = d;
            m_Numeric.Update();
        }
    }

    /// <summary>
    /// Applies the same scaling as DbAssignNumericUpDown, with the check box and default values
    /// handled by DbAssignDefault through the EnableMain and FillMain overrides.
    /// </summary>
    public class DbAssignDefaultNumericUpDown : DbAssignDefault
    {
        //-- member variables --
        private NumericUpDown m_NumericUpDown;
        private decimal m_Multiplier;

        //-- constructors --
        public DbAssignDefaultNumericUpDown(DbBasicView view, CheckBox check_box, NumericUpDown up_down, Control caption, int par, string column, bool default_checked, decimal default_value, decimal nondefault_value, decimal mult)
            : base(view, check_box, caption, par, column, default_checked, default_value, nondefault_value, typeof(decimal))
        {
            m_Multiplier = mult;
            m_NumericUpDown = up_down;
            AddControl(m_NumericUpDown);
            m_NumericUpDown.ValueChanged += new EventHandler(m_NumericUpDown_ValueChanged);
        }

        //-- member functions --
        private void m_NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            Value = m_NumericUpDown.Value / m_Multiplier;
        }

        protected override void EnableMain(bool value)
        {
            m_NumericUpDown.Enabled = value;
            // Disabling also resets the display to Minimum, and that change raises ValueChanged
            // like any other.
            if (!value)
                m_NumericUpDown.Value = m_NumericUpDown.Minimum;
            m_NumericUpDown.Update();
        }
        protected override void FillMain()
        {
            decimal d = (decimal)Value;
            d *= m_Multiplier;
            // Clamped to the control's range for the same reason as in DbAssignNumericUpDown.
            if (d < m_NumericUpDown.Minimum)
                d = m_NumericUpDown.Minimum;
            if (d > m_NumericUpDown.Maximum)
                d = m_NumericUpDown.Maximum;
            m_NumericUpDown.Value = d;
            m_NumericUpDown.Update();
        }
    }

    /// <summary>
    /// Binds a text control to a decimal column holding a whole number, parses the text on every
    /// change and marks unparsable input in red.
    /// </summary>
    public class DbAssignNumericReal : DbAssignSingle
    {
        //-- member variables --
        private Control m_Control;
        private Control m_ErrorLabel;
        /// <summary>
        /// Last value that parsed or was filled in, restored when Escape is pressed.
        /// </summary>
        private decimal CorrectValue;

        //-- constructors --
        public DbAssignNumericReal(DbBasicView view, Control control, Control caption, Control ErrorLabel, int par, string column, bool ReadOnly)
            : base(view, caption, par, column, typeof(decimal))
        {
            m_Control = control;
            AddControl(control);

            m_ErrorLabel = ErrorLabel;
            if(m_ErrorLabel!= null)
            {
                AddControl(ErrorLabel);
            }
            // A read-only binding never hooks the control's events, so its text is shown but never
            // written back.
            if (!ReadOnly)
            {
                m_Control.TextChanged += new EventHandler(m_Control_TextChanged);
                m_Control.KeyDown += new KeyEventHandler(m_Control_KeyDown);
            }
        }

        private void m_Control_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape assigns the last good value back to Value.
            if (e.KeyCode == Keys.Escape)
                Value = CorrectValue;
        }

        private void InputErr()
        {
            // With an error label, the label is shown in red; without one, the input text itself
            // turns red.
            if (m_ErrorLabel != null)
            {
                m_ErrorLabel.Visible = true;
                m_ErrorLabel.ForeColor = System.Drawing.Color.Red;
            }
            else
                m_Control.ForeColor = System.Drawing.Color.Red;
        }

        //-- member functions --
        private void m_Control_TextChanged(object sender, EventArgs e)
        {
            try
            {
                decimal d;

                // A false return from an override of FormatInput counts as bad input, the same as
                // the exceptions below.
                if (!FormatInput(m_Control.Text, out d))
                {
                    InputErr();
                    return;
                }
                // Floor rounds down, so 3.7 is stored as 3 and -3.7 as -4.
                d = Decimal.Floor(d);
                // Only a good parse updates CorrectValue and clears the error marking.
                Value = CorrectValue = d;
                if (m_ErrorLabel != null)
                {
                    m_ErrorLabel.Visible = false;
                }
                else
                    m_Control.ForeColor = System.Drawing.SystemColors.WindowText;
            }
            catch (OverflowException)
            {
                InputErr();
            }
            catch (FormatException)
            {
                InputErr();
            }
        }

        protected override void ClearControl()
        {
            m_Control.Text = "";
        }
        protected sealed override void FillControl()
        {
            try
            {
                // A failed conversion blanks the control instead of passing the exception on.
                CorrectValue = (decimal)Value;
                m_Control.Text = FormatOutput(CorrectValue);
            }
            catch (OverflowException)
            {
                ClearControl();
            }
            catch (FormatException)
            {
                ClearControl();
            }
        }
        /// <summary>
        /// Subclasses can override this method and FormatInput to change how numbers are shown and
        /// parsed.
        /// </summary>
        protected virtual string FormatOutput(decimal d)
        {
            return d.ToString();
        }
        protected virtual bool FormatInput(string s, out decimal d)
        {
            // Parses through double using the current culture's number format, then casts to
            // decimal; this version never returns false.
            double v = Convert.ToDouble(s);
            d = (decimal)v;
            return true;
        }

    }

    /// <summary>
    /// Binds an OidBox control to a byte[] column holding its binary image, in both directions.
    /// </summary>
    public class DbAssignOidBox : DbAssignCommon
    {
        public CommonUtils.OidBox m_OidBox;

        /// <summary>
        /// Index returned by AddPar, used to fetch the parameter view through GetPar.
        /// </summary>
        private int m_ColumnIndex;
        private string m_ColumnName;
        /// <summary>
        /// True while SetData is loading the box, so that OidChanged does not write that value
        /// back.
        /// </summary>
        private bool m_SetData;

        public DbAssignOidBox(DbBasicView view, CommonUtils.OidBox oidBox, Label caption,
            int par, string columnName)
            : base(view)
        {
            m_OidBox = oidBox;
            m_OidBox.OidChanged += new System.EventHandler(OidChanged);
            AddControl(m_OidBox);
            AddControl(caption);

            m_ColumnName = columnName;
            m_ColumnIndex = AddPar(par, false, m_ColumnName, typeof(byte[]));
        }

        private void OidChanged(object sender, System.EventArgs e)
        {
            if (m_SetData)
                return;
            DataView view = GetPar(m_ColumnIndex);
            if (view == null || view.Count == 0)
                return;
            int index = GetIndex(view, m_ColumnName);
            if (index < 0)
                return;
            // A column of any other type makes the item not accessible, and nothing is written.
            if (view.Table.Columns[index].DataType != typeof(byte[]))
            {
                Accessible = false;
                return;
            }
            // Written straight into the row of view[0]; no EndEdit is called here.
            view[0].Row[index] = m_OidBox.OidImage;
        }

        public override void SetData(SetDataEvent e)
        {
            DataView view = GetPar(m_ColumnIndex);
            if (view == null || view.Count == 0)
                return;
            int index = GetIndex(view, m_ColumnName);
            if (index < 0)
                return;
            if (view.Table.Columns[index].DataType != typeof(byte[]))
            {
                Accessible = false;
                return;
            }
            // Guards against re-entry while a load is already running.
            if (m_SetData)
                return;
            m_SetData = true;
            // DBNull clears the box; any other value is shown as the stored array.
            if (view[0].Row[index] is DBNull)
                m_OidBox.OidImage = null;
            else
                m_OidBox.OidImage = (byte[])view[0].Row[index];
            m_SetData = false;
        }
    }

    /// <summary>
    /// Binds a group of radio buttons to one column, each button standing for its own value;
    /// checking a button stores that value.
    /// </summary>
    public class DbAssignRadioButton : DbAssignSingle
    {
        //-- member variables --
        protected class Item
        {
            public RadioButton m_Button;
            public object m_Value;
        }
        /// <summary>
        /// Buttons in the order Add was called, each paired with the value it stands for.
        /// </summary>
        protected List<Item> m_Items;

        //-- constructors --
        public DbAssignRadioButton(DbBasicView view, Control caption, int par, string column)
            : base(view, caption, par, column, typeof(object))
        {
            m_Items = new List<Item>();
        }

        //-- member functions --
        public void Add(RadioButton button, object value)
        {
            // Each button must be registered through Add to be tracked; its value is later
            // compared with Value using Equals.
            Item item = new Item();

            item.m_Button = button;
            item.m_Value = value;
            button.CheckedChanged += new EventHandler(CheckedChanged);
            m_Items.Add(item);
            AddControl(button);
        }

        private void CheckedChanged(object sender, EventArgs e)
        {
            // Ignored while m_Change is set, so check changes made by the class are not written
            // back.
            if (m_Change)
                return;
            if (!(sender is RadioButton))
                return;
            foreach (Item item in m_Items)
            {
                if (item.m_Button == (RadioButton)sender)
                {
                    // CheckedChanged also fires for the button being unchecked; only the newly
                    // checked button stores its value.
                    if (!item.m_Button.Checked)
                        break;
                    Value = item.m_Value;
                    break;
                }
            }
        }

        protected override void ClearControl()
        {
            foreach (Item item in m_Items)
                item.m_Button.Checked = false;
        }
        protected override void FillControl()
        {
            // The button whose value equals Value is checked and every other one is cleared; a
            // value matching none leaves all of them unchecked.
            foreach (Item item in m_Items)
                item.m_Button.Checked = item.m_Value.Equals(Value);
        }
    }

    /// <summary>
    /// Binds two radio buttons to a bool column: the first button stands for true, the second for
    /// false.
    /// </summary>
    public class DbAssignRadioButtonPair : DbAssignSingle
    {
        private RadioButton m_Button1;
        private RadioButton m_Button2;

        //-- constructors --
        public DbAssignRadioButtonPair(DbBasicView view, RadioButton b1, RadioButton b2, int par, string column)
            : base(view, null, par, column, typeof(object))
        {
            m_Button1 = b1;
            m_Button1.CheckedChanged += new EventHandler(CheckedChanged);
            AddControl(m_Button1);
            m_Button2 = b2;
            m_Button2.CheckedChanged += new EventHandler(CheckedChanged);
            AddControl(m_Button2);
        }

        //-- member functions --
        private void CheckedChanged(object sender, EventArgs e)
        {
            // Only a column that already holds a bool is updated; e.g. with DBNull in the column,
            // clicks change nothing.
            if (Value is bool)
            {
                if (m_Button1.Checked)
                    Value = true;
                else
                    Value = false;
            }
        }

        protected override void ClearControl()
        {
            m_Button1.Checked = false;
            m_Button2.Checked = false;
        }
        protected override void FillControl()
        {
            // A non-bool value leaves both buttons as they are.
            if (Value is bool)
            {
                if ((bool)Value)
                {
                    m_Button1.Checked = true;
                    m_Button2.Checked = false;
                }
                else
                {
                    m_Button1.Checked = false;
                    m_Button2.Checked = true;
                }
            }
        }
    }

    /// <summary>
    /// Edits a DbSecuredColumn value through a password text box that never shows the stored value,
    /// only a fixed mask.
    /// </summary>
    public class DbAssignSecureBox : DbAssignCommon
    {
        private const string m_PasswordMaskText = "*****";
        //-- member variables --
        private TextBox m_TextBox;

        private int m_ColumnIndex;
        private string m_ColumnName;
        /// <summary>
        /// True once the user has typed since entering the box; it decides whether ConsumeText
        /// writes the text.
        /// </summary>
        private bool m_TextBoxChange;

        //-- constructors --
        public DbAssignSecureBox(DbBasicView view, TextBox textBox, Label caption,
            int par, string columnName)
            : base(view)
        {
            m_ColumnName = columnName;
            m_ColumnIndex = AddPar(par, false, m_ColumnName, typeof(DbSecuredColumn));

            m_TextBox = textBox;
            m_TextBox.PasswordChar = '*';
            m_TextBox.TextChanged += new EventHandler(TextBoxChanged);
            m_TextBox.KeyDown += new KeyEventHandler(TextBoxKeyDown);
            m_TextBox.Enter += new EventHandler(TextBoxEnter);
            m_TextBox.Leave += new EventHandler(TextBoxLeave);
            AddControl(m_TextBox);
            AddControl(caption);
        }

        //-- member functions --
        private void ConsumeText(string text)
        {
            // Writes only when m_TextBoxChange is set and the column really has type
            // DbSecuredColumn; a column of any other type marks the item as not accessible.
            if (m_TextBoxChange)
            {
                DataView view = GetPar(m_ColumnIndex);
                if (view != null && view.Count != 0)
                {
                    int index = GetIndex(view, m_ColumnName);
                    if (index >= 0)
                    {
                        if (view.Table.Columns[index].DataType == typeof(DbSecuredColumn))
                        {
                            view[0].Row[index] = (DbSecuredColumn)m_TextBox.Text;
                        }
                        else                        
                        {
                            Accessible = false;
                        }
                    }
                }
            }
            // Resetting the text raises TextChanged, which sets m_TextBoxChange; clearing the flag
            // afterwards keeps the mask itself from being written.
            m_TextBox.Text = m_PasswordMaskText;
            m_TextBox.SelectAll();
            m_TextBoxChange = false;
        }

        public override void SetData(SetDataEvent e)
        {
            // Whatever the row holds, only the mask is displayed.
            m_TextBox.Text = m_PasswordMaskText;
        }

        private void TextBoxChanged(object sender, EventArgs e) { m_TextBoxChange = true; }

        private void TextBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape discards the typed text: the flag is cleared before ConsumeText, which
                // then only restores the mask.
                m_TextBoxChange = false;
                ConsumeText(m_TextBox.Text);
            }
            else if (e.KeyCode == Keys.Return)
            {
                // Return always writes the box's text, even when nothing was typed; right after
                // entering, that text is the empty string left by Clear.
                m_TextBoxChange = true;
                ConsumeText(m_TextBox.Text);
            }
        }

        private void TextBoxEnter(object sender, EventArgs e)
        {
            // Entering starts from an empty box; Clear raises TextChanged, so the flag is reset
            // after it.
            m_TextBox.Clear();
            m_TextBoxChange = false;
        }

        private void TextBoxLeave(object sender, EventArgs e)
        {
            // Leaving commits typed text; after Escape or Return the flag is already false, so
            // nothing is written twice.
            ConsumeText(m_TextBox.Text);
        }
    }

    /// <summary>
    /// Binds a TrackBar to a decimal column through the bar's integer position.
    /// </summary>
    public class DbAssignTrackBar : DbAssignSingle
    {
        //-- member variables --
        private TrackBar m_TrackBar;

        //-- constructors --
        public DbAssignTrackBar(DbBasicView view, TrackBar track_bar, Control caption, int par, string column)
            : base(view, caption, par, column, typeof(decimal))
        {
            m_TrackBar = track_bar;
            AddControl(m_TrackBar);
            m_TrackBar.ValueChanged += new EventHandler(m_TrackBar_ValueChanged);
        }

        //-- member functions --
        private void m_TrackBar_ValueChanged(object sender, EventArgs e)
        {
            Value = (decimal)m_TrackBar.Value;
        }

        protected override void ClearControl()
        {
            m_TrackBar.Value = m_TrackBar.Minimum;
        }
        protected override void FillControl()
        {
            // Clamped to the bar's range because TrackBar.Value throws outside Minimum..Maximum;
            // the int cast then drops the fraction, so 12.7 shows as 12.
            decimal d = (decimal)Value;
            if (d < (decimal)m_TrackBar.Minimum)
                d = (decimal)m_TrackBar.Minimum;
            if (d > (decimal)m_TrackBar.Maximum)
                d = (decimal)m_TrackBar.Maximum;
            m_TrackBar.Value = (int)d;
            m_TrackBar.Update();
        }
    }

    /// <summary>
    /// Default-aware TrackBar binding, with the check box and default values handled by
    /// DbAssignDefault through EnableMain and FillMain.
    /// </summary>
    public class DbAssignDefaultTrackBar : DbAssignDefault
    {
        //-- member variables --
        private TrackBar m_TrackBar;

        //-- constructors --
        public DbAssignDefaultTrackBar(DbBasicView view, CheckBox check_box, TrackBar track_bar, Control caption, int par, string column, bool default_checked, decimal default_value, decimal nondefault_value)
            : base(view, check_box, caption, par, column, default_checked, default_value, nondefault_value, typeof(decimal))
        {
            m_TrackBar = track_bar;
            AddControl(m_TrackBar);
            m_TrackBar.ValueChanged += new EventHandler(m_TrackBar_ValueChanged);
        }

        //-- member functions --
        private void m_TrackBar_ValueChanged(object sender, EventArgs e)
        {
            Value = (decimal)m_TrackBar.Value;
        }

        protected override void EnableMain(bool value)
        {
            m_TrackBar.Enabled = value;
            // Disabling also moves the bar to Minimum.
            if (!value)
                m_TrackBar.Value = m_TrackBar.Minimum;
            m_TrackBar.Update();
        }
        protected override void FillMain()
        {
            // Clamped as in DbAssignTrackBar; the int cast truncates toward zero, so -2.5 with
            // minimum -10 shows as -2.
            decimal d = (decimal)Value;
            if (d < (decimal)m_TrackBar.Minimum)
                d = (decimal)m_TrackBar.Minimum;
            if (d > (decimal)m_TrackBar.Maximum)
                d = (decimal)m_TrackBar.Maximum;
            m_TrackBar.Value = (int)d;
            m_TrackBar.Update();
        }
    }
}
