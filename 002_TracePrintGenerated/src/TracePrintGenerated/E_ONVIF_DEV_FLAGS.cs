/*
 * Device feature bits 1, 2 and 4; they combine, so HAS_DISPLAY | HAS_CAMERA is 6.
 */
namespace TracePrintGenerated
{
    using System;

    [Flags]
    public enum E_ONVIF_DEV_FLAGS
    {
        HAS_CAMERA = 4,
        HAS_DISPLAY = 2,
        HAS_NUMERIC_KEYBOARD = 1,
    }
}
