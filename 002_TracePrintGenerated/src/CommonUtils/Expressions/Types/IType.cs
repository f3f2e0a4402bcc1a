/*
 * Operations on expression values; every operation, comparisons and logical And/Or included, takes
 * and returns IType, so results chain, and RealValue exposes the underlying object.
 */
namespace CommonUtils.Expressions.Types
{
    public interface IType
    {
        IType Plus(IType value);
        IType Minus(IType vaue);
        IType UnaryMinus();
        IType BitwiseNot();
        IType Multiplicate(IType b);
        IType Divide(IType b);
        IType Modulo(IType b);
        IType BitwiseAnd(IType b);
        IType BitwiseOr(IType b);
        IType ShiftLeft(IType b);
        IType ShiftRight(IType b);
        /// <summary>
        /// Overloads object.Equals, but takes an IType and returns an IType instead of a bool.
        /// </summary>
        IType Equals(IType b);
        IType NotEquals(IType b);
        IType Less(IType b);
        IType Greater(IType b);
        IType LessOrEquals(IType b);
        IType GreaterOrEquals(IType b);
        IType And(IType b);
        IType Or(IType b);

        object RealValue { get; }
    }
}
