namespace CommonUtils
{
    /// <summary>
    /// Contains "Windows Message" message codes.
    /// </summary>
    public class WndProcCodes
    {
        /// <summary>
        /// Mouse double click.
        /// </summary>
        public const int WM_LBUTTONDBLCLK = 0x203;
    }
}
