/*
 * Modal progress form that overlays a progress bar on the last line of its list box. The bar fills
 * the space to the right of that line's text. Each ShowProgress call re-places the bar on whatever
 * line is last and resets it to zero.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Wrapper
{
    /// <summary>
    /// The saving form
    /// </summary>
    public partial class DbSaveForm : DbModalForm    
    {
        /// <summary>The minimal width of the progress bar</summary>
        private const int MIN_PROGRESS_SIZE = 30;

        /// <summary>Constructor</summary>
        public DbSaveForm()
        {
            InitializeComponent();
        }

        /// <summary>Shows the progress</summary>
        /// <param name="maximum">The maximum</param>
        public void ShowProgress(int maximum)
        {
            // With no items there is no line to attach the bar to, so the call does nothing.
            if(this.listBox1.Items.Count > 0)
            {
                Rectangle rect = this.listBox1.GetItemRectangle(listBox1.Items.Count - 1);
                // Making the list box the parent puts the bar in list coordinates, matching the
                // item rectangle's Y.
                this.progressBar.Parent = this.listBox1;
                this.progressBar.Maximum = maximum;
                this.progressBar.Value = 0;
                Size sz = TextRenderer.MeasureText(this.listBox1.Items[listBox1.Items.Count - 1].
                    ToString(), this.listBox1.Font);
                rect = this.listBox1.GetItemRectangle(listBox1.Items.Count - 1);
				// The bar gets the width left after the text, minus an 8-pixel margin. A 363-wide
				// list with 200-pixel text gives 155, and anything under 30 is raised to 30.
				sz.Width = this.listBox1.Width - sz.Width - 8;
                if (sz.Width < DbSaveForm.MIN_PROGRESS_SIZE)
                {
                    sz.Width = DbSaveForm.MIN_PROGRESS_SIZE;
                }
                this.progressBar.Size = new Size(sz.Width, sz.Height);
                this.progressBar.Location = new Point(this.listBox1.Width - sz.Width - 8, 
                    rect.Location.Y);
                this.progressBar.Visible = true;
            }
        }
    }
}
