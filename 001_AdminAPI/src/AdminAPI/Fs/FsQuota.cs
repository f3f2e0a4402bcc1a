using System.Windows.Forms;
using Wrapper;

namespace AdminAPI.Fs
{
	/// <summary>
	/// The storage quota of one FS_QUOTA row (the columns the logical quotas grid shows): usage,
	/// largest item, number of items, item life and deleting the oldest item. The owning view binds
	/// it to its parameter with Assign.
	/// </summary>
	public class FsQuota : UserControl
	{
		private Label[] m_Labels;
		private NumericUpDown m_Usage, m_MaxSize, m_Number, m_Life;
		private CheckBox m_DeleteOldest;
		private int m_LabelsSize = 100;

		public FsQuota()
		{
			string[] tags = { "FS_QUOTA_USAGE", "FS_QUOTA_ITEM_MAX_SIZE", "FS_QUOTA_ITEM_NUMBER", "FS_QUOTA_ITEM_LIFE" };
			m_Labels = new Label[tags.Length];
			NumericUpDown[] ups = new NumericUpDown[tags.Length];
			for (int i = 0; i < tags.Length; i++)
			{
				m_Labels[i] = new Label();
				m_Labels[i].Text = tags[i];
				m_Labels[i].Name = "label" + (i + 1);
				m_Labels[i].Location = new System.Drawing.Point(0, 6 + i * 28);
				ups[i] = new NumericUpDown();
				ups[i].Maximum = uint.MaxValue;
				ups[i].Name = "numericUpDown" + (i + 1);
				ups[i].Location = new System.Drawing.Point(m_LabelsSize, 4 + i * 28);
				ups[i].Width = 120;
				Controls.Add(m_Labels[i]);
				Controls.Add(ups[i]);
			}
			m_Usage = ups[0];
			m_MaxSize = ups[1];
			m_Number = ups[2];
			m_Life = ups[3];
			m_DeleteOldest = new CheckBox();
			m_DeleteOldest.Text = "FS_QUOTA_ITEM_DELETE_OLDEST";
			m_DeleteOldest.Name = "checkBox1";
			m_DeleteOldest.AutoSize = true;
			m_DeleteOldest.Location = new System.Drawing.Point(m_LabelsSize, 4 + tags.Length * 28);
			Controls.Add(m_DeleteOldest);
			LabelsSize = m_LabelsSize;
		}

		/// <summary>Width of the captions; the fields start right of them.</summary>
		public int LabelsSize
		{
			get { return m_LabelsSize; }
			set
			{
				m_LabelsSize = value;
				foreach (Label l in m_Labels)
					l.Width = value;
				foreach (Control c in Controls)
					if (!(c is Label))
						c.Left = value;
			}
		}

		public void Assign(DbBasicView view, int par)
		{
			view.Assign(m_Usage, m_Labels[0], par, "UseQuota", 1);
			view.Assign(m_MaxSize, m_Labels[1], par, "MaxFileSize", 1);
			view.Assign(m_Number, m_Labels[2], par, "MaxNumberOfFiles", 1);
			view.Assign(m_Life, m_Labels[3], par, "TimeAlive", 1);
			view.Assign(m_DeleteOldest, null, par, "Flags_DELETE_OLDEST");
		}
	}
}
