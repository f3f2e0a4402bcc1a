/*
 * Token kinds for numeric expressions: arithmetic, bitwise, logical and comparison operators, then
 * End, then operand kinds such as symbols, numbers, booleans and IP addresses, and finally
 * brackets.
 */
using System;


namespace CommonUtils.Expressions
{
    public enum NumericExpesionOperator
    {
        Plus,
        Minus,
        UnaryMinus,
        Mul,
        Div,
        Mod,
        And,
        Or,
        Not,
        SLeft,
        SRight,

        LogicalAnd,
        LogicalOr,
        Less,
        LessOrEqual,
        Greater,
        GreaterOrEqual,
        Equal,
        NotEqual,

        End,
        Symbol,
        Numeric,
        Boolean,
        IPv4,
        IPv6,
        LBracket,
        RBracket
    }
}
