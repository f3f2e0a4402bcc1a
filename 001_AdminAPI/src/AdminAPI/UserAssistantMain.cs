using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CommonUtils;
using Wrapper;

namespace AdminAPI
{
	namespace CC
	{
		namespace Users
		{
			/// <summary>
			/// Shows the assistant settings of the parent's user. It shows UserAssistantNone when
			/// the user has none.
			/// </summary>
			public class UserAssistantMain : AdminAPI.CC.Wrapper.DbVariableView
			{
				private System.ComponentModel.IContainer components;

				public UserAssistantMain()
				{
					// This call is required by the Windows.Forms Designer.
					InitializeComponent();
				}
				public override void Init()
				{
					// Reads the assistant row for the user taken from the parent and provides its
					// id to the child views.
					int par_id = AddNeededPar("ASSIST_USERPARS", "", "id,idu", "idu=Par(UserId)", "");
					AddProvidedParFromColumn("id", par_id, "id");
					AddProvidedParFromParent("UserId");
					// An id of -1 or no id selects the empty view. Any other id falls through to
					// UserAssistant.
					AddView(new decimal(-1), typeof(UserAssistantNone));
					AddView(null, typeof(UserAssistantNone));
					SetDefaultView(typeof(UserAssistant));
					SetVariablePar(par_id, "id");
				}

				/// <summary> 
				/// Clean up any resources being used.
				/// </summary>
				protected override void Dispose( bool disposing )
				{
					if( disposing )
					{
						if(components != null)
						{
							components.Dispose();
						}
					}
					base.Dispose( disposing );
				}

				#region Designer generated code
				/// <summary> 
				/// Required method for Designer support - do not modify 
				/// the contents of this method with the code editor.
				/// </summary>
				private void InitializeComponent()
				{
					this.components = new System.ComponentModel.Container();
					this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
				}
				#endregion
			}
		}
	}
}
