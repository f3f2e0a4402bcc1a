using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Wrapper;

using AdminAPI.CC.Ports;
using AdminAPI.CC.Users;

namespace AdminAPI.CC.Add
{
	/// <summary>
	/// Класс для добавления обьекта
	/// </summary>
	public class CCAddDb
	{
        /// <summary>
        /// Делегат обработки значения для вставки
        /// </summary>
        /// <param name="Name">Введенное значение</param>
        public delegate void CCAddInsertDel( string Name );
		/// <summary>
		/// Объект DB доступа через Wrapper
		/// </summary>
		DbAccessor m_Accessor;
		/// <summary>
		/// Ссылка на контрол списка
		/// </summary>
		Object m_List;
		/// <summary>
		/// Колонка в которую вставляется значение из m_ParentVal
		/// </summary>
		string m_ParentCol;
		/// <summary>
		/// Значение для вставления в колонку m_ParentCol
		/// </summary>
		decimal m_ParentVal;
		/// <summary>
		/// Колонка для проверки уникальности значений
		/// </summary>
		string m_Key;
		/// <summary>
		/// Таблица в которую добавлять
		/// </summary>
		string m_Table;
		/// <summary>
		/// Колонка с именем
		/// </summary>
		string m_NameColumn;
		/// <summary>
		/// Делегат для обработки после вставки
		/// </summary>
		WrapperVoidDel m_Done;
        /// <summary>
        /// Делегат для обработки вводимого значения при вставке
        /// </summary>
        CCAddInsertDel m_InsertDel;
		/// <summary>
		/// Массив допустимых типов
		/// </summary>
		List<CCAddNameTypeItem> m_TypeItems;
		/// <summary>
		/// Заголок окна
		/// </summary>
		string m_AddCaption;
		/// <summary>
		/// Колонка в которую вставляется тип
		/// </summary>
		string m_TypeColumn;
		/// <summary>
		/// Использовать тип как ключ
		/// </summary>
		bool m_UseTypeAsKey;
		/// <summary>
		/// Заголовок для комбобокса
		/// </summary>
		string m_TypeCaption;
		/// <summary>
		/// дополнительная колонка источника данных
		/// </summary>
		DbColFill m_ColFill;
		/// <summary>
		/// Класс создаваемой станции
		/// </summary>
		public int m_StationClass;
		/// <summary>
		/// массив эталонов создаваемого пользовательского профиля
		/// </summary>
		DataRow[] m_EtalonUserProfiles;
		/// <summary>
		/// Индекс текущего эталона в массиве
		/// </summary>
		int m_EtalonUserIdx;
		/// <summary>
		/// Id пользователя-владельца создаваемого профиля
		/// </summary>
		decimal m_ParentUserId;
		/// <summary>
		/// тип создаваемой группы
		/// </summary>
		AdminAPI.CC.Summary.SelectType m_GroupType;
		/// <summary>
		/// Сводка
		/// </summary>
		AdminAPI.CC.Summary.SumNode m_SelectedNode;
		/// <summary>
		/// Тип создаваемого пользователя
		/// </summary>
		AdminAPI.CC.Summary.SelectType m_Type;
		/// <summary>
		/// дерево портов
		/// </summary>
		AssignPortTree m_PortTree;
		/// <summary>
		/// Выбранная строка
		/// </summary>
		DataRow m_PortRow;

		/// <summary>
		/// Базовый конструктор
		/// </summary>
		/// <param name="accessor">Объект DbAccessor</param>
		public CCAddDb( DbAccessor accessor )
		{
				m_Accessor = accessor;
				m_List = null;
		}
		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="accessor">Объект DbAccessor</param>
		/// <param name="list">Контрол списка</param>
		public CCAddDb( DbAccessor accessor, Object list )
		{
				m_Accessor = accessor;
				m_List = list;
		}

		// *** NAME TABLES ***

		/// <summary>
		/// Добавить имя
		/// </summary>
		/// <param name="table">Таблица</param>
		/// <param name="name_column">Колонка с именем</param>
		/// <param name="done">Делегат обработки</param>
		public void InsertRowWithName( string table, string name_column, WrapperVoidDel done )
		{
			InsertRowWithName( table, "", name_column, null, -1, done, null );
		}
		/// <summary>
		/// Добавить имя
		/// </summary>
		/// <param name="table">Таблица</param>
		/// <param name="name_column">Колонка с именем</param>
		/// <param name="parent_column">Дополнительная колонка значением которой фильтруется запись</param>
		/// <param name="parent_val">Значение фильтра</param>
		/// <param name="done">Делегат обработки</param>
		public void InsertRowWithName( string table, string name_column, string parent_column,
			decimal parent_val, WrapperVoidDel done )
		{
			InsertRowWithName( table, "", name_column, parent_column, parent_val, done, null );
		}
        /// <summary>
        /// Добавить имя
        /// </summary>
        /// <param name="table">Таблица</param>
        /// <param name="key">Ключ</param>
        /// <param name="name_column">Колонка с именем</param>
        /// <param name="insert">Делегат обработки вводимого значения при вставке</param>
        public void InsertRowWithName(string table, string key, string name_column, CCAddInsertDel insert)
        {
            InsertRowWithName(table, key, name_column, null, -1, null, insert);
        }
		/// <summary>
		/// Добавить имя
		/// </summary>
		/// <param name="table">Таблица</param>
		/// <param name="key">Ключ</param>
		/// <param name="name_column">Колонка с именем</param>
		/// <param name="parent_column">Дополнительная колонка значением которой фильтруется запись</param>
		/// <param name="parent_val">Значение фильтра</param>
		/// <param name="done">Делегат обработки</param>
        /// <param name="insert">Делегат обработки вводимого значения при вставке</param>
        private void InsertRowWithName(string table, string key, string name_column, string parent_column,
			decimal parent_val, WrapperVoidDel done, CCAddInsertDel insert)
		{
            // Stored before InsertRow because InsertRowWithNameDone reads it later from the
            // accessor callback. A value left over from an earlier call would redirect the insert.
            m_InsertDel = insert;
			InsertRow( table, key, name_column, parent_column, parent_val,
				new WrapperVoidDel(InsertRowWithNameDone), done );
		}

