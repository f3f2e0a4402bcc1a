/*
 * Represents an IPv4 address as four octets, Number4 being the most significant, optionally with a
 * prefix length that makes it a subnet. CompareTo orders two plain addresses octet by octet.
 * Comparing an address with a subnet yields Equal when the address lies within the subnet's range
 * and Less or Greater when it lies below or above it. Two subnets always compare Equal. Equals
 * relies on CompareTo, so an address equals every subnet containing it.
 */
using System;

namespace CommonUtils.Expressions
{
    public class IPv4Address : IComparable<IPv4Address>
    {
        public const int Less = -1;
        public const int Greater = 1;
        public const int Equal = 0;

        public IPv4Address(int number4, int number3, int number2, int number1)
        {
            Number4 = number4;
            Number3 = number3;
            Number2 = number2;
            Number1 = number1;
            MaskUsed = false;
            Mask = 0;
        }

        public IPv4Address(int number4, int number3, int number2, int number1, int mask)
        {
            Number4 = number4;
            Number3 = number3;
            Number2 = number2;
            Number1 = number1;
            MaskUsed = true;
            Mask = mask;
        }

        public override bool Equals(object obj)
        {
            IPv4Address address = obj as IPv4Address;
            if (address == null)
                return false;

            return (CompareTo(address) == Equal);

        }

        public override int GetHashCode()
        {
            // Packs the low byte of each octet into one int with Number4 highest; the mask takes
            // no part.
            return ((Number4 & 0xff) << 24 | (Number3 & 0xff) << 16 | (Number2 & 0xff) << 8 | Number1 & 0xff);
        }

        /// <summary>
        /// mask is the number of prefix bits left for this octet. With clear, only the top mask
        /// bits are kept (low bound); otherwise the remaining bits are set (high bound). Example:
        /// mask 3 and number 200 give 200 &amp; 0xE0 = 192 or 200 | 0x1F = 223. At or below 0 the
        /// octet becomes 0 or 255; at 8 or above it is unchanged.
        /// </summary>
        int MaskNumber(int number, int mask, bool clear)
        {
            if (mask <= 0)
            {
                if (clear)
                    return 0;
                else
                    return 255;
            }
            if (mask >= 8)
                return number;
            if (clear)
                return (number & (0xff >> (8 - mask)) << (8 - mask));
            else
                return (number | (0xff >> mask));
        }

        int CompareNumbers(IPv4Address address)
        {
            if (Number4 < address.Number4)
                return Less;
            if (Number4 > address.Number4)
                return Greater;
            if (Number3 < address.Number3)
                return Less;
            if (Number3 > address.Number3)
                return Greater;
            if (Number2 < address.Number2)
                return Less;
            if (Number2 > address.Number2)
                return Greater;
            if (Number1 < address.Number1)
                return Less;
            if (Number1 > address.Number1)
                return Greater;
            return Equal;
        }

        int CompareSubnet(IPv4Address address1, IPv4Address address2)
        {
            IPv4Address addr1 = new IPv4Address(
                MaskNumber(address2.Number4, address2.Mask, true),
                MaskNumber(address2.Number3, address2.Mask - 8, true),
                MaskNumber(address2.Number2, address2.Mask - 16, true),
                MaskNumber(address2.Number1, address2.Mask - 24, true)
                );

            IPv4Address addr2 = new IPv4Address(
                MaskNumber(address2.Number4, address2.Mask, false),
                MaskNumber(address2.Number3, address2.Mask - 8, false),
                MaskNumber(address2.Number2, address2.Mask - 16, false),
                MaskNumber(address2.Number1, address2.Mask - 24, false)
                );

            int result1 = address1.CompareNumbers(addr1);
            if (result1 == Less)
                return Less;
            else if (result1 == Equal)
                return Equal;

            int result2 = address1.CompareNumbers(addr2);
            if (result2 == Greater)
                return Greater;
            else if (result2 == 0)
                return Equal;

            return Equal;
        }

        public int CompareTo(IPv4Address address)
        {
            if (!MaskUsed && !address.MaskUsed)
            {
                return CompareNumbers(address);
            }
            else if (!MaskUsed && address.MaskUsed)
            {
                return CompareSubnet(this, address);
            }
            else if (MaskUsed && !address.MaskUsed)
            {
                // The subnet is this instance, so the result is flipped to express this instance
                // relative to address.
                int result = CompareSubnet(address, this);
                if (result == Less)
                    return Greater;
                else if (result == Greater)
                    return Less;
                else if (result == Equal)
                    return Equal;
                else
                    return Equal;
            }
            else
            {
                return Equal;
            }
        }

        public int Number4 { get; private set; }

        public int Number3 { get; private set; }

        public int Number2 { get; private set; }

        public int Number1 { get; private set; }

        public bool MaskUsed { get; private set; }

        public int Mask { get; private set; }
    }
}
