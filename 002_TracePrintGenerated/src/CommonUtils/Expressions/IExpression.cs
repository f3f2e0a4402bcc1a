/*
 * Contract for a named boolean expression that can be refreshed and that reports its new value to
 * listeners through ValueChanged.
 */
namespace CommonUtils.Expressions
{
    public delegate void ExpressionValueChanged(IExpression sender, bool value);

    public interface IExpression
    {
        bool Value { get; set; }
        string Name { get; }

        event ExpressionValueChanged ValueChanged;

        bool Refresh();
        bool RefreshFlag { get; set; }
        void ForceCallbacks();
    }
}