        private void InsertRow(string table, string key, string name_column, string parent_column,
            decimal parent_val, WrapperVoidDel cache_done, WrapperVoidDel done)
		{
			// m_Key is set before the table and column are validated, so a call that throws still
			// replaces the key from the previous operation.
			m_Key = key;

			// An empty table or name column throws before any state besides m_Key is changed and
			// before any database access.
			if( table == null || table == "" )
			{
				throw new System.SystemException( "Table name must be specified" );
			}
			if( name_column == null || name_column == "" )
			{
				throw new System.SystemException( "Column Name must be specified" );
			}
			m_Table =  table;
			m_NameColumn = name_column;
			m_Done = done;
			m_ParentVal = parent_val;
			m_ParentCol = parent_column;

			// Reading the name column first gives CheckName a current copy of the table. The
			// dialog itself opens from cache_done once End finishes, not from inside this method.
			m_Accessor.Begin( cache_done );
			m_Accessor.ReadColumns( table, name_column );
			m_Accessor.End();
		}

		/// <summary>
		/// <para>Обработчик вставления данных.</para>
		/// <para>Проверяет уникальность имени колонки, и вставляет данные</para>
		/// </summary>
		private void InsertRowWithNameDone()
		{
			DbStdName dbName;
			string curText;
			bool first;
			bool repeat;

            curText = null;
			dbName = new DbStdName();
			repeat = true;
			first = false;
			while( repeat )
			{
				if( dbName.ShowDialog( first, curText,
					"COMMON_APP_NAME", "COMMON_TITLE" ) != DialogResult.OK )
				{
					return;
				}

				// A true result from CheckName.Check means the name is already in use. The dialog
				// then opens again showing the rejected text, and nothing is written. When no
				// parent column was given, m_ParentVal is -1 and "-1" is passed as the filter
				// value.
				if( CheckName.Check( m_Accessor, m_Table, m_NameColumn, dbName.textBox1.Text, m_ParentCol,
					m_ParentVal.ToString() ) )
				{
					curText = dbName.textBox1.Text;
					first = true;
				}
				else
				{
					repeat = false;
                    // When a CCAddInsertDel was supplied, the caller performs the insert itself.
                    // m_Done is never invoked on this path, and the key and table given to
                    // InsertRow are used only for the uniqueness check.
                    if (m_InsertDel != null)
                        m_InsertDel(dbName.textBox1.Text);
                    else
                    {
                        m_Accessor.Begin(m_Done);
                        if (m_ParentCol != null && m_ParentCol != "")
                            m_Accessor.Insert(m_Table, m_Key, new DbColFill(m_NameColumn, dbName.textBox1.Text),
                                new DbColFill(m_ParentCol, m_ParentVal));
                        else
                            m_Accessor.Insert(m_Table, m_Key, new DbColFill(m_NameColumn, dbName.textBox1.Text));
                        m_Accessor.End();
                    }
				}
			}
		}

		/// <summary>
		/// Добавить имя + тип
		/// </summary>
		/// <param name="table">Таблица</param>
		/// <param name="key">Ключ</param>
		/// <param name="name_column">Колонка с именем</param>
		/// <param name="type_column">Колонка с типом</param>
		/// <param name="parent_col">Дополнительная колонка значением которой фильтруется запись</param>
		/// <param name="parent_val">Значение фильтра</param>
		/// <param name="add_caption">Пояснения в окне добавления</param>
		/// <param name="type_caption">Пояснения комбобокса</param>
		/// <param name="type_items">Допустимые типы</param>
		/// <param name="use_type_as_key">Использовать значение типа в качестве ключа</param>
		/// <param name="done">Делегат обработки</param>
		public void InsertRowWithNameType(string table, string key, string name_column,
			string type_column, string parent_col, decimal parent_val, string add_caption,
			string type_caption, List<CCAddNameTypeItem> type_items,
			bool use_type_as_key, DbColFill fill, WrapperVoidDel done )
		{

			// All of these fields must be set before InsertRow runs. InsertRowWithNameTypeDone
			// reads them from the callback, and they are shared with every other operation on this
			// instance.
			m_TypeItems = type_items;
			m_AddCaption = add_caption;
			m_TypeColumn = type_column;
			m_UseTypeAsKey = use_type_as_key;
			m_TypeCaption = type_caption;
			m_ParentCol = parent_col;
			m_ParentVal = parent_val;
			m_ColFill = fill;
			InsertRow( table, key, name_column, parent_col, parent_val,
				new WrapperVoidDel(InsertRowWithNameTypeDone), done );
		}
		/// <summary>
		/// Добавить имя + тип
		/// </summary>
		/// <param name="table">Таблица</param>
		/// <param name="key">Ключ</param>
		/// <param name="name_column">Колонка с именем</param>
		/// <param name="type_column">Колонка с типом</param>
		/// <param name="add_caption">Пояснения в окне добавления</param>
		/// <param name="type_caption">Пояснения комбобокса</param>
		/// <param name="fill">Дополнительная колонка для заполнения в таблице назначения</param>
		/// <param name="done">Делегат обработки</param>
		public void InsertRowWithNameType(string table, string key, string name_column,
			string type_column, string add_caption, string type_caption,
			List<CCAddNameTypeItem> type_items, DbColFill fill, WrapperVoidDel done)
		{
			InsertRowWithNameType( table, key, name_column, type_column, null, -1,
				add_caption, type_caption, type_items, false, fill, done );
		}
		/// <summary>
		/// Добавить имя + тип
		/// </summary>
		/// <param name="table">Таблица</param>
		/// <param name="key">Ключ</param>
		/// <param name="name_column">Колонка с именем</param>
		/// <param name="type_column">Колонка с типом</param>
		/// <param name="parent_col">Дополнительная колонка значением которой фильтруется запись</param>
		/// <param name="parent_val">Значение фильтра</param>
		/// <param name="add_caption">Пояснения в окне добавления</param>
		/// <param name="type_caption">Пояснения комбобокса</param>
		/// <param name="type_items">Допустимые типы</param>
		/// <param name="fill">Дополнительная колонка для заполнения в таблице назначения</param>
		/// <param name="done">Делегат обработки</param>
		public void InsertRowWithNameType(string table, string key, string name_column,
			string type_column, string parent_col, decimal parent_val, string add_caption,
			string type_caption, List<CCAddNameTypeItem> type_items, DbColFill fill, WrapperVoidDel done)
		{
			InsertRowWithNameType( table, key, name_column, type_column, parent_col, parent_val,
				add_caption, type_caption, type_items, false, fill, done );
		}
		/// <summary>
		/// Обработчик приглашения при добавлении имени и типа
		/// </summary>
		public void InsertRowWithNameTypeDone()
		{
			AddNameType dlg = new AddNameType( m_TypeItems, m_AddCaption, "COMMON_TITLE",
				m_TypeCaption );
			bool repeat;
			bool first;
			string curText;

			curText = "";
			repeat = true;
			first = false;

			while( repeat )
			{
				if( dlg.ShowDialog( first, curText ) != DialogResult.OK )
				{
					return;
				}
				if( CheckName.Check( m_Accessor, m_Table, m_NameColumn, dlg.textBox1.Text, m_ParentCol,
					m_ParentVal.ToString() ) )
				{
					curText = dlg.textBox1.Text;
					first = true;
				}
				else
				{
					// Without a selected type the method returns silently. The accessor has not
					// been started yet, so there is no open Begin left behind.
					if( dlg.comboBox1.SelectedItem == null )
					{
						return;
					}
					m_Accessor.Begin( m_Done );
					// With m_UseTypeAsKey the chosen type value replaces the key given by the
					// caller. For example, a selected item whose value is 3 makes the key "3". The
					// field keeps that value for later calls on this instance.
					if( m_UseTypeAsKey )
					{
						m_Key = ((CCAddNameTypeItem)dlg.comboBox1.SelectedItem).GetValue().ToString();
					}
					// m_ColFill is passed as a third fill. It is null when a caller supplies no
					// extra column.
					m_Accessor.Insert( m_Table, m_Key,
						new DbColFill( m_NameColumn, dlg.textBox1.Text ),
						new DbColFill( m_TypeColumn, ((CCAddNameTypeItem)dlg.comboBox1.SelectedItem).GetValue() ),
						m_ColFill );
					m_Accessor.End();
					break;
				}
			}
		}

