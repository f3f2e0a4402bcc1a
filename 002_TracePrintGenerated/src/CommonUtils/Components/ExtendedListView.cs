/*
 * Detaches all three image lists before base disposal runs, so the list view no longer references
 * them; when disposing is false, nothing here runs.
 */
using System;
using System.Windows.Forms;

namespace CommonUtils.Components
{
    public class ExtendedListView : ListView
    {
        #region IDisposable Members

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                base.LargeImageList = null;
                base.SmallImageList = null;
                base.StateImageList = null;
                base.Dispose(disposing);
            }
        }
        #endregion
    }
}
