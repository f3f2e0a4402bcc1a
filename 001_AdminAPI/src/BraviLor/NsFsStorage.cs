using System.ComponentModel;
using System.Windows.Forms;
using Wrapper;

namespace BraviLor
{
	/// <summary>
	/// File-system storage view whose storage location is read from the NS_FS_STORAGE_LOCATION
	/// parameter.
	/// </summary>
	public class NsFsStorage : AdminAPI.Fs.FsStorage
	{
		private System.ComponentModel.IContainer components = null;

		public NsFsStorage()
		{
			InitializeComponent();
			// Set after InitializeComponent so the designer setup cannot overwrite it.
			StorageLocation="NS_FS_STORAGE_LOCATION";
		}
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