		// *** STATION ***

		/// <summary>
		/// Добавить станцию заданного класса с выбором пользователя
		/// </summary>
		/// <param name="StationClass">Класс добавляемой станции</param>
		public void InsertStation(int StationClass)
		{
			m_StationClass = StationClass;
			m_Accessor.Begin( new WrapperVoidDel(AddStationUsersDone) );
			m_Accessor.ReadColumns( "CCT_USERS", "Id,Name" );
			m_Accessor.ReadColumns( "CCT_PREFIXES", "Id,Name" );
			m_Accessor.End();
		}

		/// <summary>
		/// Добавить станцию
		/// </summary>
		public void InsertStation()
		{
			// Int32.MaxValue is passed straight on as the station class to AddStation. How it is
			// read is decided there.
			InsertStation(Int32.MaxValue);
		}

		/// <summary>
		/// Добавить станцию, если пользователь определен, то не выводить
		/// дополнительный диалог с выбором пользователя
		/// </summary>
		/// <param name="user_name">Имя пользователя</param>
		/// <param name="user_id">ИД пользователя</param>
		/// <param name="StationClass">Класс добавляемой станции</param>
		public void InsertStation(string user_name, decimal user_id, int StationClass)
		{
			m_StationClass = StationClass;
			CCAddComboItem item = new CCAddComboItem( user_name, user_id );
			AddStation add = new AddStation( m_Accessor, item, m_StationClass );

			bool repeat = true;
			string curText = "";
			bool first = false;
			while( repeat )
			{
				if( add.ShowDialog( first, curText ) != DialogResult.OK )
				{
					return;
				}
				// The uniqueness check is scoped by UserId, so two different users may each own a
				// station with the same name.
				if( CheckName.Check( m_Accessor, "CCT_STATIONS", "Name", add.textBox1.Text,
					"UserId", Convert.ToString( user_id ) ) )
				{
					first = true;
					curText = add.textBox1.Text;
				}
				else
				{
					repeat = false;
					// The order of this array must match the parameters that the InsertCCStation
					// task expects.
					object[] objs = { add.StationName, add.User, add.Class, add.ContactpInfo, add.ContactScheme,
							add.ContactPrefix, add.ResendSms };
					DbXmlExecutor.Execute( "InsertCCStation", new DbXmlTaskDone( InsertStationDone ),
						objs );
				}
			}
		}
		/// <summary>
		/// Обработчик вывода приглашения на создание станции при отсутствии
		/// заданного пользователя
		/// </summary>
		private void AddStationUsersDone()
		{
			AddStation add = new AddStation( m_Accessor, null, m_StationClass );

			bool repeat = true;
			string curText = "";
			bool first = false;
			while( repeat )
			{
				if( add.ShowDialog( first, curText ) != DialogResult.OK )
				{
					return;
				}
				// With no user chosen yet, the name is checked across the whole CCT_STATIONS table
				// with no parent filter.
				if( CheckName.Check( m_Accessor, "CCT_STATIONS", "Name", add.textBox1.Text,
					null, null ) )
				{
					first = true;
					curText = add.textBox1.Text;
				}
				else
				{
					repeat = false;
					// If no user is selected, the loop still ends and nothing is inserted, with no
					// message to the operator.
					if( add.comboBox1.SelectedItem != null )
					{
						object[] objs = { add.StationName, add.User, add.Class, add.ContactpInfo, add.ContactScheme,
								add.ContactPrefix, add.ResendSms };
						DbXmlExecutor.Execute( "InsertCCStation", new DbXmlTaskDone( InsertStationDone ),
							objs );
					}
				}
			}
		}
		/// <summary>
		/// Обработчик вставки станции
		/// </summary>
		/// <param name="task">Задание XML</param>
		private void InsertStationDone(DbXmlTask task)
		{
			if( task == null )
			{
				return;
			}
			DataRow row;
			Object result;

			// The new row arrives in the task variable "stat". If it is missing or empty, nothing
			// is selected.
			result = task.GetVar( "stat", false );
			if( result != null )
			{
				row = CCGetFirstRow( (DbXmlDataRow)result );
				if( row == null )
				{
					return;
				}
				if( m_List != null )
				{
					// Selection works only for the two list types known here. Any other m_List is
					// ignored.
					if( m_List is AdminAPI.CC.Stations.AssignStationListBox )
					{
						((AdminAPI.CC.Stations.AssignStationListBox)m_List).SelectRow( row );
					}
					else if( m_List is AdminAPI.CC.Summary.AssignSummary )
					{
						((AdminAPI.CC.Summary.AssignSummary)m_List).SelectRow( row,
							AdminAPI.CC.Summary.SelectType.Station, false );
					}
				}
			}
		}

		// *** USER PROFILE ***

