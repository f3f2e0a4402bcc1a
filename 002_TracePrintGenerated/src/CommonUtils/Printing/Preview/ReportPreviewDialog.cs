using System;
using System.Windows.Forms;

namespace CommonUtils.Printing.Preview
{
    /// <summary>
    /// Print preview of a ReportDocument. DialogClosed is raised once the preview window is closed.
    /// </summary>
    public class ReportPreviewDialog : PrintPreviewDialog
    {
        public event EventHandler DialogClosed;

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (DialogClosed != null)
                DialogClosed(this, e);
        }
    }
}
