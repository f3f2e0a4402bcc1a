using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;


namespace Wrapper
{
    /// <summary>
    /// Class for ListView items
    /// </summary>
    class StpListViewItem : ListViewItem
    {
        /// <summary>
        /// Stp varible
        /// </summary>
        public int m_Stp;

        /// <summary>
        /// Constructor
        /// </summary>
        public StpListViewItem()
        {
        }
    }

    /// <summary>
    /// Tree node class for treeview item instances
    /// </summary>
    class RoutingNode : TreeNode
    {
		/// <summary>
        /// Node name
        /// </summary>
        public string m_Type;

        /// <summary>
        /// Node text variable
        /// </summary>
        public string m_Text;

        /// <summary>
        /// Brush for foreground color
        /// </summary>
        public Brush m_ForeBrush;

        /// <summary>
        /// CR number if routing item is for SIP
        /// </summary>
        public int m_Cr;

        /// <summary>
        /// Routing node constructor
        /// </summary>
        /// <param name="Type">Addres type of node</param>
        /// <param name="Text">Text dispaly in the tree</param>
        public RoutingNode(string Type, string Text)
        {
            m_Type = Type;
            m_Text = Text;
            // The node shows the type followed by the text.
            this.Text = Type + Text;
            m_ForeBrush = Brushes.Black;
            // A value of -1 means there is no CR for this node.
            m_Cr = -1;
        }

        /// <summary>
        /// Gets the node hash code from Level in the low and Index in the high 16 bits
        /// </summary>
        /// <returns>A new int HashCode</returns>
        public override int GetHashCode()
        {
            // Packs Level into the low 16 bits and Index into the high 16 bits. For example, Level
            // 2 and Index 5 give 0x00050002, which is 327682. Values above 65535 are cut off, and
            // nodes at the same position under different parents share a hash. The hash also
            // changes when a node moves.
            int HexMask;
            int Result;
            const int m_Radix = 2; // Number of bytes per part

            // Create a bitmask of 16 bits
            HexMask = (1 << (8 * m_Radix)) - 1;

            // No Mixing the bits
            Result = ((this.Level & HexMask)) | ((this.Index & HexMask) << (8*m_Radix));

            return Result;
        }
    }

    /// <summary>
    /// Serializable so it can be saved with the settings. An id of -1 means unset, and each *Active
    /// flag switches its filter on. All filters start off, and CR-only starts on.
    /// </summary>
    [Serializable]
    public class RoutingPref
    {
		/// <summary>
        /// CR
        /// </summary>
        public bool m_CrActive;
        public int m_Cr;
        public bool m_PortActive;
        public int m_Port;
        public bool m_UserActive;
        public int m_User;
        public bool m_StationActive;
        public int m_Station;
        public bool m_VirtAddrActive;
        public int m_VirtAddr;

        public bool m_CrOnly;

		/// <summary>
        /// constructor
        /// </summary>
        public RoutingPref()
        {
            m_Cr = -1;
            m_Port = -1;
            m_User = -1;
            m_Station = -1;
            m_VirtAddr = -1;

            m_CrOnly = true;

            m_CrActive = false;
            m_PortActive = false;
            m_UserActive = false;
            m_VirtAddrActive = false;
        }
    }

    class AddressBrushes
    {
        /// <summary>
        /// Keys are upper case, and lookups upper-case the input, so matching ignores case. Unknown
        /// or null names give black.
        /// </summary>
        private static Dictionary<string, Color> m_BrushDefs = new Dictionary<string, Color>();
		/// <summary>
        /// Constructor for static init
        /// </summary>
        static AddressBrushes()
        {
            // Dictionary.Add throws on a repeated key, so each name may appear only once here.
            m_BrushDefs.Add("PRI", Color.SteelBlue);
            m_BrushDefs.Add("BRI", Color.Black);

            m_BrushDefs.Add("CORNET", Color.Green);
            m_BrushDefs.Add("ASL", Color.Coral);
            m_BrushDefs.Add("AVL", Color.Orange);
            m_BrushDefs.Add("GSM", Color.IndianRed);

            m_BrushDefs.Add("AUX", Color.Black);
            m_BrushDefs.Add("BIO", Color.Black);
            
            m_BrushDefs.Add("SIP_PROXY", Color.Teal);
            m_BrushDefs.Add("SIP_GATEWAY", Color.Orchid);
            
            m_BrushDefs.Add("SMTP", Color.Yellow);
            m_BrushDefs.Add("CALLED_NUMBER", Color.Green);
            m_BrushDefs.Add("CALLED_NUMBER_TYPE", Color.Red);
            m_BrushDefs.Add("CALLING_NUMBER", Color.Blue);
            m_BrushDefs.Add("CALLING_NUMBER_TYPE", Color.Maroon);
            m_BrushDefs.Add("IN_PORT", Color.Lime);
            m_BrushDefs.Add("CALL_TYPE", Color.Olive);
            m_BrushDefs.Add("TEXT", Color.Fuchsia);

        }
        static public SolidBrush GetAddressBrush(string Address)
        {
            if (Address == null)
            {
                // Every call returns a new SolidBrush, which the caller owns.
                return new SolidBrush(Color.Black);
            }

            Color Brush = Color.Black;
            if (!m_BrushDefs.TryGetValue(Address.ToUpper(), out Brush))
            {
                Brush = Color.Black;
            }

            return new SolidBrush(Brush);
        }

        public static Color GetAddressColor(string Address)
        {
            if (Address == null)
            {
                return Color.Black;
            }

            Color Brush = Color.Black;
            if (!m_BrushDefs.TryGetValue(Address.ToUpper(), out Brush))
            {
                Brush = Color.Black;
            }

            return Brush;
        }
    }
}