		/// <summary>
		/// Добавить пользовательский профиль
		/// </summary>
		/// <param name="user_id">Id пользователя</param>
		public void InsertUserProfile( decimal user_id )
		{
			DbDataTable profiles;
			UsersProfilesAdd add;
			DialogResult result;
			DataRow[] rows;
			Object[] objs;

			profiles = m_Accessor.GetTable( "CCT_USER_PROFILES" );
			if( profiles == null )
			{
				return;
			}
			add = new UsersProfilesAdd( m_Accessor, user_id );
			// Names containing an apostrophe are refused, because the name is pasted unescaped
			// into the Select filter below.
			add.txtName.Regexp = "^[^']+$";
			add.Text = CommonUtils.National.GetText( "USER_PROFILES_0" );
			do
			{
				// The name box is cleared on each pass, so a rejected name is not shown again,
				// unlike the other dialogs.
				add.txtName.Text = "";
				if( add.ShowDialog() != DialogResult.OK )
				{
					return;
				}
				// Creating from templates skips the name check completely. Each template row is
				// copied by its own task.
				if( !add.CreateOne )
				{
					m_ParentUserId = user_id;
					InsertEtalonUserProfiles( add.EtalonProfiles );
					return;
				}
				// The duplicate check is limited to this user's profiles via Users_ParentTabId,
				// using the cached CCT_USER_PROFILES table.
				rows = profiles.Select( "Users_ParentTabId=" + Convert.ToString( user_id ) +
					" AND Name='" + add.txtName.Text + "'" );
				if( rows.Length <= 0 )
				{
					break;
				}
				result = MessageBox.Show( CommonUtils.National.GetText( "COMMON_ADD_TITLE_FAILED" ),
					CommonUtils.National.GetText( "COMMON_ERROR" ),
					MessageBoxButtons.YesNo, MessageBoxIcon.Error );
				// Yes reopens the dialog. Any other answer abandons the addition.
				if( result != DialogResult.Yes )
				{
					return;
				}
			} while( true );

			objs = new object[2];
			objs[0] = user_id;
			objs[1] = add.txtName.Text;
			DbXmlExecutor.Execute( "InsertCCUserProfile", new DbXmlTaskDone( InsertUserProfileDone ), objs );
		}
		/// <summary>
		/// Обработчик вставки пользовательского профиля
		/// </summary>
		/// <param name="task">Задание XML</param>
		private void InsertUserProfileDone(DbXmlTask task)
		{
			InsertXmlDone( task, "usp" );
		}
		/// <summary>
		/// Вставить пользовательский профиль на основе эталонов
		/// </summary>
		/// <param name="Etalons">Массив эталонов</param>
		private void InsertEtalonUserProfiles(DataRow[] Etalons)
		{
			if( Etalons == null || Etalons.Length == 0 )
			{
				return;
			}
			// The index and the array are stored in fields because InsertEtalonUserProfileDone
			// continues the chain from a callback. Starting another chain on the same instance
			// before this one ends would replace them.
			m_EtalonUserIdx = 0;
			m_EtalonUserProfiles = Etalons;
			Object[] objs = new Object[3];
			objs[0] = m_ParentUserId;
			// Both columns are cast straight to decimal. The template rows must contain decimal
			// values in Users_ParentTabId and Users_KeyId.
			objs[1] = (decimal)m_EtalonUserProfiles[m_EtalonUserIdx]["Users_ParentTabId"];
			objs[2] = (decimal)m_EtalonUserProfiles[m_EtalonUserIdx]["Users_KeyId"];
			DbXmlExecutor.Execute( "InsertCCEtalonUserProfile",
				new DbXmlTaskDone( InsertEtalonUserProfileDone ), objs );
		}
		/// <summary>
		/// Обработчик вставки пользовательского профиля на основе эталона
		/// </summary>
		/// <param name="task">Задание XML</param>
		private void InsertEtalonUserProfileDone(DbXmlTask task)
		{
			Object[] objs;
			// The index is incremented before the comparison. With 3 templates, callbacks see 1
			// and 2, then 3 ends the chain. The result of the finished task is not checked before
			// the next insert.
			if( ++m_EtalonUserIdx < m_EtalonUserProfiles.Length )
			{
				objs = new Object[3];
				objs[0] = m_ParentUserId;
				objs[1] = (decimal)m_EtalonUserProfiles[m_EtalonUserIdx]["Users_ParentTabId"];
				objs[2] = (decimal)m_EtalonUserProfiles[m_EtalonUserIdx]["Users_KeyId"];
				DbXmlExecutor.Execute( "InsertCCEtalonUserProfile",
					new DbXmlTaskDone( InsertEtalonUserProfileDone ), objs );
			}
		}

		// *** PORT TYPE ***

		/// <summary>
		/// Добавить тип порта
		/// </summary>
		public void InsertPortType()
		{
			StdRegexpName add;
			DbDataTable table;
			DataRow[] rows;
			string passText = "";

			table = m_Accessor.GetTable( "CCT_PORT_TYPES" );
			if( table == null )
			{
				return;
			}
			add = new StdRegexpName();
			add.Regexp = "^[^']+$";
			add.Text = CommonUtils.National.GetText( "PORT_TYPES_0" );

			bool first = false;

			while( true )
			{
				add.textBox1.Text = "";
				if( add.ShowDialog( first, passText ) != DialogResult.OK )
				{
					return;
				}
				// Uniqueness is checked against the cached table by exact match. The regexp on the
				// dialog keeps apostrophes out of the filter string.
				rows = table.Select("Name='" + add.textBox1.Text + "'");
				if( rows.Length <= 0 )
				{
					break;
				}
				passText = add.textBox1.Text;
				first = true;
			}

			Object[] objs = new Object[1];
			objs[0] = add.textBox1.Text;
			DbXmlExecutor.Execute( "InsertCCPortTypeNoProp", new DbXmlTaskDone( InsertPortTypeDone ), objs );
		}

		/// <summary>
		/// Обработчик создания типа порта
		/// </summary>
		/// <param name="task">Задание XML</param>
		private void InsertPortTypeDone(DbXmlTask task)
		{
			InsertXmlDone( task, "ptt" );
		}

		// *** GROUP ***

