/*
 * Operators handled by the expression types, listed unary first, then multiplicative, additive,
 * shift, comparison and logical; visible only inside the assembly.
 */
namespace CommonUtils.Expressions.Types
{
    enum Operand
    {
        UnaryMinus,
        UnaryNot,
        Mul,
        Div,
        Mod,
        Plus,
        Minus,
        SLeft,
        SRight,
        Less,
        LessOrEqual,
        Greater,
        GreaterOrEqual,
        Equal,
        NotEqual,
        And,
        Or,
        LogicalAnd,
        LogicalOr
    }
}
