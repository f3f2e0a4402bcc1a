using System;
using System.Text;

namespace CommonUtils.Expressions
{
    /// <summary>
    /// An IPv6 address, optionally with a prefix length. As with IPv4Address, an address compares
    /// Equal to a subnet that contains it, and two subnets always compare Equal.
    /// </summary>
    public class IPv6Address : IComparable<IPv6Address>
    {
        public const int Less = -1;
        public const int Greater = 1;
        public const int Equal = 0;

        /// <summary>
        /// Groups as the parser leaves them: numbers[7] is the first group, the leftPartCount groups
        /// before a "::" come first, the rightPartCount groups after it follow at once, and the
        /// gap between them is zeros.
        /// </summary>
        public IPv6Address(int[] numbers, int leftPartCount, int rightPartCount)
            : this(numbers, leftPartCount, rightPartCount, 0, 8)
        {
            MaskUsed = false;
        }

        public IPv6Address(int[] numbers, int leftPartCount, int rightPartCount, int prefix)
            : this(numbers, leftPartCount, rightPartCount, 0, 8)
        {
            MaskUsed = true;
            Mask = prefix;
        }

        /// <summary>
        /// The embedded IPv4 address fills the last two groups.
        /// </summary>
        public IPv6Address(int[] numbers, int leftPartCount, int rightPartCount, IPv4Address ipv4)
            : this(numbers, leftPartCount, rightPartCount, 2, 6)
        {
            Groups[6] = (ipv4.Number4 & 0xff) << 8 | (ipv4.Number3 & 0xff);
            Groups[7] = (ipv4.Number2 & 0xff) << 8 | (ipv4.Number1 & 0xff);
            MaskUsed = ipv4.MaskUsed;
            Mask = ipv4.MaskUsed ? 96 + ipv4.Mask : 0;
        }

        IPv6Address(int[] numbers, int leftPartCount, int rightPartCount, int tail, int end)
        {
            Groups = new int[8];
            for (int i = 0; i < leftPartCount && i < end; i++)
                Groups[i] = numbers[7 - i] & 0xffff;
            for (int i = 0; i < rightPartCount; i++)
                Groups[end - rightPartCount + i] = numbers[7 - leftPartCount - i] & 0xffff;
        }

        /// <summary>
        /// The eight 16-bit groups, Groups[0] first.
        /// </summary>
        public int[] Groups { get; private set; }

        public bool MaskUsed { get; private set; }

        public int Mask { get; private set; }

        public override bool Equals(object obj)
        {
            IPv6Address address = obj as IPv6Address;
            if (address == null)
                return false;
            return CompareTo(address) == Equal;
        }

        public override int GetHashCode()
        {
            int hash = 0;
            foreach (int g in Groups)
                hash = hash * 31 + g;
            return hash;
        }

        static int Sign(int value)
        {
            return value < 0 ? Less : (value > 0 ? Greater : Equal);
        }

        int CompareGroups(int[] groups)
        {
            for (int i = 0; i < 8; i++)
                if (Groups[i] != groups[i])
                    return Sign(Groups[i] - groups[i]);
            return Equal;
        }

        /// <summary>
        /// First (clear) or last address of the subnet.
        /// </summary>
        int[] Bound(bool clear)
        {
            int[] groups = new int[8];
            for (int i = 0; i < 8; i++)
            {
                int bits = Math.Max(0, Math.Min(16, Mask - i * 16));
                int keep = bits == 0 ? 0 : (0xffff << (16 - bits)) & 0xffff;
                groups[i] = clear ? Groups[i] & keep : (Groups[i] & keep) | (~keep & 0xffff);
            }
            return groups;
        }

        int CompareToSubnet(IPv6Address subnet)
        {
            if (CompareGroups(subnet.Bound(true)) == Less)
                return Less;
            if (CompareGroups(subnet.Bound(false)) == Greater)
                return Greater;
            return Equal;
        }

        public int CompareTo(IPv6Address address)
        {
            if (!MaskUsed && !address.MaskUsed)
                return CompareGroups(address.Groups);
            if (!MaskUsed)
                return CompareToSubnet(address);
            if (!address.MaskUsed)
                return -address.CompareToSubnet(this);
            return Equal;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < 8; i++)
            {
                if (i > 0)
                    sb.Append(':');
                sb.Append(Groups[i].ToString("x"));
            }
            if (MaskUsed)
                sb.Append('/').Append(Mask);
            return sb.ToString();
        }
    }
}