		/// <summary>
		/// Добавить группу
		/// </summary>
		/// <param name="selected_node">Обьект типа SumNode выбранная сводка</param>
		/// <param name="type">Тип SelectType</param>
		public void InsertGroup( AdminAPI.CC.Summary.SumNode selected_node, AdminAPI.CC.Summary.SelectType type )
		{

			StdRegexpName add;
			DbDataTable table;
			DataRow[] rows;
			AdminAPI.CC.Summary.SumNode node;
			Decimal par_id;
			string passText = "";

			table = m_Accessor.GetTable( "CCT_GROUPS" );
			if( table == null )
			{
				return;
			}
			add = new StdRegexpName();
			add.Regexp = "^[^']+$";
			add.Text = CommonUtils.National.GetText( "GROUPS_0" );

			m_GroupType = type;
			bool first = false;

			while( true )
			{
				add.textBox1.Text = "";
				if( add.ShowDialog( first, passText ) != DialogResult.OK )
				{
					return;
				}
				node = null;
				// When adding a group beside another group, the new group goes under the selected
				// node's parent. For other selections, a node with ImageIndex > 0 also uses its
				// parent, otherwise the node itself becomes the parent.
				if( type == AdminAPI.CC.Summary.SelectType.Group )
				{
					if( selected_node != null )
					{
						node = (AdminAPI.CC.Summary.SumNode)selected_node.Parent;
					}
				}
				else
				{
					if( selected_node != null )
					{
						if( selected_node.ImageIndex > 0 )
						{
							node = (AdminAPI.CC.Summary.SumNode)selected_node.Parent;
						}
						else
						{
							node = selected_node;
						}
					}
				}
				// -1 as the parent id is sent when there is no parent node, meaning no selected
				// node or a top-level selection.
				par_id = ( node == null ) ? -1 : (Decimal)node.m_Id;
				// The name is checked across all groups, not just the siblings under par_id.
				rows = table.Select("Name='" + add.textBox1.Text + "'");
				if( rows.Length <= 0 )
				{
					break;
				}
				passText = add.textBox1.Text;
				first = true;
			}

			Object[] objs = new Object[2];
			objs[0] = add.textBox1.Text;
			objs[1] = par_id;
			DbXmlExecutor.Execute( "InsertCCGroup", new DbXmlTaskDone( InsertGroupDone ), objs );
		}

		/// <summary>
		/// Обработчик создания группы
		/// </summary>
		/// <param name="task">Задание XML</param>
		private void InsertGroupDone(DbXmlTask task)
		{
			if( task == null )
			{
				return;
			}
			DataRow row;
			Object result;

			result = task.GetVar( "group", false );
			if( result != null )
			{
				row = CCGetFirstRow( (DbXmlDataRow)result );
				if( row == null )
				{
					return;
				}
				if( m_List != null )
				{
					if( m_List is AdminAPI.CC.Summary.AssignSummary )
					{
						((AdminAPI.CC.Summary.AssignSummary)m_List).SelectRow( row, m_GroupType,
							false );
					}
				}
			}
		}

		// *** USER ***

		/// <summary>
		/// Добавить пользователя
		/// </summary>
		/// <param name="selected_node">Выбранная сводка</param>
		/// <param name="type">Тип создаваемого пользователя</param>
		public void InsertUser( AdminAPI.CC.Summary.SumNode selected_node, AdminAPI.CC.Summary.SelectType type )
		{
			m_SelectedNode = selected_node;
			m_Type = type;
			m_Accessor.Begin( new WrapperVoidDel(InsertUserPrepareDone) );
			m_Accessor.ReadColumns( "CCT_PREFIXES", "Id,Name" );
			m_Accessor.End();
		}
        /// <summary>
        /// Готовность данных для добавления пользователя
        /// </summary>
        public void InsertUserPrepareDone()
		{
			AddUser add;
			int num;
			CCStation[] stats;
			Object[] objs;
			DbDataTable users;
			AdminAPI.CC.Summary.SumNode parent;
			string KeySpcValue;
			string KeySpcParams;
			string KeySpcRegexp;
			string passText;
			decimal above_id;
			DataRow[] rows;
			CCConstComboItem item;
			string Terminal;
			AdminAPI.CC.Summary.SumNode node1;
			bool first;
			bool dialogState;

			users = m_Accessor.GetTable( "CCT_USERS" );
			if( users == null )
			{
				return;
			}
			add = new AddUser( m_Accessor);
			add.textBox1.Text = "";
			add.textBox2.Text = "";
			first = false;
			passText = "";
			dialogState = true;

			while( true )
			{
				if( add.ShowDialog( first, ref dialogState, passText ) != DialogResult.OK )
				{
					return;
				}
				parent = null;
				// The group that will own the new user depends on what is selected. A group node
				// is used as is, a user node gives its parent, and any deeper node gives its
				// grandparent. A null m_SelectedNode throws here.
				switch( m_SelectedNode.m_Type )
				{
					case AdminAPI.CC.Summary.SummaryType.Group:
						parent = m_SelectedNode;
						break;
					case AdminAPI.CC.Summary.SummaryType.User:
						parent = (AdminAPI.CC.Summary.SumNode)m_SelectedNode.Parent;
						break;
					default:
						node1 = (AdminAPI.CC.Summary.SumNode)m_SelectedNode.Parent;
						parent = (AdminAPI.CC.Summary.SumNode)node1.Parent;
						break;
				}
				// If no group can be found, the dialog closes with no message.
				if( parent == null )
				{
					return;
				}
				Terminal = ( add.checkBox17.Checked ) ? add.textBox18.Text : "";
				KeySpcParams = null;
				if( add.comboBox1.SelectedItem != null )
				{
					item = (CCConstComboItem)add.comboBox1.SelectedItem;
					KeySpcParams = (string)item.m_Value;
				}
				// Always five station slots, one for each station checkbox. Unused slots keep an
				// empty name so the array passed to InsertCCUser has a fixed length. num is the
				// next free slot, so ticking the first and third boxes fills slots 0 and 1.
				stats = new CCStation[5] { new CCStation( "" ), new CCStation( "" ),
							new CCStation( "" ), new CCStation( "" ), new CCStation( "" ) };
				num = 0;
				if( add.checkBox2.Checked )
				{
					stats[num].Name = add.textBox4.Text;
					stats[num].Contact = add.textBox3.Text;
					stats[num].ResendMsg = false;
					stats[num].StationClass = "NORMAL";
					// A ticked station with no prefix selected throws an InvalidCastException or
					// NullReferenceException here.
					stats[num].Prefix = ((CCAddComboItem)(add.comboBox2.SelectedItem)).m_Value;
					num++;
				}
				if( add.checkBox3.Checked )
				{
					stats[num].Name = add.textBox8.Text;
					stats[num].Contact = add.textBox7.Text;
					stats[num].ResendMsg = false;
					stats[num].StationClass = "NORMAL";
					stats[num].Prefix = ((CCAddComboItem)(add.comboBox3.SelectedItem)).m_Value;
					num++;
				}
				if( add.checkBox4.Checked )
				{
					stats[num].Name = add.textBox11.Text;
					stats[num].Contact = add.textBox10.Text;
					stats[num].ResendMsg = add.checkBox9.Checked;
					stats[num].StationClass = "SIP";
					stats[num].Prefix = ((CCAddComboItem)(add.comboBox4.SelectedItem)).m_Value;
					num++;
				}
				if( add.checkBox5.Checked )
				{
					stats[num].Name = add.textBox14.Text;
					stats[num].Contact = add.textBox13.Text;
					stats[num].ResendMsg = add.checkBox10.Checked;
					stats[num].StationClass = "EXTERNAL";
					stats[num].Prefix = ((CCAddComboItem)(add.comboBox5.SelectedItem)).m_Value;
					num++;
				}
				if( add.checkBox6.Checked )
				{
					stats[num].Name = add.textBox17.Text;
					stats[num].Contact = add.textBox16.Text;
					stats[num].ResendMsg = add.checkBox11.Checked;
					stats[num].StationClass = "EXTERNAL";
					stats[num].Prefix = ((CCAddComboItem)(add.comboBox6.SelectedItem)).m_Value;
					num++;
				}
				above_id = (Decimal)parent.m_Id;
				// Apostrophes are doubled so that a name such as O'Neil becomes O''Neil inside the
				// filter literal.
				rows = users.Select("Name='" + add.textBox1.Text.Replace( "'", "''" ) + "'");
				if( rows.Length <= 0 )
				{
					break;
				}
				first = true;
				passText = add.textBox1.Text;
			}
			KeySpcValue = "";
			KeySpcRegexp = "";
			KeySpcValue = add.textBox2.Text;
			if( add.checkBox18.Checked )
			{
				KeySpcRegexp = add.regexpTextBox1.Text;
			}
			// The positions here are fixed by the InsertCCUser task: name, parent, key values,
			// terminal, then the five stations.
			objs = new Object[11] { add.textBox1.Text, above_id, KeySpcValue, Terminal, KeySpcParams,
					KeySpcRegexp, stats[0], stats[1], stats[2], stats[3], stats[4] };
			DbXmlExecutor.Execute( "InsertCCUser", new DbXmlTaskDone(InsertUserDone), objs );
		}

