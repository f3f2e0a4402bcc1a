/*
 * Implements the runtime values of an expression evaluator as IType objects that carry out
 * operators themselves: the left operand's method receives the right operand and returns a new
 * value. AType makes every operator report a TypeError by default, so each concrete type overrides
 * only what it supports. BoolType has equality and logic, IPv4Type and IPv6Type have equality and
 * ordering, and LongType has arithmetic, bitwise, shift and comparison operators. UnknownType
 * stands for a value that cannot be known: arithmetic with it yields another UnknownType,
 * comparisons with it yield false, And with a boolean gives false and Or gives the other boolean.
 * No operator changes either operand.
 */
using System;
using CommonUtils;

namespace CommonUtils.Expressions.Types
{
    /// <summary>
    /// Base for all value types; every operator left unoverridden reports a TypeError that names
    /// this type and the operand's type.
    /// </summary>
    public abstract class AType : IType
    {
        /// <summary>
        /// Validates the right operand before a typed operation: a null b is reported as
        /// SyntaxError, and a b that is not a T as TypeError with both type names. Callers then
        /// cast with 'as T' and rely on this check having passed; UnknownType operands are screened
        /// out before the call, so they never reach the TypeError.
        /// </summary>
        protected void CheckValue<T>(IType value) where T : class
        {
            if (value == null)
            {
                NumericExpresion.NumericExpresionException.Throw(
                    NumericExpresion.NumericExpresionError.SyntaxError,
                    "Cannot perform operation! Second value is null!"
                );
            }
            else
            {
                var obj = value as T;
                if (obj == null)
                {
                    NumericExpresion.NumericExpresionException.Throw(
                        NumericExpresion.NumericExpresionError.TypeError,
                        "Operation not allowed!",
                        GetType().Name,
                        value.GetType().Name
                    );
                }
            }
        }

        /// <summary>
        /// Reports a binary operator this type does not support, naming both operand types.
        /// </summary>
        protected void OperationNotAllowed(IType value)
        {
            NumericExpresion.NumericExpresionException.Throw(
                NumericExpresion.NumericExpresionError.TypeError,
                "Operation not allowed!",
                GetType().Name,
                value.GetType().Name
            );
        }

        /// <summary>
        /// Unary variant used by UnaryMinus and BitwiseNot, naming only this type.
        /// </summary>
        void OperationNotAllowed()
        {
            NumericExpresion.NumericExpresionException.Throw(
                NumericExpresion.NumericExpresionError.TypeError,
                "Operation not allowed!",
                GetType().Name
            );
        }

        /// <summary>
        /// Each default operator reports a TypeError through OperationNotAllowed and then returns
        /// null; subclasses override only the operators they support.
        /// </summary>
        public virtual IType Plus(IType b)
        {
            OperationNotAllowed(b);
            return null;
        }
        public virtual IType Minus(IType b)
        {
            OperationNotAllowed(b);
            return null;
        }
        public virtual IType UnaryMinus()
        {
            OperationNotAllowed();
            return null;
        }
        public virtual IType BitwiseNot()
        {
            OperationNotAllowed();
            return null;
        }
        public virtual IType Multiplicate(IType b)
        {
            OperationNotAllowed(b);
            return null;
        }
        public virtual IType Divide(IType b)
        {
            OperationNotAllowed(b);
            return null;
        }
        public virtual IType Modulo(IType b)
        {
            OperationNotAllowed(b);
            return null;
        }
        public virtual IType BitwiseAnd(IType b)
        {
            OperationNotAllowed(b);
            return null;
        }
        public virtual IType BitwiseOr(IType b)
        {
            OperationNotAllowed(b);
            return null;
        }
        public virtual IType ShiftLeft(IType b)
        {
            OperationNotAllowed(b);
            return null;
        }
        public virtual IType ShiftRight(IType b)
        {
            OperationNotAllowed(b);
            return null;
        }
        /// <summary>
        /// Overloads, not overrides, object.Equals: when the argument's static type is IType, this
        /// version is chosen and yields an expression value instead of a bool.
        /// </summary>
        public virtual IType Equals(IType b)
        {
            OperationNotAllowed(b);
            return null;
        }
        public virtual IType NotEquals(IType b)
        {
            OperationNotAllowed(b);
            return null;
        }
        public virtual IType Less(IType b)
        {
            OperationNotAllowed(b);
            return null;
        }
        public virtual IType Greater(IType b)
        {
            OperationNotAllowed(b);
            return null;
        }
        public virtual IType LessOrEquals(IType b)
        {
            OperationNotAllowed(b);
            return null;
        }
        public virtual IType GreaterOrEquals(IType b)
        {
            OperationNotAllowed(b);
            return null;
        }
        public virtual IType And(IType b)
        {
            OperationNotAllowed(b);
            return null;
        }
        public virtual IType Or(IType b)
        {
            OperationNotAllowed(b);
            return null;
        }
        /// <summary>
        /// Boxed underlying value (bool, long, address, or a placeholder object) for code outside
        /// the operator methods.
        /// </summary>
        public abstract object RealValue { get; }
    }

