/*
 * Holds one internal static integer whose storage FixedAddressValueType keeps at one fixed
 * address.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Resources;
using CommonUtils;
using CommonUtils.Security;
using CommonAppAPI.WinForms;

internal class Module1
{
    [FixedAddressValueType]
    internal static Int32 al;
}