		/// <summary>
		/// Обработчик создания пользователя
		/// </summary>
		/// <param name="task">Задание XML</param>
		private void InsertUserDone(DbXmlTask task)
		{
			if( task == null )
			{
				return;
			}
			DataRow row;
			Object result;

			result = task.GetVar( "user", false );
			if( result != null )
			{
				row = CCGetFirstRow( (DbXmlDataRow)result );
				if( row == null )
				{
					return;
				}
				if( m_List != null )
				{
					if( m_List is AdminAPI.CC.Summary.AssignSummary )
					{
						((AdminAPI.CC.Summary.AssignSummary)m_List).SelectRow( row,
							AdminAPI.CC.Summary.SelectType.User, false );
					}
				}
			}
		}

		// *** PORT ***

		/// <summary>
		/// Добавить порт
		/// </summary>
		/// <param name="text">Текст окна</param>
		/// <param name="port_type">Ссылка на тип порта</param>
		/// <param name="tree">Ссылка на дерево портов</param>
		/// <param name="stack_types">Типы стеков разрешенные для создания</param>
		public void InsertPort( string text, string port_type, AssignPortTree tree,
			params AdminAPI.CC.Common.StackType[] stack_types )
		{
			DbDataTable table;
			List<CCAddNameTypeItem> types;
			AdminAPI.CC.Common.StackType type;
			AddNameType add;
			int i;
			bool first;
			string passText;
			bool num;
			CCAddDbPort port;
			string cur;
			bool repeat;
			AdminAPI.CC.Common.StackType j;

			table = m_Accessor.GetTable( "CCT_PORTS" );
			if( table == null )
			{
				return;
			}
			m_PortTree = tree;
			types = new List<CCAddNameTypeItem>();
			num = false;
			// Each stack type adds its own choices, and paired types add both members. A type not
			// covered by a case replaces the list with every choice and stops the loop. The same
			// type given twice adds its items twice.
			foreach( AdminAPI.CC.Common.StackType stack_type in stack_types )
			{
				j = stack_type;
				switch( j )
				{
					case AdminAPI.CC.Common.StackType.Pri:
					case AdminAPI.CC.Common.StackType.Bri:
						types.Add( new CCAddNameEnumItem( "COMMON_PS_PRI", "Pri" ) );
						types.Add( new CCAddNameEnumItem( "COMMON_PS_BRI", "Bri" ) );
						break;
					case AdminAPI.CC.Common.StackType.Cornet:
						types.Add( new CCAddNameEnumItem( "COMMON_PS_CORNET", "Cornet" ) );
						break;
					case AdminAPI.CC.Common.StackType.Asl:
						types.Add( new CCAddNameEnumItem( "COMMON_PS_ASL", "Asl" ) );
						break;
					case AdminAPI.CC.Common.StackType.Avl:
						types.Add( new CCAddNameEnumItem( "COMMON_PS_AVL", "Avl" ) );
						break;
					case AdminAPI.CC.Common.StackType.Gsm:
						types.Add( new CCAddNameEnumItem( "COMMON_PS_GSM", "Gsm" ) );
						break;
					case AdminAPI.CC.Common.StackType.Aux:
						types.Add( new CCAddNameEnumItem( "COMMON_PS_AUX", "Aux" ) );
						break;
					case AdminAPI.CC.Common.StackType.SipProxy:
					case AdminAPI.CC.Common.StackType.SipGateway:
						types.Add( new CCAddNameEnumItem( "COMMON_PS_SIP_PROXY", "SipProxy" ) );
						types.Add( new CCAddNameEnumItem( "COMMON_PS_SIP_GATEWAY", "SipGateway" ) );
						break;
					case AdminAPI.CC.Common.StackType.Smtp:
					case AdminAPI.CC.Common.StackType.Smtpd:
						types.Add( new CCAddNameEnumItem( "COMMON_PS_SMTP", "Smtp" ) );
						types.Add( new CCAddNameEnumItem( "COMMON_PS_SMTPD", "Smtpd" ) );
						break;
					default:
						types.Clear();
						types.Add( new CCAddNameEnumItem( "COMMON_PS_PRI", "Pri" ) );
						types.Add( new CCAddNameEnumItem( "COMMON_PS_BRI", "Bri" ) );
						types.Add( new CCAddNameEnumItem( "COMMON_PS_CORNET", "Cornet" ) );
						types.Add( new CCAddNameEnumItem( "COMMON_PS_ASL", "Asl" ) );
						types.Add( new CCAddNameEnumItem( "COMMON_PS_AVL", "Avl" ) );
						types.Add( new CCAddNameEnumItem( "COMMON_PS_GSM", "Gsm" ) );
						types.Add( new CCAddNameEnumItem( "COMMON_PS_SIP_PROXY", "SipProxy" ) );
						types.Add( new CCAddNameEnumItem( "COMMON_PS_SIP_GATEWAY", "SipGateway" ) );
						types.Add( new CCAddNameEnumItem( "COMMON_PS_SMTP", "Smtp" ) );
						types.Add( new CCAddNameEnumItem( "COMMON_PS_SMTPD", "Smtpd" ) );
						num = true;
						break;
				}
				if( num )
				{
					break;
				}
			}

			add = new AddNameType( types, text, "COMMON_TITLE" );
			add.textBox1.Regexp = "^[^']+$";
			first = false;
			passText = "";
			repeat = true;

			while( repeat )
			{
				if( add.ShowDialog( first, passText ) != DialogResult.OK )
				{
					return;
				}
				if( CheckName.Check( m_Accessor, "CCT_PORTS", "Name", add.textBox1.Text, null, null ) )
				{
					first = true;
					passText = add.textBox1.Text;
				}
				else
				{
					// The chosen item's value is turned back into a StackType by matching the enum
					// names of values 0 to 14. A name outside that range leaves None, and the
					// addition is then dropped.
					cur = ((CCAddNameEnumItem)add.comboBox1.SelectedItem).m_Value;
					type = AdminAPI.CC.Common.StackType.None;
					for( i = 0; i < 15; i++ )
					{
						if( ((AdminAPI.CC.Common.StackType)i).ToString() == cur )
						{
							type = (AdminAPI.CC.Common.StackType)i;
							break;
						}
					}
					if( type == AdminAPI.CC.Common.StackType.None )
					{
						return;
					}
					port = new CCAddDbPort( m_Accessor );
					port.InsertPort( add.textBox1.Text, port_type, type, null,
						new CCAddDbPort.InsertPortDone(InsertPortDone) );
					return;
				}
			}
		}
        /// <summary>
        /// Обработчик создания порта
        /// </summary>
        /// <param name="virt_addr">ИД нового порта</param>
        public void InsertPortDone(decimal virt_addr)
		{

			if( m_PortTree == null )
			{
				return;
			}
			// The new port is searched for only one level below the root nodes. A port nested
			// deeper is not selected.
			foreach( PortTreeItem item in m_PortTree.m_TreeView.Nodes )
			{
				foreach( PortTreeItem node in item.Nodes )
				{
					if( node.m_Type == PortTreeType.Port && node.m_Id == virt_addr )
					{
						m_PortTree.m_TreeView.SelectedNode = node;
						return;
					}
				}
			}
		}

