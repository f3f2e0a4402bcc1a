/*
 * Edits the SIP phone-book source, held in the SIP_PB_SOURCE set as one row: a type combo, a
 * source-object combo, and a warning label with a repair button. When the type value changes, the
 * object combo's items are rebuilt to fit the new type. When the user changes the type, SourceId
 * is also reset to -1. AssignSipPbError shows the warning whenever the set does not have exactly
 * one row, and its button adds the missing row or deletes the extra ones.
 */
using System;
using System.Data;
using Wrapper;

namespace AdminAPI.Net
{
	public partial class NetSipPbMain: Wrapper.DbBasicView
	{
		private int m_Par;
		private int m_DestPar;
		private Wrapper.DbAssignComboBox m_PbSrcType;
		private AssignDestIdComboBox m_PbSrcId;

		public NetSipPbMain()
		{
			InitializeComponent();
		}

		public override void Init()
		{
			m_Par = AddNeededPar( "SIP_PB_SOURCE", "0", "" );
			// Base handle of the destination parameters; the list for one type is at m_DestPar +
			// destDef.Par.
			m_DestPar = CCDest.AddParams( this );

			m_PbSrcType = new Wrapper.DbAssignComboBox( this, cbPbSrcType, lbPbSrcType, m_Par, "SourceType" );
			m_PbSrcType.AddEnumFiller( "SIP_PB_SOURCE_TYPE", "SIPPB_SRC_TYPE_" );
			m_PbSrcType.ValueChanged += new Wrapper.WrapperObjectDel( this.TypeValueChange );
			m_PbSrcType.UserValueChanged += new Wrapper.WrapperObjectDel( this.TypeUserValueChange );

			m_PbSrcId = new AssignDestIdComboBox( this, cbPbSrcId, lbPbSrcId, m_Par, "SourceId" );

			AddAssign( m_PbSrcType );
			AddAssign( m_PbSrcId );
			AddAssign( new AssignSipPbError( this, label1, button1, m_Par ) );
		}

		/// <summary>
		/// With a null type the object combo is disabled. A StdPar type gets a "none" entry (-1)
		/// followed by names from its own parameter; with m_DestPar 10 and destDef.Par 2, parameter
		/// 12 is used. Any other type, or one with no definition, gets only "none" and is disabled.
		/// </summary>
		private void TypeValueChange( object val )
		{
			String destType = (String)val;

			if( null == destType )
			{
				m_PbSrcType.Enabled = true;
				m_PbSrcId.Enabled = false;
				return;
			}

			m_PbSrcType.Enabled = true;

			CCDestDef destDef = CCDest.GetDestDef( destType );

			if( null != destDef )
			{
				CCDestType type = destDef.Type;

				if( type == CCDestType.StdPar )
				{
					m_PbSrcId.Enabled = true;
					m_PbSrcId.ItemsClear();
					m_PbSrcId.AddConstFiller( (decimal)-1, "COMMON_NONE" );
					m_PbSrcId.AddParFiller( m_DestPar + destDef.Par, "Name", destDef.IdName );
					m_PbSrcId.ItemsReset();
				}
				else
				{
					m_PbSrcId.Enabled = false;
					m_PbSrcId.ItemsClear();
					m_PbSrcId.AddConstFiller( (decimal)-1, "COMMON_NONE" );
					m_PbSrcId.ItemsReset();
				}
			}
			else
			{
				m_PbSrcId.Enabled = false;
				m_PbSrcId.ItemsClear();
				m_PbSrcId.AddConstFiller( (decimal)-1, "COMMON_NONE" );
				m_PbSrcId.ItemsReset();
			}
		}

		/// <summary>
		/// Runs only on user edits. The stored SourceId points into the previous type's list, so it
		/// is set to -1 (none) in the first row.
		/// </summary>
		private void TypeUserValueChange( object val )
		{
			String destType = (String)val;

			if( null == destType )
			{
				return;
			}

			DataView view = GetNeededPar( null, m_Par );

			if( null == view )
			{
				return;
			}

			view[0].Row["SourceId"] = (decimal)-1;
		}
	}

	public class AssignSipPbError: Wrapper.DbAssignCommon
	{
		private int m_Par;
		private System.Windows.Forms.Label m_Label;
		private System.Windows.Forms.Button m_Button;

		public AssignSipPbError( Wrapper.DbBasicView view, System.Windows.Forms.Label label, System.Windows.Forms.Button button, int par )
			: base( view )
		{
			m_Par = par;

			m_Label = label;
			m_Button = button;

			button.Click += new System.EventHandler( this.button_Click );

			AddPar( par, true, "Id", typeof( decimal ) );
		}

		public override void ClearData()
		{
			m_Label.Visible = false;
			m_Button.Visible = false;
		}

		public override void SetData( Wrapper.SetDataEvent e )
		{
			// With no data the warning is shown with whatever text the label already has.
			DataView pbSrc = GetPar( m_Par );

			if( null == pbSrc )
			{
				m_Label.Visible = true;
				m_Button.Visible = true;
				return;
			}

			if( 1 != pbSrc.Count )
			{
				// Zero rows picks ERROR1 and two or more picks ERROR2; the label text is looked up
				// from that tag.
				m_Label.Tag = (pbSrc.Count <= 0) ? "GLOBAL_LOCALIZATION_ERROR1" : "GLOBAL_LOCALIZATION_ERROR2";
				m_Label.Text = CommonUtils.National.GetText( m_Label.Tag.ToString() );
				m_Label.Visible = true;
				m_Button.Visible = true;
				return;
			}

			m_Label.Visible = false;
			m_Button.Visible = false;
		}

		private void button_Click( object sender, EventArgs e )
		{
			DataView pbSrc = GetPar( m_Par );

			if( null == pbSrc )
			{
				return;
			}

			// With no rows, one row is inserted for "0". With several rows, the first is kept and
			// the rest are deleted in one Begin/End block; for 3 rows, indexes 1 and 2 go.
			if( pbSrc.Count <= 0 )
			{
				m_View.m_Accessor.Begin( null );
				m_View.m_Accessor.Insert( "SIP_PB_SOURCE", "0" );
				m_View.m_Accessor.End();
			}
			else if( pbSrc.Count > 1 )
			{
				m_View.m_Accessor.Begin( null );

				for( Int32 idx = 1; idx < pbSrc.Count; idx++ )
				{
					m_View.m_Accessor.Delete( pbSrc[idx].Row );
				}

				m_View.m_Accessor.End();
			}
		}
	}
}
