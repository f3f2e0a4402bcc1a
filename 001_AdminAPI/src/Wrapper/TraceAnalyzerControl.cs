using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Wrapper
{
	/// <summary>
	/// Base for the analyzer's views. LoadSettings, SetAnalyzer and Display do nothing here and are
	/// meant to be overridden. The TraceAnalyzer property only stores the analyzer and has no other
	/// effect.
	/// </summary>
	public class TraceAnalyzerControl : UserControl
	{
		internal TraceAnalyzer m_TraceAnalyzer;
       	public bool m_LoadingSettings;
		public Control m_Parent;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private IContainer components;

		public TraceAnalyzerControl()
		{
			this.InitializeComponent();
		}

		internal TraceAnalyzer TraceAnalyzer
		{
			get
			{
				return m_TraceAnalyzer;
			}
			set
			{
				m_TraceAnalyzer = value;
			}
		}

		public virtual void LoadSettings()
		{

		}
		public virtual void SetAnalyzer()
		{

		}
		public virtual void Display()
		{

		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }

		#endregion
	}
}