		/// <summary>
		/// Обновить тип порта
		/// </summary>
		/// <param name="row">Обновленная строка</param>
		public void UpdatePortTypeId( DataRow row )
		{
			m_PortRow = row;
			m_Accessor.Begin( new WrapperVoidDel(UpdatePortTypeIdDone) );
			m_Accessor.ReadRows("CCT_PORTS", Convert.ToString(row["VirtId"]));
			m_Accessor.End();
		}
		/// <summary>
		/// Обработчик update порта
		/// </summary>
		public void UpdatePortTypeIdDone()
		{
			DbDataTable table = m_Accessor.GetTable("CCT_PORTS");
			// Only the cached CCT_PORTS row is changed. EndEdit commits it in the local table, and
			// nothing here sends the change to the database.
			DataRow[] selected = table.Select("Id = " + m_PortRow["VirtId"]);
			// If the port was not found after the reread, nothing happens.
			if (selected.Length == 0)
			{
				return;
			}
			selected[0]["PortTypeId"] = m_PortRow["PortTypeId"];
			selected[0].EndEdit();
		}
		// *** ROUTERS ***

		/// <summary>
		/// Добавить маршрутизатор
		/// </summary>
		/// <param name="text">Текст окна</param>
		/// <param name="value_column">Колонка со значением</param>
		/// <param name="groupId">Ссылка на маршрутизатора</param>
		/// <param name="Done">Обработчик после добавления</param>
		public void InsertRouter( string text, string value_column, decimal groupId, DbXmlTaskDone Done )
		{
			List<CCAddNameTypeItem> types;
			CCAddNameEnumItem item;
			AddNameType add;
			Object[] objs;

			bool first;
			string passText;
			bool repeat;

			DbDataTable table = m_Accessor.GetTable( "CCT_ROUTERS" );
			if( table == null )
			{
				return;
			}
			types = new List<CCAddNameTypeItem>();
			// The first argument of each item is a text tag and the second is the value sent to
			// InsertCCRouter.
			item = new CCAddNameEnumItem( "ROUTER_TYPE_CALLED_NUMBER", "CALLED_NUMBER" );
			types.Add( item );
			item = new CCAddNameEnumItem( "ROUTER_TYPE_CALLING_NUMBER", "CALLING_NUMBER" );
			types.Add( item );
			item = new CCAddNameEnumItem( "ROUTER_TYPE_CALLED_NUMBER_TYPE", "CALLED_NUMBER_TYPE" );
			types.Add( item );
			item = new CCAddNameEnumItem( "ROUTER_TYPE_CALLING_NUMBER_TYPE", "CALLING_NUMBER_TYPE" );
			types.Add( item );
			item = new CCAddNameEnumItem( "ROUTER_TYPE_CALL_TYPE", "CALL_TYPE" );
			types.Add( item );
			item = new CCAddNameEnumItem( "ROUTER_TYPE_TEXT", "TEXT" );
			types.Add( item );
			item = new CCAddNameEnumItem( "ROUTER_TYPE_IN_PORT", "IN_PORT" );
			types.Add( item );

			add = new AddNameType( types, text, "COMMON_TITLE" );
			add.textBox1.Regexp = "^[^']+$";

			repeat = true;
			first = false;
			passText = "";

			while( repeat )
			{
				if( add.ShowDialog( first, passText ) != DialogResult.OK )
				{
					return;
				}
				if( CheckName.Check( m_Accessor, "CCT_ROUTERS", "Name", add.textBox1.Text, null, null ) )
				{
					passText = add.textBox1.Text;
					first = true;
				}
				else
				{
					if( add.comboBox1.SelectedItem == null )
					{
						return;
					}
					objs = new Object[3];
					objs[0] = add.textBox1.Text;
					objs[1] = ((CCAddNameEnumItem)add.comboBox1.SelectedItem).m_Value;
					objs[2] = groupId;
					DbXmlExecutor.Execute( "InsertCCRouter", Done, objs );
					break;
				}
			}
		}

