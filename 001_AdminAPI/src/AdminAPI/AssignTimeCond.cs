/*
 * Builds a selector for a time condition, stored as a decimal id where 0 means none, in one of two
 * forms. It is either a combo box bound to a column of one parameter's first row, or a column
 * added to a fast data grid. The shared private constructor requests the time conditions list and
 * three owner lists (users, logins, groups), keyed by the owner type string found in each
 * condition's Owner_Type column. The public constructors then either add a grid item or register a
 * helper assign with the view. Both forms label each condition with its owner's name when the
 * owner resolves, and offer a None entry for id 0.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CommonUtils;
using Wrapper;

namespace AdminAPI
{
	/// <summary>
	/// Summary description for AssignTimeCond.
	/// </summary>
    public class AssignTimeCond
    {
        #region private member
        
        /// <summary>
        /// Maps an owner type string ("USER", "LOGIN", "GROUP") to the view parameter and the name
        /// and id columns used to turn an Owner_Id into a display name. Any other type, such as
        /// "DEFAULT", resolves to no owner.
        /// </summary>
        private Dictionary<string, TimeCondOwnerDef> m_ParsDef;
        /// <summary>
        /// The index returned by view.AddNeededPar for the time conditions list. It is passed to
        /// both the helper and the grid item so they read the same list.
        /// </summary>
        private int m_TimeConditions;
        /// <summary>
        /// The id that means "no time condition". The grid item shows the localized COMMON_NONE
        /// text for it, and DeleteObsolete never removes the entry with id 0.
        /// </summary>
        private static readonly decimal m_NoneTimeCond = 0;
        /// <summary>
        /// Set only on the grid path. On the combo box path it stays null, so GetItem returns null
        /// there.
        /// </summary>
        private DbAssignFastDataGridTimeCond m_GridCombo;
        private string m_ColName;
        private int m_Par;
        #endregion

        /// <summary>
        /// Combo box path: par is the parameter whose first row holds the selected id in column
        /// colName.
        /// </summary>
        public AssignTimeCond( DbBasicView view, ComboBox box, Label label, int par, string colName ):
            this( view, par, null, box, label, -1, -1, colName )
        {            
        }
		
		/// <summary>
		/// Same as the overload above, with the column name fixed to "TimeCond".
		/// </summary>
		public AssignTimeCond( DbBasicView view, ComboBox box, Label label, int par ):
		    this( view, par, null, box, label, -1, -1, "TimeCond" )
		{            
		}

        /// <summary>
        /// Grid path: colIdx is where the column is inserted among the grid items, and -1 appends
        /// it at the end. No par is needed, because the grid supplies the row being edited.
        /// </summary>
        public AssignTimeCond( DbBasicView view, DbAssignFastDataGrid grid, string colName, int colIdx, int width ):
            this( view, -1, grid, null, null, colIdx, width, colName )
        {
        }

        public AssignTimeCond( DbBasicView view, DbAssignFastDataGrid grid, string colName, int width ):
            this( view, -1, grid, null, null, -1, width, colName )
        {
        }

        /// <summary>
        /// Chains to the shared constructor first, so m_ParsDef and m_TimeConditions exist before
        /// either form is built. A null box selects the grid path. On that path par is -1 and is
        /// not used.
        /// </summary>
        private AssignTimeCond( DbBasicView view, int par, DbAssignFastDataGrid grid, ComboBox box, Label label, int colIdx, int width, string colName ):
            this( view, colName, par )
        {
            if( box == null )
            {
                m_GridCombo = new DbAssignFastDataGridTimeCond( grid, m_ParsDef, m_TimeConditions );
                m_GridCombo.HeaderText = "TC_0";
                m_GridCombo.ColumnName = colName;
                m_GridCombo.Width = width;
                if( colIdx == -1 )
                    grid.m_Grid.Items.Add( m_GridCombo );
                else
                    grid.m_Grid.Items.Insert( colIdx, m_GridCombo );
                grid.GetNeededPar( m_TimeConditions );
            }
            else
                view.AddAssign( new AssignTimeCondHelper( view, m_Par, m_TimeConditions, colName, box, label, m_ParsDef ) );
        }
		
        public FastDataGridItem GetItem()
        {
            return m_GridCombo;
        }

        /// <summary>
        /// The owner type keys added here must match the Owner_Type values stored in the time
        /// conditions. Both GetOwner methods look them up by exact string.
        /// </summary>
        private AssignTimeCond( DbBasicView view, string colName, int par )
        {
            m_ColName = colName;
            m_Par = par;
            m_TimeConditions = view.AddNeededPar( "DB_TIME_CONDITIONS", "", "", null, "Name" );
            m_ParsDef = new Dictionary<string, TimeCondOwnerDef>();
            m_ParsDef.Add("USER", new TimeCondOwnerDef( view.AddNeededPar( "CCT_USERS", "", "Name" ), "Name", "Id" ));
            m_ParsDef.Add( "LOGIN", new TimeCondOwnerDef( view.AddNeededPar( "SEC_LOGINS", "", "UserName_Login" ), "UserName_Login", "Id" ));
            m_ParsDef.Add("GROUP", new TimeCondOwnerDef( view.AddNeededPar( "CCT_GROUPS", "", "Name" ), "Name", "Id" ));
        }
		#region Assing Time Condition
        /// <summary>
        /// The combo box form. It keeps the combo's items across SetData calls and adds or removes
        /// entries by comparing them with the current data, rather than rebuilding the list.
        /// </summary>
        private class AssignTimeCondHelper:DbAssignCommon
        {
            #region private members
            
            private Dictionary<string, TimeCondOwnerDef> m_ParsDef;
            private ComboBox m_Combo;
            private Label    m_Caption;
            private int      m_TimePar;
            private int      m_Par;
            private string   m_TimeCondColName;
            private DataRow  m_Row;
			#endregion

			public AssignTimeCondHelper( DbBasicView view, int par, int timePar, string timeCondColName, ComboBox comboBox, Label caption, Dictionary<string, TimeCondOwnerDef> parsDef ):base( view )
			{
				m_Combo = comboBox;
				m_Caption = caption;
				m_TimeCondColName = timeCondColName;
				// Builds its own dictionary, storing the index that this assign's AddPar returns
				// for each owner list. GetPar in this class is later called with those indices,
				// not with the view's.
				m_ParsDef = new Dictionary<string, TimeCondOwnerDef>();
				m_TimePar = AddPar( timePar, true, new DbAssignColumn( "Name", typeof(string) ), new DbAssignColumn( "Owner_Type", typeof(string) ), new DbAssignColumn( "Owner_Id", typeof(decimal) ) );
				m_Par = AddPar( par, true, new DbAssignColumn( timeCondColName, typeof( decimal ) ));
				foreach(string parName in parsDef.Keys)
				{
					m_ParsDef.Add(parName,
                        new TimeCondOwnerDef( AddPar( parsDef[parName].m_Par, true, new DbAssignColumn( parsDef[parName].m_NameCol, typeof( string ) ) ),
						    parsDef[parName].m_NameCol, parsDef[parName].m_IdCol ));
				}
			}

			public override void SetEnabled(bool value)
			{
				m_Combo.Enabled   = value;
				m_Caption.Enabled = value;
			}

			/// <summary>
			/// Flow: take the bound row, add missing entries, prune stale ones, sort, then select
			/// the row's current id. Events are unhooked meanwhile, so the refill does not write
			/// back into the row.
			/// </summary>
			public override void SetData(SetDataEvent e)
			{
				System.Data.DataView parData = null;
				parData = GetPar(m_Par);
				// With no bound row there is nothing to select or write to, so the combo is
				// disabled and emptied.
				if (parData == null || parData.Count == 0)
				{
					SetEnabled(false);
					m_Combo.Items.Clear();
					return;
				}
				// Remembered so the selection handler knows which row to write the chosen id into.
				m_Row = parData[0].Row;

				System.Data.DataView timeData = GetPar(m_TimePar);

				UnhookEvents();
				SetEnabled(true);
				// The None entry has owner type null and owner id -1. IsInCombo keeps it from
				// being added again on later calls, since the items are not cleared while data
				// exists.
				if (!IsInCombo(m_NoneTimeCond, null, (decimal)(-1)))
					m_Combo.Items.Add(new TimeCond(m_NoneTimeCond, null, (decimal)(-1), CommonUtils.National.GetText("COMMON_NONE"), null, null));
				if (timeData != null)
				{
					foreach(DataRowView row in timeData)
					{
						// A DBNull Owner_Id becomes -1, so entries without an owner can still be
						// compared as decimals.
						decimal ownerId = row["Owner_Id"] is decimal ? (decimal)row["Owner_Id"] : (decimal)(-1);
						if (!IsInCombo((decimal)row["Id"], row["Owner_Type"].ToString(), ownerId))
							m_Combo.Items.Add(new TimeCond((decimal)row["Id"], row["Owner_Type"].ToString(), ownerId, row["Name"].ToString(), GetOwner(row["Owner_Type"].ToString(), ownerId), row.Row));
					}	
				
					// Pruning runs after adding, so it sees the full list. Sorted then orders
					// entries by their ToString text.
					DeleteObsolete(timeData);
					m_Combo.Sorted = true;
					SelectTimeCond((decimal)(m_Row[m_TimeCondColName]));
				}
				HookEvents();
			}

			/// <summary>
			/// Returns the name of the first owner row whose id column equals id. It returns null
			/// for a null or "DEFAULT" type, a type not in m_ParsDef, or no matching id. Example:
			/// type "GROUP" and id 7 returns the Name of the group row with Id 7.
			/// </summary>
			private string GetOwner(string type, decimal id)
			{
				if (type == null || type == "DEFAULT")
					return null;

				TimeCondOwnerDef parDef = null;
				m_ParsDef.TryGetValue(type, out parDef);
				if (parDef != null)
				{
					System.Data.DataView parView = GetPar(parDef.m_Par);
					foreach(System.Data.DataRowView row in parView)
					{
						if ((decimal)row[parDef.m_IdCol] == id)
							return row[parDef.m_NameCol].ToString();
					}
				}
				return null;
			}

			/// <summary>
			/// Selects the first entry whose id matches. If none matches, the previous selection
			/// stays.
			/// </summary>
			private void SelectTimeCond(decimal id)
			{
				foreach(TimeCond item in m_Combo.Items)
					if (item.m_Id == id)
					{
						m_Combo.SelectedItem = item;
						break;
					}

			}
			
			/// <summary>
			/// An entry counts only if id, owner type, owner id and the currently resolved owner
			/// name all match. An entry whose owner was renamed therefore counts as missing: the
			/// renamed entry is added, and DeleteObsolete removes the old one.
			/// </summary>
			private bool IsInCombo(decimal id, string ownerType, decimal ownerId)
			{
				foreach(TimeCond item in m_Combo.Items)
					if (item.m_Id == id
					&& item.m_OwnerType == ownerType
					&& item.m_OwnerId == ownerId
					&& item.m_Owner == GetOwner(ownerType, ownerId))
						return true;
				return false;
			}

			/// <summary>
			/// Applies the same DBNull-to-minus-1 rule for Owner_Id as SetData, so it compares
			/// equal with the values stored in the entries.
			/// </summary>
			private bool IsInDataView(System.Data.DataView time, decimal id, string ownerType, decimal ownerId)
			{
				foreach(DataRowView item in time)
					if ((decimal)item["Id"] == id
					&& item["Owner_Type"].ToString() == ownerType
					&& (item["Owner_Id"] is decimal ? (decimal)item["Owner_Id"] : (decimal)(-1)) == ownerId)
						return true;
				return false;
			}
		
			/// <summary>
			/// Walks backward so that RemoveAt does not shift entries not yet visited. An entry is
			/// removed when no row has its id, type and owner id, or when its owner name no longer
			/// resolves the same. The id 0 entry is kept.
			/// </summary>
			public void DeleteObsolete(System.Data.DataView time)
			{
				if (m_Combo.Items == null || m_Combo.Items.Count == 0)
					return;

				TimeCond item;
				for(int i = m_Combo.Items.Count - 1; i >= 0; i--)
				{
					item = m_Combo.Items[i] as TimeCond;
					if (item.m_Id != (decimal)0 && (!IsInDataView(time, item.m_Id, item.m_OwnerType, item.m_OwnerId) || item.m_Owner != GetOwner(item.m_OwnerType, item.m_OwnerId)))
						m_Combo.Items.RemoveAt(i);
				}
			}

			/// <summary>
			/// Re-resolves owner names only for entries built from a data row; the None entry has
			/// no row. Refresh then repaints the combo with the new text.
			/// </summary>
			public void RefreshOwners()
			{
				foreach(AssignTimeCond.TimeCond item in m_Combo.Items)
				{
					if (item.m_Row != null)
						item.m_Owner = GetOwner(item.m_Row["Owner_Type"].ToString(), (decimal)item.m_Row["Owner_Id"]);
				}
				m_Combo.Refresh();
			}

			public void HookEvents()
			{
				m_Combo.SelectedIndexChanged += new EventHandler(m_Combo_SelectedIndexChanged);
			}

			public void UnhookEvents()
			{
				m_Combo.SelectedIndexChanged -= new EventHandler(m_Combo_SelectedIndexChanged);
			}

			/// <summary>
			/// Writes the chosen entry's id into the remembered row's time condition column.
			/// </summary>
			private void m_Combo_SelectedIndexChanged(object sender, EventArgs e)
			{
				if (m_Row != null && m_Combo.SelectedItem != null)
					m_Row[m_TimeCondColName] = ((TimeCond)m_Combo.SelectedItem).m_Id;
			}
		}
        private class TimeCondEnumFiller : DbAssignEnumFiller
        {
            public TimeCondEnumFiller( DbAssignEnum parent, int par, string timeCondColName, Dictionary<string, TimeCondOwnerDef> parsDef ):base( parent )
            {
            }

            public override void Fill( IList collection )
            {
            }
        }
        #endregion

        #region DbAssignFastDataGridTimeCond
        /// <summary>
        /// The grid form. It fills the grid's shared combo box from scratch at the start of each
        /// edit, and formats cell text directly from the time conditions list.
        /// </summary>
        private class DbAssignFastDataGridTimeCond : FastDataGridItem
        {
            private DbAssignFastDataGrid m_Grid;
            private Dictionary<string, TimeCondOwnerDef> m_ParsDef;
            private int m_TimeConditions;
            private DataRow m_Row;

            public DbAssignFastDataGridTimeCond( DbAssignFastDataGrid grid, Dictionary<string, TimeCondOwnerDef> parsDef, int timeCondiditons )
            {                
                m_ParsDef = parsDef;
                m_Grid = grid;
                m_TimeConditions = timeCondiditons;
                m_Row = null;
            }            

            /// <summary>
            /// Returns false when the item has no grid or column position. Otherwise it lists None
            /// first, then each condition, selects the cell's current value, hands the combo to the
            /// grid and keeps the row for EndEdit.
            /// </summary>
            public override bool BeginEdit( DataRow row )
            {
							if(Grid == null || ColumnPos == -1) 
								return false;
							ComboBox combo = Grid.GetComboBox();
							object curVal = row[ColumnPos];
							combo.Sorted = true;
							combo.Items.Clear();
              // The None entry stores the text key COMMON_NONE with localize set, so its text is
              // translated when displayed.
              combo.Items.Add( new TimeCond( "COMMON_NONE", (decimal)0, true ) );
              System.Data.DataView timeConditions = m_Grid.GetNeededPar( m_TimeConditions );
              if( timeConditions != null && timeConditions.Count > 0 )
              {
                  foreach( DataRowView row1 in timeConditions )
                  {
                      string name = row1["Name"].ToString();
                      // The owner is appended only when Owner_Id is a decimal and Owner_Type is
                      // not DBNull. Example: condition "Weekend" owned by group "Support" shows as
                      // "Weekend (Support)".
                      if( row1["Owner_Id"] is Decimal  && row1["Owner_Type"] != DBNull.Value )
                      {
                          string owner = GetOwner( row1["Owner_Type"].ToString(), (decimal)row1["Owner_Id"] );
                          name = owner == null ? name : name + " (" + owner + ")";
                      }
                          
                      combo.Items.Add( new TimeCond( name, (decimal)row1["Id"], false ) );
                  }
              }
                                           
              SelectComboRow( combo, (decimal)curVal );
              Grid.SetComboBox();
              m_Row = row;
              return true;
            }

            private void SelectComboRow(System.Windows.Forms.ComboBox combo, decimal val)
            {
                foreach(TimeCond comboitem in combo.Items)
                    if((decimal)comboitem.m_Value == val)
                    {
                        combo.SelectedItem = comboitem;
                        break;
                    }                
            }

		    /// <summary>
		    /// Writes the selected entry's value into the column of the row saved by BeginEdit,
		    /// then forgets that row.
		    /// </summary>
		    public override void EndEdit(DataRow row)
		    {
							if(row == null ||  Grid == null || ColumnPos == -1) 
								return;
							ComboBox combo = Grid.GetComboBox();
							if(combo.SelectedItem != null)
							{
					    		TimeCond timeCond =(TimeCond)combo.SelectedItem;
								m_Row.BeginEdit();
		 				   		m_Row[ColumnPos]  = (decimal)timeCond.m_Value;
								m_Row.EndEdit();
							}
		        m_Row = null;
		    }

		    /// <summary>
		    /// Produces the cell text. It returns "" when the column position is unknown, any owner
		    /// list is not yet loaded, or no condition has the cell's id. Id 0 gives the localized
		    /// none text. The owner name is appended unless the type is "DEFAULT" or the owner does
		    /// not resolve.
		    /// </summary>
		    public override string Get(DataRow row, bool edit)
		    {
              if( ColumnPos != -1 )
					{
						object curVal = row[ColumnPos];
                        bool parsAreOk = true;
                        foreach( string parName in m_ParsDef.Keys )
	                    {
                            if( m_Grid.GetNeededPar( m_ParsDef[parName].m_Par ) == null )
                                parsAreOk = false;
                        }
                        if( !parsAreOk )
                            return "";

			            if( (decimal)curVal == m_NoneTimeCond )
                            return CommonUtils.National.GetText( "COMMON_NONE" );
                        System.Data.DataView timeConditions = m_Grid.GetNeededPar( m_TimeConditions );
                        if( timeConditions != null && timeConditions.Count > 0 )
						{
							foreach( DataRowView row1 in timeConditions )
							{
								if( (decimal)row1["Id"] == (decimal)curVal )
								{
									string name = row1["Name"].ToString();
									if( row1["Owner_Type"].ToString() != "DEFAULT" && row1["Owner_Id"] is Decimal )
									{
										string owner = GetOwner( row1["Owner_Type"].ToString(), (decimal)row1["Owner_Id"] );
										if( owner != null )
											name += " (" + owner + ")";
									}
									return name;
								}
							}					
						}
					}
					return "";
            }

            /// <summary>
            /// Like the helper's GetOwner, but reads lists through the grid and returns null when a
            /// list is not loaded. It has no "DEFAULT" check of its own.
            /// </summary>
            private string GetOwner( string type, decimal id )
			{
							TimeCondOwnerDef parDef = null;
							m_ParsDef.TryGetValue( type, out parDef );
							if( parDef != null )
							{
								System.Data.DataView parView = m_Grid.GetNeededPar( parDef.m_Par );
								if( parView != null )
								foreach( System.Data.DataRowView row in parView )
								{
									if( (decimal)row[parDef.m_IdCol] == id )
										return row[parDef.m_NameCol].ToString();
								}
							}
							return null;
						}

            /// <summary>
            /// Entry type for the grid combo; inside this class, the name TimeCond refers to this
            /// class and not to the outer one. m_Localize marks m_Text as a text key rather than
            /// display text.
            /// </summary>
            protected class TimeCond
            {
                public string m_Text;
                public object m_Value;
                public bool m_Localize;

                public TimeCond( string text, object value, bool localize )
                {
                    m_Text = text;
                    m_Value = value;
                    m_Localize = localize;
                }
                
                public override string ToString()
                {
                    return m_Localize ? CommonUtils.National.GetText( m_Text ) : m_Text;
                }
            }
        }
        #endregion

        #region TimeCondOwnerDef
        /// <summary>
        /// Entry type for the helper combo. The id, owner type, owner id and owner name identify an
        /// entry for IsInCombo and DeleteObsolete. m_Row is null for the None entry.
        /// </summary>
        private class TimeCond
        {
            //class for internal storage
            public decimal m_Id;
            public string m_Name;
            public DataRow m_Row;
            public string m_Owner;
            public string m_OwnerType;
            public decimal m_OwnerId;

            public TimeCond(decimal id, string ownerType, decimal ownerId, string text, string owner, DataRow row)
            {
                m_Id    = id;
                m_Name  = text;
                m_Row   = row;
                m_Owner = owner;
                m_OwnerId = ownerId;
                m_OwnerType = ownerType;
            }
                
            /// <summary>
            /// This text is what the combo shows and what Sorted orders by, for example "Weekend
            /// (Support)", or just "Weekend" with no owner.
            /// </summary>
            public override string ToString()
            {
                return m_Owner == null ? m_Name : m_Name + " (" + m_Owner + ")";                
            }
        }

        /// <summary>
        /// Describes one owner list: the parameter to read, the column holding the display name and
        /// the column holding the id that Owner_Id is compared to.
        /// </summary>
        private class TimeCondOwnerDef
        {
            public int m_Par;
            public string m_NameCol;
            public string m_IdCol;

            public TimeCondOwnerDef( int par, string nameCol, string idCol )
            {
                m_Par = par;
                m_NameCol = nameCol;
                m_IdCol = idCol;
            }
        }
        #endregion
    }
}
