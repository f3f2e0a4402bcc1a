/*
 * Edits a byte-array column through an OidBox bound to the given Mib. BeginEdit loads the cell
 * bytes into the box, EndEdit copies the box's bytes back and reports them, and Get renders the
 * bytes as text with the box's GetPath.
 */
using System.Data;
using System.Windows.Forms;

namespace CommonUtils
{
	public class FastDataGridOidBox : FastDataGridItem
	{
		public OidBox m_OidBox;

		public FastDataGridOidBox(Mib mib, bool wildcard)
		{
			m_OidBox = new OidBox();
			m_OidBox.MibServer = mib;
			m_OidBox.WildCardEnabled = wildcard;
			AssingControl(m_OidBox);
		}

		public override string Get(DataRow row, bool edit)
		{
			if(Grid == null)
			{
				return string.Empty;
			}

			if (ColumnPos == -1)
			{
				return string.Empty;
			}

			// The cell must hold a byte array; a DBNull cell makes this cast throw
			// InvalidCastException.
			return m_OidBox.GetPath((byte[])row[ColumnPos], true);
		}

		public override bool BeginEdit(DataRow row)
		{
			if (Grid == null)
			{
				return false;
			}

			if (ColumnPos == -1)
			{
				return false;
			}
			m_OidBox.OidImage = (byte[])row[ColumnPos];
			return true;
		}

		public override void EndEdit(DataRow row)
		{
			if (Grid == null)
			{
				return;
			}

			if (ColumnPos == -1)
			{
				return;
			}
			
			row[ColumnPos] = m_OidBox.OidImage;
			EditDone(row[ColumnPos]);
		}
	}
}
