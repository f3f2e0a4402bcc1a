namespace solid_tools
{
    partial class TraceWindow
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "TraceWindow";
            this.Text = "TraceWindow";
            this.ResumeLayout(false);
        }
    }
}
