/*
 * A modal picker that fills a combo box from the Id and Name columns of the given DataView and
 * returns the chosen Id. OK starts disabled and is enabled only while an item is selected, so a
 * caller that gets DialogResult.OK from ShowDialog can then read GroupId.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace AdminAPI.Net
{
	public partial class NetLdapPartition : Form
	{
		/// <summary>
		/// Holds one row's name and Id; ToString returns the name, which is the text the combo box
		/// shows.
		/// </summary>
		class Item
		{
			public string Name { get; private set; }
			public decimal Value { get; private set; }

			public Item( string name, decimal value )
			{
				Name = name;
				Value = value;
			}

			public override string ToString()
			{
				return Name;
			}
		}

		public NetLdapPartition( DataView groups )
		{
			InitializeComponent();

			int idCol = groups.Table.Columns.IndexOf( "Id" );
			int nameCol = groups.Table.Columns.IndexOf( "Name" );

			foreach( DataRowView row in groups )
			{
				comboOrgUnit.Items.Add( new Item( (string)row[nameCol], (decimal)row[idCol] ) );
			}
		}

		public decimal GroupId
		{
			// Read this only after OK: with nothing selected the cast gives null and reading Value
			// throws.
			get { return ((Item)comboOrgUnit.SelectedItem).Value; }
		}

		private void comboOrgUnit_SelectedIndexChanged( object sender, EventArgs e )
		{
			btOk.Enabled = (comboOrgUnit.SelectedItem != null);
		}

		private void btOk_Click( object sender, EventArgs e )
		{
			this.DialogResult = DialogResult.OK;
		}
	}
}
