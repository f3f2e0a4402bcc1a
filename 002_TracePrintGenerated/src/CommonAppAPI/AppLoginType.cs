/*
 * Declares two login modes, Advance (0) and Custom (1).
 */
using System.Windows.Forms;
using System.Xml.Serialization;
using CommonUtils.Security;
using CommonUtils;

namespace CommonAppAPI
{
    public enum AppLoginType
    {
        Advance = 0,
        Custom = 1
    };
}
