/*
 * Callback type that takes a control definition and returns nothing.
 */
using CommonUtils.ContextLinks;

namespace CommonUtils.Navigator
{
    public delegate void SetUserControl(CommonControlDef def);
}
