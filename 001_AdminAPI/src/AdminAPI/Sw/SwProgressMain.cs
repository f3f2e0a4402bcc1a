/*
 * Builds a three-tab page in which each tab has a master list on the left and a dependent view on
 * the right. The constructor links each list to its right-hand view with AddChildView, so choosing
 * a row drives the view beside it. The tone tab reuses the sequence list class with a tone filter
 * set.
 */
using System.Windows.Forms;

namespace AdminAPI.Sw
{
	/// <summary>
	/// Progress tones page: on the first tab the sequences (SW_PROGRESS) with the commands of the
	/// selected one, on the second the tone sources with the sequences that play the selected tone,
	/// on the third the file sources with their files per language.
	/// </summary>
	public class SwProgressMain : Wrapper.DbBasicView
	{
		private TabControl tabControl1;
		private TabPage tabPageSeq;
		private TabPage tabPageTone;
		private TabPage tabPageFile;
		private SplitContainer splitSeq;
		private SplitContainer splitTone;
		private SplitContainer splitFile;
		private SwProgressSeqList seqList;
		private SwProgressSeqProp seqProp;
		private SwProgressToneList toneList;
		private SwProgressSeqList toneSeqList;
		private SwProgressFileList fileList;
		private SwProgressFileProp fileProp;

		public SwProgressMain()
		{
			InitializeComponent();
			// The links can only be made after InitializeComponent, because the fields are still
			// null until it creates the controls.
			seqList.AddChildView(seqProp);
			// sequences whose commands play the selected tone (Par(SourceId) of the tone list)
			toneSeqList.m_ProgressFilter = "ToneSourceId";
			toneList.AddChildView(toneSeqList);
			fileList.AddChildView(fileProp);
		}

		/// <summary>
		/// Docks both controls to fill their panels and puts them in a new split container that
		/// fills the page.
		/// </summary>
		private static SplitContainer Split(TabPage page, Control left, Control right)
		{
			SplitContainer split = new SplitContainer();
			split.Dock = DockStyle.Fill;
			// FixedPanel keeps the list's width when the page is resized, so only the right-hand
			// view grows or shrinks.
			split.FixedPanel = FixedPanel.Panel1;
			left.Dock = DockStyle.Fill;
			right.Dock = DockStyle.Fill;
			split.Panel1.Controls.Add(left);
			split.Panel2.Controls.Add(right);
			page.Controls.Add(split);
			// The list starts 200 pixels wide. This is set last, once the split is placed on its
			// page.
			split.SplitterDistance = 200;
			return split;
		}

		private void InitializeComponent()
		{
			this.tabControl1 = new TabControl();
			this.tabPageSeq = new TabPage();
			this.tabPageTone = new TabPage();
			this.tabPageFile = new TabPage();
			this.seqList = new SwProgressSeqList();
			this.seqProp = new SwProgressSeqProp();
			this.toneList = new SwProgressToneList();
			this.toneSeqList = new SwProgressSeqList();
			this.fileList = new SwProgressFileList();
			this.fileProp = new SwProgressFileProp();
			this.SuspendLayout();
			this.tabControl1.Dock = DockStyle.Fill;
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.Size = new System.Drawing.Size(604, 474);
			this.tabControl1.Controls.Add(this.tabPageSeq);
			this.tabControl1.Controls.Add(this.tabPageTone);
			this.tabControl1.Controls.Add(this.tabPageFile);
			this.tabPageSeq.Name = "tabPageSeq";
			this.tabPageSeq.Tag = "SW_PROGRESS_TAB_SEQUENCES";
			this.tabPageSeq.Text = "Sequences";
			this.tabPageTone.Name = "tabPageTone";
			this.tabPageTone.Tag = "SW_PROGRESS_TAB_TONES";
			this.tabPageTone.Text = "Tones";
			this.tabPageFile.Name = "tabPageFile";
			this.tabPageFile.Tag = "SW_PROGRESS_TAB_FILES";
			this.tabPageFile.Text = "Files";
			this.seqList.Name = "seqList";
			this.seqProp.Name = "seqProp";
			this.toneList.Name = "toneList";
			this.toneSeqList.Name = "toneSeqList";
			this.fileList.Name = "fileList";
			this.fileProp.Name = "fileProp";
			this.splitSeq = Split(this.tabPageSeq, this.seqList, this.seqProp);
			this.splitTone = Split(this.tabPageTone, this.toneList, this.toneSeqList);
			this.splitFile = Split(this.tabPageFile, this.fileList, this.fileProp);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.tabControl1);
			this.Name = "SwProgressMain";
			this.Size = new System.Drawing.Size(604, 474);
			this.ResumeLayout(false);
		}
	}
}