    /// <summary>
    /// Boolean value; every comparison in these types returns a BoolType.
    /// </summary>
    public class BoolType : AType
    {
        public BoolType(bool value)
        {
            Value = value;
        }
        /// <summary>
        /// Lets operators write (BoolType)expr; each use allocates a new instance.
        /// </summary>
        public static explicit operator BoolType(bool value)
        {
            return new BoolType(value);
        }
        /// <summary>
        /// Value equality with another BoolType, so two instances holding true are equal as
        /// objects; GetHashCode follows the same value, so equal instances hash alike.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var bt = obj as BoolType;
            if (bt == null) return false;
            return Value == bt.Value;
        }
        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }
        /// <summary>
        /// Comparing with UnknownType gives false instead of an error, for both Equals and
        /// NotEquals.
        /// </summary>
        public override IType Equals(IType b)
        {
            if (b is UnknownType) return (BoolType)false;
            CheckValue<BoolType>(b);
            return (BoolType)(Value == (b as BoolType).Value);
        }
        public override IType NotEquals(IType b)
        {
            if (b is UnknownType) return (BoolType)false;
            CheckValue<BoolType>(b);
            return (BoolType)!(Value == (b as BoolType).Value);
        }
        /// <summary>
        /// With UnknownType on the right, And gives false and Or gives this value, so unknown acts
        /// like false in both.
        /// </summary>
        public override IType And(IType b)
        {
            if (b is UnknownType) return (BoolType)false;
            CheckValue<BoolType>(b);
            return (BoolType)(Value && (b as BoolType).Value);
        }
        public override IType Or(IType b)
        {
            if (b is UnknownType) return (BoolType)Value;
            CheckValue<BoolType>(b);
            return (BoolType)(Value || (b as BoolType).Value);
        }

        public bool Value { get; set; }
        public override object RealValue
        {
            get { return Value; }
        }
    }

    /// <summary>
    /// Wraps an IPv4Address for equality and ordering only; arithmetic falls through to AType's
    /// TypeError.
    /// </summary>
    public class IPv4Type : AType
    {
        public IPv4Type(IPv4Address value)
        {
            Value = value;
        }

        public override IType Equals(IType b)
        {
            if (b is UnknownType) return (BoolType)false;
            CheckValue<IPv4Type>(b);
            var ip = b as IPv4Type;
            return (BoolType)(Value.Equals(ip.Value));
        }
        public override IType NotEquals(IType b)
        {
            if (b is UnknownType) return (BoolType)false;
            CheckValue<IPv4Type>(b);
            var ip = b as IPv4Type;
            return (BoolType)!(Value.Equals(ip.Value));
        }
        public override IType Less(IType b)
        {
            if (b is UnknownType) return (BoolType)false;
            CheckValue<IPv4Type>(b);
            var ip = b as IPv4Type;
            // Ordering relies on IPv4Address.CompareTo returning exactly -1, 0 or 1; Less is true
            // only for -1 and Greater only for 1.
            return (BoolType)(Value.CompareTo(ip.Value) == -1);
        }
        public override IType LessOrEquals(IType b)
        {
            if (b is UnknownType) return (BoolType)false;
            CheckValue<IPv4Type>(b);
            var ip = b as IPv4Type;
            // CompareTo is read once, and either -1 or 0 counts as less-or-equal.
            int cmp = Value.CompareTo(ip.Value);
            return (BoolType)(cmp == -1 || cmp == 0);
        }
        public override IType Greater(IType b)
        {
            if (b is UnknownType) return (BoolType)false;
            CheckValue<IPv4Type>(b);
            var ip = b as IPv4Type;
            return (BoolType)(Value.CompareTo(ip.Value) == 1);
        }
        public override IType GreaterOrEquals(IType b)
        {
            if (b is UnknownType) return (BoolType)false;
            CheckValue<IPv4Type>(b);
            var ip = b as IPv4Type;
            int cmp = Value.CompareTo(ip.Value);
            return (BoolType)(cmp == 1 || cmp == 0);
        }

        public IPv4Address Value { get; set; }
        public override object RealValue
        {
            get { return Value; }
        }
    }

    /// <summary>
    /// Same scheme as IPv4Type for IPv6Address, with the same reliance on CompareTo returning -1, 0
    /// or 1.
    /// </summary>
    public class IPv6Type : AType
    {
        public IPv6Type(IPv6Address value)
        {
            Value = value;
        }

        public override IType Equals(IType b)
        {
            if (b is UnknownType) return (BoolType)false;
            CheckValue<IPv6Type>(b);
            var ip = b as IPv6Type;
            return (BoolType)(Value.Equals(ip.Value));
        }
        public override IType NotEquals(IType b)
        {
            if (b is UnknownType) return (BoolType)false;
            CheckValue<IPv6Type>(b);
            var ip = b as IPv6Type;
            return (BoolType)!(Value.Equals(ip.Value));
        }
        public override IType Less(IType b)
        {
            if (b is UnknownType) return (BoolType)false;
            CheckValue<IPv6Type>(b);
            var ip = b as IPv6Type;
            return (BoolType)(Value.CompareTo(ip.Value) == -1);
        }
        public override IType LessOrEquals(IType b)
        {
            if (b is UnknownType) return (BoolType)false;
            CheckValue<IPv6Type>(b);
            var ip = b as IPv6Type;
            int cmp = Value.CompareTo(ip.Value);
            return (BoolType)(cmp == -1 || cmp == 0);
        }
        public override IType Greater(IType b)
        {
            if (b is UnknownType) return (BoolType)false;
            CheckValue<IPv6Type>(b);
            var ip = b as IPv6Type;
            return (BoolType)(Value.CompareTo(ip.Value) == 1);
        }
        public override IType GreaterOrEquals(IType b)
        {
            if (b is UnknownType) return (BoolType)false;
            CheckValue<IPv6Type>(b);
            var ip = b as IPv6Type;
            int cmp = Value.CompareTo(ip.Value);
            return (BoolType)(cmp == 1 || cmp == 0);
        }

        public IPv6Address Value { get; set; }
        public override object RealValue
        {
            get { return Value; }
        }
    }

    /// <summary>
    /// 64-bit integer value; binary operators accept only another LongType or UnknownType, so
    /// mixing it with BoolType or an address type is a TypeError.
    /// </summary>
    public class LongType : AType
    {
        public LongType(long value)
        {
            Value = value;
        }

        public static explicit operator LongType(long value)
        {
            return new LongType(value);
        }

        /// <summary>
        /// Value equality with another LongType, paired with a hash code derived from the same
        /// value.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var lt = obj as LongType;
            if (lt == null) return false;
            return Value == lt.Value;
        }
        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        /// <summary>
        /// Arithmetic with UnknownType on the right yields UnknownType; in the default unchecked
        /// context overflow wraps, e.g. long.MaxValue + 1 gives long.MinValue.
        /// </summary>
        public override IType Plus(IType b)
        {
            if (b is UnknownType) return new UnknownType();
            CheckValue<LongType>(b);
            return (LongType)(Value + (b as LongType).Value);
        }
        public override IType Minus(IType b)
        {
            if (b is UnknownType) return new UnknownType();
            CheckValue<LongType>(b);
            return (LongType)(Value - (b as LongType).Value);
        }
        /// <summary>
        /// Needs no operand check; in an unchecked context -long.MinValue stays long.MinValue.
        /// </summary>
        public override IType UnaryMinus()
        {
            return (LongType)(-Value);
        }
        /// <summary>
        /// Flips all 64 bits, e.g. 5 becomes -6.
        /// </summary>
        public override IType BitwiseNot()
        {
            return (LongType)~Value;
        }
        public override IType Multiplicate(IType b)
        {
            if (b is UnknownType) return new UnknownType();
            CheckValue<LongType>(b);
            return (LongType)(Value * (b as LongType).Value);
        }
        public override IType Divide(IType b)
        {
            if (b is UnknownType) return new UnknownType();
            CheckValue<LongType>(b);
            // Integer division truncates toward zero, e.g. -7 / 2 gives -3; a zero divisor throws
            // DivideByZeroException.
            return (LongType)(Value / (b as LongType).Value);
        }
        public override IType Modulo(IType b)
        {
            if (b is UnknownType) return new UnknownType();
            CheckValue<LongType>(b);
            // The remainder takes the dividend's sign, e.g. -7 % 2 gives -1; a zero divisor also
            // throws.
            return (LongType)(Value % (b as LongType).Value);
        }
        public override IType BitwiseAnd(IType b)
        {
            if (b is UnknownType) return new UnknownType();
            CheckValue<LongType>(b);
            return (LongType)(Value & (b as LongType).Value);
        }
        public override IType BitwiseOr(IType b)
        {
            if (b is UnknownType) return new UnknownType();
            CheckValue<LongType>(b);
            return (LongType)(Value | (b as LongType).Value);
        }
        public override IType ShiftLeft(IType b)
        {
            if (b is UnknownType) return new UnknownType();
            CheckValue<LongType>(b);
            // The count is cast to int, and C# uses only its low 6 bits for a long, so 1 << 65
            // gives 2 and a count of -1 shifts by 63.
            return (LongType)(Value << (int)(b as LongType).Value);
        }
        public override IType ShiftRight(IType b)
        {
            if (b is UnknownType) return new UnknownType();
            CheckValue<LongType>(b);
            // Arithmetic shift copies the sign bit in, e.g. -8 >> 1 gives -4.
            return (LongType)(Value >> (int)(b as LongType).Value);
        }
        /// <summary>
        /// Comparisons with UnknownType yield false, so Equals and NotEquals can both be false for
        /// the same pair.
        /// </summary>
        public override IType Equals(IType b)
        {
            if (b is UnknownType) return (BoolType)false;
            CheckValue<LongType>(b);
            return (BoolType)(Value == (b as LongType).Value);
        }
        public override IType NotEquals(IType b)
        {
            if (b is UnknownType) return (BoolType)false;
            CheckValue<LongType>(b);
            return (BoolType)!(Value == (b as LongType).Value);
        }
        public override IType Less(IType b)
        {
            if (b is UnknownType) return (BoolType)false;
            CheckValue<LongType>(b);
            return (BoolType)(Value < (b as LongType).Value);
        }
        public override IType Greater(IType b)
        {
            if (b is UnknownType) return (BoolType)false;
            CheckValue<LongType>(b);
            return (BoolType)(Value > (b as LongType).Value);
        }
        public override IType LessOrEquals(IType b)
        {
            if (b is UnknownType) return (BoolType)false;
            CheckValue<LongType>(b);
            return (BoolType)(Value <= (b as LongType).Value);
        }
        public override IType GreaterOrEquals(IType b)
        {
            if (b is UnknownType) return (BoolType)false;
            CheckValue<LongType>(b);
            return (BoolType)(Value >= (b as LongType).Value);
        }

        public long Value { get; set; }
        public override object RealValue
        {
            get { return Value; }
        }
    }

    /// <summary>
    /// Placeholder for a value that cannot be determined; it absorbs arithmetic and makes every
    /// comparison false.
    /// </summary>
    public class UnknownType : AType
    {
        /// <summary>
        /// A new object per instance, so the RealValue of two unknowns never refers to the same
        /// object.
        /// </summary>
        private object m_value = new object();
        public override object RealValue
        {
            get { return m_value; }
        }

        /// <summary>
        /// Every arithmetic, bitwise and shift operator here returns a new UnknownType without
        /// examining b, so even null or BoolType operands pass.
        /// </summary>
        public override IType Plus(IType b)
        {
            return new UnknownType();
        }
        public override IType Minus(IType b)
        {
            return new UnknownType();
        }
        public override IType UnaryMinus()
        {
            return new UnknownType();
        }
        public override IType BitwiseNot()
        {
            return new UnknownType();
        }
        public override IType Multiplicate(IType b)
        {
            return new UnknownType();
        }
        public override IType Divide(IType b)
        {
            return new UnknownType();
        }
        public override IType Modulo(IType b)
        {
            return new UnknownType();
        }
        public override IType BitwiseAnd(IType b)
        {
            return new UnknownType();
        }
        public override IType BitwiseOr(IType b)
        {
            return new UnknownType();
        }
        public override IType ShiftLeft(IType b)
        {
            return new UnknownType();
        }
        public override IType ShiftRight(IType b)
        {
            return new UnknownType();
        }

        /// <summary>
        /// Every comparison is false whatever b is, including NotEquals.
        /// </summary>
        public override IType Equals(IType b)
        {
            return (BoolType)false;
        }
        public override IType NotEquals(IType b)
        {
            return (BoolType)false;
        }
        public override IType Less(IType b)
        {
            return (BoolType)false;
        }
        public override IType Greater(IType b)
        {
            return (BoolType)false;
        }
        public override IType LessOrEquals(IType b)
        {
            return (BoolType)false;
        }
        public override IType GreaterOrEquals(IType b)
        {
            return (BoolType)false;
        }
        /// <summary>
        /// Two unknowns stay unknown; with a BoolType, And is false whatever that value is, and any
        /// other operand is reported as a TypeError.
        /// </summary>
        public override IType And(IType b)
        {
            if (b is UnknownType) return new UnknownType();
            var tmp = b as BoolType;
            if (tmp == null) OperationNotAllowed(b);
            return (BoolType)false;
        }
        /// <summary>
        /// With a BoolType, Or returns that operand's value, e.g. unknown Or true gives true,
        /// matching BoolType.Or treating unknown as false.
        /// </summary>
        public override IType Or(IType b)
        {
            if (b is UnknownType) return new UnknownType();
            var tmp = b as BoolType;
            if (tmp == null) OperationNotAllowed(b);
            return (BoolType)tmp.Value;
        }
    }
}