		/// <summary>
		/// Добавить составной маршрутизатор
		/// </summary>
		/// <param name="grpId">Ссылка на группу маршрутизаторов</param>
		/// <param name="Done">Обработчик после добавления</param>
		public void InsertComplexRouter( decimal grpId, DbXmlTaskDone Done )
		{
			DbStdName add;
			Object[] objs;

			bool first;
			string passText;
			bool repeat;

			add = new DbStdName();
			add.Tag = "COMPLEX_ROUTERS_0";

			repeat = true;
			first = false;
			passText = "";

			while( repeat )
			{
				if( add.ShowDialog( first, passText ) != DialogResult.OK )
				{
					return;
				}

				// Complex router names only have to be unique inside their router group.
				if( CheckName.Check( m_Accessor, "CCT_COMPLEX_ROUTERS", "Name", add.textBox1.Text,
					"RouterGroupId", grpId.ToString() ) )
				{
					passText = add.textBox1.Text;
					first = true;
				}
				else
				{
					objs = new Object[2];
					objs[0] = add.textBox1.Text;
					objs[1] = grpId;
					DbXmlExecutor.Execute( "InsertCCComplexRouter", Done, objs );
					break;
				}
			}
		}

		/// <summary>
		/// Добавить группу маршрутизаторов
		/// </summary>
		/// <param name="is_complex">Составной маршрутизатор</param>
		/// <param name="grpId">Группа назначения</param>
		/// <param name="Done">Обработчик после добавления</param>
		public void InsertRouterGroup( bool is_complex, decimal grpId, WrapperVoidDel Done )
		{
			DbStdName add;
			DbColFill[] fl;
			string table;

			bool first;
			string passText;
			bool repeat;

			add = new DbStdName();
			add.Tag = "GROUPS_0";

			repeat = true;
			first = false;
			passText = "";
			// is_complex selects the target table. The name is checked and inserted in that same
			// table, scoped by RouterGroupId.
			table = ( is_complex ) ? "CCT_COMPLEX_ROUTERS_GROUPS" : "CCT_ROUTERS_GROUPS";

			while( repeat )
			{
				if( add.ShowDialog( first, passText ) != DialogResult.OK )
				{
					return;
				}

				if( CheckName.Check( m_Accessor, table, "Name", add.textBox1.Text,
					"RouterGroupId", grpId.ToString() ) )
				{
					passText = add.textBox1.Text;
					first = true;
				}
				else
				{
					m_Accessor.Begin( Done );
					fl = new DbColFill[2];
					fl[0] = new DbColFill( "Name", add.textBox1.Text );
					fl[1] = new DbColFill( "RouterGroupId", grpId );
					// An empty key is passed, as in the other inserts that provide no key of their
					// own.
					m_Accessor.Insert( table, "", fl );
					m_Accessor.End();
					break;
				}
			}
		}

		/// <summary>
		/// Обработчик создания объекта
		/// </summary>
		/// <param name="task">Задание XML</param>
		/// <param name="var">Переменная задания</param>
		private void InsertXmlDone(DbXmlTask task, string var)
		{
			DataRow row;
			Object result;

			result = task.GetVar( var, false );
			if( result != null )
			{
				row = CCGetFirstRow( (DbXmlDataRow)result );
				if( row == null )
				{
					return;
				}
				if( m_List != null )
				{
					// Both list kinds handled here are selected by the returned row. Port types go
					// to the port tree through SelectPortType.
					if( m_List is DbAssignListBox )
					{
						((DbAssignListBox)m_List).SelectRow( row );
					}
					else if( m_List is AdminAPI.CC.Ports.AssignPortTree )
					{
						((AdminAPI.CC.Ports.AssignPortTree)m_List).SelectPortType( row );
					}
				}
			}
		}


		// *** 2 COPY ***

		/// <summary>
		/// Копировать элемент в полом объекте
		/// </summary>
		/// <param name="view">DataView</param>
		/// <param name="id">Ид копируемой строки</param>
		/// <param name="caption_tag">Тег строки для диалога ввода имени</param>
		/// <param name="text_tag">Тег пояснения</param>
		/// <param name="copy_func">Функция вставки</param>
		/// <param name="task_done">Обработчик после вставки</param>
		public void CCCopyObject( DataView view, decimal id, string caption_tag, string text_tag,
			string copy_func, DbXmlTaskDone task_done )
		{
			DbStdName name = new DbStdName();
			bool first = false;

			// The dialog always opens with no preset text. A rejected name is not shown again,
			// only the taken-name state changes.
			while( name.ShowDialog( first, null, caption_tag, text_tag ) == DialogResult.OK )
			{
				// A null view ends the copy after the dialog has already been shown.
				if( view == null )
				{
					return;
				}

				DataRow[] rows = view.Table.Select( String.Format( "Name='{0}'",
				name.textBox1.Text.Replace( "'", "''" ) ) );

				if( rows.Length > 0 )
					first = true;
				else
				{
					Object[] objs = new Object[2];
					objs[0] = id;
					objs[1] = name.textBox1.Text;
					// The copy function receives the source id first and the new name second.
					DbXmlExecutor.Execute( copy_func, task_done, objs );
					break;
				}
			}
		}

		/// <summary>
		/// Получить первую строку DbXmlDataRow
		/// </summary>
		/// <param name="rows">DbXmlDataRow</param>
		/// <returns>DataRow строка</returns>
		public static DataRow CCGetFirstRow( DbXmlDataRow rows )
		{
			if( rows == null )
			{
				return null;
			}
			if( rows.Length < 1 )
			{
				return null;
			}
			return rows.GetRow( 0 );
		}
	}
}
