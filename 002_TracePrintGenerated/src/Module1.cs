using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Resources;
using CommonUtils.TextStream;
using CommonUtils;
using CommonUtils.Serialization;
using CommonUtils.Security;
using CommonAppAPI.WinForms;
using RALNONO.Framework.Kernel;
using RALNONO.Framework.Trace;
using RALNONO.DataBases.Print;
using RALNONO.Framework.Modules;
using RALNONO.Framework.Compiler;
using RALNONO.Framework.Kernel.TypesHi;

internal class Module1
{
    /// <summary>
    /// Pins the static's storage at a fixed address so native code can keep a pointer to it across
    /// garbage collections.
    /// </summary>
    [FixedAddressValueType]
    internal static Int32 al;
}
