// Database XML Executor

using System;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace Wrapper
{
	/// <summary>
	/// Loads XML scripts from files, resource strings or directories into a shared registry of
	/// named functions, profiles and in-memory tables, and then runs them. Every load takes a fresh
	/// load id, which is stamped on each function, node, table and table row it creates, so
	/// DeleteItems can later remove one source's contributions. Add checks for a &lt;root&gt;
	/// element and dispatches its children; AddNodes builds DbXmlNode trees for function bodies,
	/// and AddTable builds DbXmlTable rows. Execute and Fill look up a function or profile by name
	/// and hand it to a DbXmlTask. Errors are logged through WrapperMain.OutDebug, and the done
	/// callback then receives null.
	/// </summary>
	public static class DbXmlExecutor
	{
		/// <summary>
		/// Functions and profiles share this map, keyed by their Name attribute, so a name can be
		/// defined only once across all loaded sources (Add checks this).
		/// </summary>
		private static Dictionary< string, DbXmlFunction > m_Functions = new Dictionary< string, DbXmlFunction >();
		/// <summary>
		/// Maps a command tag name to its DbXmlCmd subclass; RegisterCommand fills it and GetCmd
		/// reads it.
		/// </summary>
		private static Dictionary< string, Type > m_Commands = new Dictionary< string, Type >();
		/// <summary>
		/// AddFile and AddResource each take the current value and increment it, so ids start at 0
		/// and are unique within a run; -1 is used as the failure result instead.
		/// </summary>
		private static int m_ActLoadId = 0;

		public static bool m_OnlyDebugFunc; // print only functions with .m_Debug = true
		public static bool m_Debug; // print functions or only commands in functions with .m_Debug
		public static int m_TabSize; // print tab size
		public static string m_TabString; // tab string

		/// <summary>
		/// Registers the built-in commands when the class is first used; a repeated name would make
		/// Dictionary.Add throw and the type initializer would fail.
		/// </summary>
		static DbXmlExecutor()
		{
			RegisterCommand( "select", typeof( DbXmlCmdSelect ) );
			RegisterCommand( "insert", typeof( DbXmlCmdInsert ) );
			RegisterCommand( "insert_safe", typeof( DbXmlCmdInsertSafe ) );
			RegisterCommand( "delete", typeof( DbXmlCmdDelete ) );
			RegisterCommand( "max", typeof( DbXmlCmdMax ) );
			RegisterCommand( "min", typeof( DbXmlCmdMin ) );
			RegisterCommand( "xml_select", typeof( DbXmlCmdXmlSelect ) );
			RegisterCommand( "enum2val", typeof( DbXmlCmdEnum2Val ) );
			RegisterCommand( "val2enum", typeof( DbXmlCmdVal2Enum ) );
			RegisterCommand( "exporttables2xml", typeof( DbXmlCmdExportTablesToXml ) );
			RegisterCommand( "table_exists", typeof( DbXmlCmdTableExists ) );
			RegisterCommand( "xml_insert", typeof( DbXmlCmdXmlInsert ) );
			RegisterCommand( "xml_delete", typeof( DbXmlCmdXmlDelete ) );
			RegisterCommand( "copy_row", typeof( DbXmlCmdCopyRow ) );
			RegisterCommand( "out", typeof( DbXmlCmdOutput ) );
			RegisterCommand( "set", typeof( DbXmlCmdSet ) );
			RegisterCommand( "inc", typeof( DbXmlCmdInc ) );
			RegisterCommand( "dec", typeof( DbXmlCmdDec ) );
			RegisterCommand( "add", typeof( DbXmlCmdAdd ) );
			RegisterCommand( "sub", typeof( DbXmlCmdSub ) );
			RegisterCommand( "cmpbytes", typeof( DbXmlCmdCmpBytes ) );
			RegisterCommand( "national", typeof( DbXmlCmdNational ) );
			RegisterCommand( "if", typeof( DbXmlCmdIf ) );
			RegisterCommand( "while", typeof( DbXmlCmdWhile ) );
			RegisterCommand( "foreach", typeof( DbXmlCmdForEach ) );
			RegisterCommand( "switch", typeof( DbXmlCmdSwitch ) );
			RegisterCommand( "error", typeof( DbXmlCmdError ) );
			RegisterCommand( "dialog", typeof( DbXmlCmdDialog ) );
			RegisterCommand( "progress_init", typeof( DbXmlProgressInit ) );
			RegisterCommand( "progress", typeof( DbXmlProgress ) );
			RegisterCommand( "getmode", typeof( DbXmlCmdGetMode ) );
			RegisterCommand( "question", typeof( DbXmlCmdQuestion ) );
			RegisterCommand( "string_replace", typeof( DbXmlCmdStringReplace ) );
			RegisterCommand( "array_new", typeof( DbXmlCmdArrayNew ) );
			RegisterCommand( "array_add", typeof( DbXmlCmdArrayAdd ) );
			RegisterCommand( "array_add_range", typeof( DbXmlCmdArrayAddRange ) );
			RegisterCommand( "array_clear", typeof( DbXmlCmdArrayClear ) );
			RegisterCommand( "array_get", typeof( DbXmlCmdArrayGet ) );
			RegisterCommand( "clone_row", typeof( DbXmlCmdCloneRow ) );
		}

		/// <summary>
		/// Builds m_TabString from tab_size spaces, e.g. 4 gives "    "; a zero or negative size
		/// leaves it empty.
		/// </summary>
		public static void SetDebug( bool debug, bool only_debug_func, int tab_size )
		{
			m_Debug = debug;
			m_OnlyDebugFunc = only_debug_func;
			m_TabSize = tab_size;
			m_TabString = "";
			for( int cnt = 0; cnt < tab_size; ++cnt )
				m_TabString += " ";
		}

		/// <summary>
		/// Recursively turns the children of the navigator's current node into DbXmlNode objects
		/// and returns null, not an empty list, when there are none. On return the navigator is
		/// back on the node it started on, which callers rely on to keep iterating siblings.
		/// Comments are skipped; text or any other non-element node is an error.
		/// </summary>
		public static List< DbXmlNode > AddNodes( string source, XPathNavigator nav, int load_id )
		{
			if( !nav.HasChildren )
				return null;

			DbXmlNode node;
			List< DbXmlNode > nodes = new List< DbXmlNode >();

			nav.MoveToFirstChild();
			do {
				// In a do-while, continue jumps to the condition, so MoveToNext still advances
				// past the comment.
				if( nav.NodeType == XPathNodeType.Comment )
					continue;
				if( nav.NodeType != XPathNodeType.Element )
					DbXmlExc.Throw( source, nav, "Unknown node '{0}' of type '{1}'", nav.Name, nav.NodeType );

				node = new DbXmlNode();
				node.m_Name = nav.Name;
				// The recursive call leaves the navigator back on this element, so its attributes
				// can be read afterwards.
				node.m_Nodes = AddNodes( source, nav, load_id );
				node.m_Source = source;
				node.m_LoadId = load_id;
				// The line number is recorded only when the navigator exposes IXmlLineInfo;
				// otherwise m_Line keeps its default.
				if( nav is IXmlLineInfo )
					node.m_Line = ( ( IXmlLineInfo )nav ).LineNumber;

				if( nav.HasAttributes )
				{
					node.m_Attrs = new Dictionary< string, string >();
					nav.MoveToFirstAttribute();
					do {
						node.m_Attrs.Add( nav.Name, nav.Value );
					} while( nav.MoveToNextAttribute() );
					// Returns from the attribute axis to the element so that MoveToNext continues
					// among sibling elements.
					nav.MoveToParent();
				}
				else
				{
					node.m_Attrs = null;
				}

				nodes.Add( node );
			} while( nav.MoveToNext() );
			// Moves from the last child back to the node AddNodes was called on.
			nav.MoveToParent();

			return nodes;
		}

		/// <summary>
		/// Parses XML text held in code, labelling errors with "Resource:'name'", and returns the
		/// load id or -1. Add may already have registered functions or tables from earlier parts of
		/// the document before failing, so a failure unloads everything stamped with this id.
		/// </summary>
		public static int AddResource( string source, string code )
		{
			// The id is consumed even when loading fails.
			int load_id = m_ActLoadId;
			++m_ActLoadId;
			string source_prefix = "Resource:'" + source + "'";
			try {
				TextReader reader = new StringReader( code );
				XmlReader xml = XmlReader.Create( reader );
				Add( source_prefix, xml, load_id );
			}
			catch( DbXmlExc exc ) {
				WrapperMain.OutDebug( WrapperOutputType.Error, exc.Message );
				DeleteItems( load_id );
				return -1;
			}
			catch( XmlException exc ) {
				WrapperMain.OutDebug( WrapperOutputType.Error, source_prefix + " " + exc.Message );
				DeleteItems( load_id );
				return -1;
			}
			return load_id;
		}

		/// <summary>
		/// Splits the path so that error messages show only the file name.
		/// </summary>
		public static int AddFile( string filename )
		{
			string directory = Path.GetDirectoryName( filename );
			string file = Path.GetFileName( filename );
			return AddFile( directory, file );
		}
		
		/// <summary>
		/// Loads one file from disk under a new load id, like AddResource. Only DbXmlExc and
		/// XmlException are caught here; other exceptions, such as a missing file, reach the
		/// caller.
		/// </summary>
		public static int AddFile( string dir, string filename )
		{
			int load_id = m_ActLoadId;
			++m_ActLoadId;
			string source_prefix = "File:'" + filename + "'";
			try {
				XmlReader xml = XmlReader.Create( Path.Combine( dir, filename ) );
				Add( source_prefix, xml, load_id );
				xml.Close();
			}
			catch( DbXmlExc exc ) {
				WrapperMain.OutDebug( WrapperOutputType.Error, exc.Message );
				DeleteItems( load_id );
				return -1;
			}
			catch( XmlException exc ) {
				WrapperMain.OutDebug( WrapperOutputType.Error, source_prefix + " " + exc.Message );
				DeleteItems( load_id );
				return -1;
			}
			return load_id;
		}

		/// <summary>
		/// Unloads everything a load id added: whole functions and tables owned by it, nodes
		/// appended to other profiles through profile_items, and rows added to other tables through
		/// table_data. Keys are collected first and removed after each loop, because changing a
		/// Dictionary while enumerating it throws InvalidOperationException.
		/// </summary>
		public static void DeleteItems( int load_id )
		{
			List< string > delete = new List< string >();
			List< DbXmlNode > delete_nodes = new List< DbXmlNode >();

			// functions
			foreach( KeyValuePair< string, DbXmlFunction > pair in m_Functions )
			{
				if( pair.Value.m_LoadId == load_id )
				{
					delete.Add( pair.Key );
					continue;
				}

				// remove profile item
				if( !pair.Value.m_Profile || pair.Value.m_Nodes == null )
					continue;

				// Reused for each profile; nodes cannot be removed from m_Nodes while it is being
				// enumerated.
				delete_nodes.Clear();
				foreach( DbXmlNode node in pair.Value.m_Nodes )
				{
					if( node.m_LoadId == load_id )
						delete_nodes.Add( node );
				}

				foreach( DbXmlNode node in delete_nodes )
				{
					pair.Value.m_Nodes.Remove( node );
				}
			}

			foreach( string name in delete )
			{
				m_Functions.Remove( name );
			}
			// The same list is reused to collect table names.
			delete.Clear();

			// tables data
			foreach( KeyValuePair< string, DbXmlTable > pair in m_Tables )
			{
				if( pair.Value.m_LoadId == load_id )
				{
					delete.Add( pair.Key );
					continue;
				}

				// A table owned by another load can still hold rows this load added through
				// table_data.
				RemoveRecords( pair.Value, load_id );
			}

			foreach( string name in delete )
			{
				m_Tables.Remove( name );
			}
		}

		/// <summary>
		/// Resolves a directory from its type and loads every *.xml file in it through AddFile. An
		/// unknown type or a missing directory does nothing, and a file that AddFile rejects with
		/// -1 does not stop the rest.
		/// </summary>
		public static void AddDir( DbDirType dir_type, string dir_name )
		{
			string full_path;
			switch( dir_type )
			{
			case DbDirType.OneUser:
			{
				// Per-user documents folder, then AppConsts.IniDir, then dir_name.
				string[] path = { System.Environment.GetFolderPath( Environment.SpecialFolder.Personal ),
								  AppConsts.IniDir, dir_name };
				full_path = Path.Combine( path );
				break;
			}
			case DbDirType.AllUsers:
			{
				// Machine-wide application data folder, then AppConsts.IniDir, then dir_name.
				string[] path = { System.Environment.GetFolderPath( Environment.SpecialFolder.CommonApplicationData ),
								  AppConsts.IniDir, dir_name };
				full_path = Path.Combine( path );
				break;
			}
			case DbDirType.Exe:
			{
				// Used as given, so a relative name resolves against the current working
				// directory.
				full_path = dir_name;
				break;
			}
			case DbDirType.CVSRoot:
			{
				// Six directory levels above the current working directory, written with Windows
				// separators.
				full_path = "..\\..\\..\\..\\..\\..\\" + dir_name;
				break;
			}
			default:
				return;
			}

			DirectoryInfo dir_info = new DirectoryInfo( full_path );
			if( !dir_info.Exists )
				return;

			// If two files define the same function name, the one loaded first keeps it, and the
			// later file fails and is unloaded entirely.
			FileInfo[] files = dir_info.GetFiles( "*.xml" );
			foreach( FileInfo file in files )
			{
				AddFile( file.Directory.ToString(), file.Name );
			}
		}

		// **************************

		public static void RegisterCommand( string name, Type type )
		{
			// IsSubclassOf is false for DbXmlCmd itself, so only derived types pass; a repeated
			// name makes Dictionary.Add throw ArgumentException.
			if( type.IsSubclassOf( typeof( DbXmlCmd ) ) )
				m_Commands.Add( name, type );
			else
				throw new SystemException( String.Format(
					"Class {0} is not derived from DbXmlCmd", type.ToString() ) );
		}

		/// <summary>
		/// Returns null for an unknown name instead of throwing.
		/// </summary>
		public static Type GetCmd( string name )
		{
			Type item;
			if( m_Commands.TryGetValue( name, out item ) )
				return item;
			return null;
		}

		/// <summary>
		/// Returns null for an unknown name; profiles are returned too, since they share the map.
		/// </summary>
		public static DbXmlFunction GetFunc( string name )
		{
			DbXmlFunction item;
			if( m_Functions.TryGetValue( name, out item ) )
				return item;
			return null;
		}

		// **************************

		private static void MakePars( string source, XPathNavigator nav, List< string > list,
			string item_name )
		{
			// Splits an attribute value on commas or semicolons into trimmed identifiers and
			// appends them to list, e.g. "a, b;_c1" gives a, b, _c1. Each identifier must start
			// with a letter or underscore and contain only letters, digits and underscores
			// (Unicode letters count). An empty piece, as in "a,," or "a,", is an error.
			string value = nav.Value;
			string[] pars = value.Split( new char[]{ ',', ';' } );
			foreach( string par in pars )
			{
				string item = par.Trim();
				if( item.Length == 0 )
					DbXmlExc.Throw( source, nav,
						"Invalid {0} name. At least one character expected", item_name );

				if( !Char.IsLetter( item, 0 ) && item[0] != '_' )
					DbXmlExc.Throw( source, nav, "Invalid {0} name '{1}'", item_name, item );

				string word = item;
				for( int cnt = 0; cnt < word.Length; ++cnt )
				{
					Char chr = word[cnt];
					if( chr != '_' && !Char.IsLetterOrDigit( chr ) )
						DbXmlExc.Throw( source, nav,
						"Invalid {0} name '{1}'", item_name, item );
				}
				// Duplicates are checked against everything already in list, including names added
				// by earlier attributes that fill the same list.
				if( list.Contains( item ) )
					DbXmlExc.Throw( source, nav, "Duplicate {0} name '{1}'", item_name, item );

				list.Add( item );
			}
		}

		// **************************

		private static void Add( string source, XmlReader xml, int load_id )
		{
			// Parses the whole document, requires <root> as the first node, and dispatches each
			// child to the matching handler. Processing stops at the first error; anything
			// registered before it stays until the caller runs DeleteItems.
			XPathDocument doc = new XPathDocument( xml );
			XPathNavigator nav = doc.CreateNavigator();
			// Moves to the first child of the document, so a comment or processing instruction
			// before <root> is rejected by the check below.
			nav.MoveToFirstChild();

			if( !nav.IsNode || nav.Name != "root" )
				DbXmlExc.Throw( source, nav, "Firt element must be <root>" );

			// An empty <root> is accepted and registers nothing.
			if( !nav.MoveToFirstChild() )
				return;

			do {
				// function (profile)
				if( nav.NodeType == XPathNodeType.Element &&
					( nav.Name == "func" || nav.Name == "profile" ) )
				{
					DbXmlFunction func = new DbXmlFunction();
					// Both kinds fill m_OutsFills, but only functions accept Outs and only
					// profiles accept Fills; the other combination falls through to the
					// unknown-attribute error.
					func.m_Profile = ( nav.Name == "profile" );

					if( !nav.MoveToFirstAttribute() )
						DbXmlExc.Throw( source, nav, "Attributes needed" );
					string name = null;
					do {
						if( nav.Name == "Name" )
							name = nav.Value;
						else if( nav.Name == "Pars" )
							MakePars( source, nav, func.m_Params, "call parameter" );
						else if( nav.Name == "Outs" && !func.m_Profile )
							MakePars( source, nav, func.m_OutsFills, "out parameter" );
						else if( nav.Name == "Fills" && func.m_Profile )
							MakePars( source, nav, func.m_OutsFills, "fill parameter" );
						else if( nav.Name == "Debug" )
							func.m_Debug = ( nav.Value == "true" );
						else
							DbXmlExc.Throw( source, nav, "Unnown attribute '{0}'", nav.Name );
					} while( nav.MoveToNextAttribute() );
					// Returns from the attributes to the element before its body is read.
					nav.MoveToParent();
					if( name == null )
						DbXmlExc.Throw( source, nav, "'Name' attribute needed" );

					func.m_Source = source;
					if( nav is IXmlLineInfo )
						func.m_Line = ( ( IXmlLineInfo )nav ).LineNumber;
					func.m_Nodes = AddNodes( source, nav, load_id );
					func.m_Name = name;
					func.m_LoadId = load_id;

					DbXmlFunction ll;
					// Checked across all loaded sources, so a function and a profile also cannot
					// share a name.
					if( m_Functions.TryGetValue( name, out ll ) )
					{
						DbXmlExc.Throw( source, nav,
							"Function '{0}' already defined in {1}, line {2}",
							name, ll.m_Source, ll.m_Line );
					}
					m_Functions.Add( name, func );
					continue;
				}

				// adding nodes to an already defined profile
				if( nav.NodeType == XPathNodeType.Element && nav.Name == "profile_items" )
				{
					// Appends body nodes to a profile defined earlier in this document or in an
					// earlier load. The nodes carry this load id, so DeleteItems can later remove
					// just them.
					if( !nav.MoveToFirstAttribute() )
						DbXmlExc.Throw( source, nav, "Attributes needed" );
					string name = null;

					do {
						if( nav.Name == "Name" )
							name = nav.Value;
						else
							DbXmlExc.Throw( source, nav, "Unnown attribute '{0}'", nav.Name );
					} while( nav.MoveToNextAttribute() );
					nav.MoveToParent();
					if( name == null )
						DbXmlExc.Throw( source, nav, "'Name' attribute needed" );

					DbXmlFunction func;
					if( !m_Functions.TryGetValue( name, out func ) )
					{
						DbXmlExc.Throw( source, nav, "Profile '{0}' not defined", name );
					}
					else if( !func.m_Profile )
					{
						DbXmlExc.Throw( source, nav, "Symbol '{0}' is function", name );
					}

					List< DbXmlNode > nodes = AddNodes( source, nav, load_id );
					// AddNodes returns null when profile_items has no children, which adds
					// nothing.
					if( nodes != null )
					{
						if( func.m_Nodes == null )
							func.m_Nodes = new List< DbXmlNode >();
						foreach( DbXmlNode node in nodes )
						{
							func.m_Nodes.Add( node );
						}
					}
					continue;
				}

				// table
				if( nav.NodeType == XPathNodeType.Element && nav.Name == "table" )
				{
					// Defines a new table with its columns, defaults and initial rows.
					AddTable( source, nav, load_id, false );
					continue;
				}

				// table data
				if( nav.NodeType == XPathNodeType.Element && nav.Name == "table_data" )
				{
					// Adds rows to a table that is already defined.
					AddTable( source, nav, load_id, true );
					continue;
				}

				if( nav.NodeType == XPathNodeType.Comment )
					continue;

				DbXmlExc.Throw( source, nav, "Unknown node '{0}' of type '{1}'",
					nav.Name, nav.NodeType );
			} while( nav.MoveToNext() );
		}

		// **************************

		public static void ExecuteFromFile( string file_name, string func_name, DbXmlTaskDone done,
			params object[] pars )
		{
			// Loads the file under a new load id and runs the function. The caller's callback is
			// wrapped in a DbXmlFromFile together with that id. If the load fails, done receives
			// null.
			int load_id = AddFile( file_name );
			if( load_id != -1 )
			{
				DbXmlFromFile obj = new DbXmlFromFile( done, load_id );
				Execute( func_name, new DbXmlTaskDone( obj.Done ), pars );
			}
			else if( done != null )
				done( null );
		}

		/// <summary>
		/// Runs a named function from its first node. An unknown name, a profile, a function
		/// without a body, or a DbXmlExc thrown while starting the task is logged, and done
		/// receives null.
		/// </summary>
		public static void Execute( string func_name, DbXmlTaskDone done, params object[] pars )
		{
			DbXmlFunction func;
			if( !m_Functions.TryGetValue( func_name, out func ) )
			{
				WrapperMain.OutDebug( WrapperOutputType.Error, String.Format(
					"Function '{0}' not found", func_name ) );
				if( done != null )
					done( null );
				return;
			}

			try {
				if( func.m_Profile )
					DbXmlExc.Throw( "Could not start profile '{0}' as a function",
						func.m_Name );
				if( func.m_Nodes == null )
					DbXmlExc.Throw( "Empty functions not supported, function '{0}'",
						func.m_Name );

				DbXmlTask task = new DbXmlTask( func, done );
				task.Run( null, pars );
			} catch( DbXmlExc exc ) {
				WrapperMain.OutDebug( WrapperOutputType.Error, exc.Message );
				if( done != null )
					done( null );
			}
		}

		/// <summary>
		/// A profile item pairs a profile's function with one of its nodes, and Run starts at that
		/// node.
		/// </summary>
		public static void Execute( DbXmlProfileItem item, DbXmlTaskDone done,
			params object[] pars )
		{
			try {
				DbXmlTask task = new DbXmlTask( item.m_Func, done );
				task.Run( item.m_Node, pars );
			} catch( DbXmlExc exc ) {
				WrapperMain.OutDebug( WrapperOutputType.Error, exc.Message );
				if( done != null )
					done( null );
			}
		}

		/// <summary>
		/// If nothing is selected, or the selection is not a DbXmlProfileItem, nothing runs and
		/// done is never called.
		/// </summary>
		public static void Execute( ComboBox combo_box, DbXmlTaskDone done,
			params object[] pars )
		{
			DbXmlProfileItem item = combo_box.SelectedItem as DbXmlProfileItem;
			if( item != null )
				Execute( item, done, pars );
		}

		public static void Execute( ListBox list_box, DbXmlTaskDone done,
			params object[] pars )
		{
			DbXmlProfileItem item = list_box.SelectedItem as DbXmlProfileItem;
			if( item != null )
				Execute( item, done, pars );
		}

		/// <summary>
		/// Runs a profile in fill mode with no done callback, adding entries to list; the list is
		/// not cleared here. An unknown name or a plain function is logged and nothing is added.
		/// </summary>
		public static void Fill( List< DbXmlProfileItem > list, string profile_name,
			params object[] pars )
		{
			DbXmlFunction func;
			if( !m_Functions.TryGetValue( profile_name, out func ) )
			{
				WrapperMain.OutDebug( WrapperOutputType.Error, String.Format(
					"Profile '{0}' not found", profile_name ) );
				return;
			}

			try {
				if( !func.m_Profile )
					DbXmlExc.Throw( "Could not fill with function '{0}'. Filling is supported by profiles",
						func.m_Name );

				DbXmlTask task = new DbXmlTask( func, null );
				task.Fill( list, pars );
			} catch( DbXmlExc exc ) {
				WrapperMain.OutDebug( WrapperOutputType.Error, exc.Message );
			}
		}

		public static void Fill( ComboBox combo, string profile_name,
			params object[] pars )
		{
			List< DbXmlProfileItem > items = new List< DbXmlProfileItem >();
			Fill( items, profile_name, pars );

			// Cleared after Fill, so a failed Fill leaves the combo empty; when there are items,
			// the first one is selected.
			combo.Items.Clear();
			foreach( DbXmlProfileItem item in items )
			{
				combo.Items.Add( item );
			}
			if( combo.Items.Count > 0 )
				combo.SelectedIndex = 0;
		}

		public static void Fill( ListBox list_box, string profile_name,
			params object[] pars )
		{
			List< DbXmlProfileItem > items = new List< DbXmlProfileItem >();
			Fill( items, profile_name, pars );

			// Unlike the ComboBox overload, no item is selected afterwards.
			list_box.Items.Clear();
			foreach( DbXmlProfileItem item in items )
			{
				list_box.Items.Add( item );
			}
		}

		// **************************
		// tables

		private static DbXmlArray GetRecord( string source, XPathNavigator nav, DbXmlTask task,
			string exp )
		{
			// Wraps a bare list in braces, so "1, 2" becomes "{1, 2}" and is evaluated as an
			// array; text that already starts with '{' is kept. A blank string has no first
			// character, so exp[0] throws IndexOutOfRangeException.
			exp = exp.Trim();
			if( exp[0] != '{' )
				exp = '{' + exp + '}';
			DbXmlArray obj = null;
			try {
				obj = task.GetExpression( exp ) as DbXmlArray;
			} catch( DbXmlExc exc ) {
				// Rethrown with the source and navigator position so the message points at the
				// offending attribute.
				DbXmlExc.Throw( source, nav, "{0}", exc.Message );
			}

			// The as-cast gives null when the expression yields anything other than an array.
			if( obj == null )
				DbXmlExc.Throw( source, nav, "Internal error: Table record is not DbXmlArray" );

			return obj;
		}

		/// <summary>
		/// Keyed by the plain Name attribute, not by the decorated DataTable.TableName.
		/// </summary>
		private static Dictionary< string, DbXmlTable > m_Tables =
			new Dictionary< string, DbXmlTable >();

		/// <summary>
		/// Returns the live dictionary, so changes made by callers affect the executor's state.
		/// </summary>
		public static Dictionary< string, DbXmlTable > GetTables()
		{
			return m_Tables;
		}

		/// <summary>
		/// With only_data false, builds a new table: columns come from Fields, and each column's
		/// type is the runtime type of the matching Default value. With only_data true, appends
		/// rows to an existing table. Child &lt;fields&gt; elements give one expression per column
		/// attribute; &lt;rec&gt; gives a positional array in Rec. Columns left unset take the
		/// default, and every row records its load id in a hidden column.
		/// </summary>
		private static void AddTable( string source, XPathNavigator nav, int load_id, bool only_data )
		{
			DbXmlTable table;
			string table_name = null;
			List< string > fields = null;
			int cnt;
			string default_rec = null;
			// A table is read-only when the ReadOnly attribute is absent.
			bool read_only = true;

			if( !nav.MoveToFirstAttribute() )
				DbXmlExc.Throw( source, nav, "Attributes needed" );

			do {
				if( nav.Name == "Name" )
					table_name = nav.Value;
				else if( nav.Name == "Fields" )
				{
					fields = new List< string >();
					MakePars( source, nav, fields, "field" );
				}
				else if( nav.Name == "Default" )
					default_rec = nav.Value;
				else if( nav.Name == "ReadOnly" )
				{
					switch( nav.Value )
					{
					case "true":
						read_only = true;
						break;
					case "false":
						read_only = false;
						break;
					default:
						DbXmlExc.Throw( source, nav,
							"Invalid type in field '{0}'. Value have to be bool",
							nav.Name );
						break;
					}
				}
				else
					DbXmlExc.Throw( source, nav, "Unnown attribute '{0}'", nav.Name );
			} while( nav.MoveToNextAttribute() );
			nav.MoveToParent();

			if( table_name == null || table_name.Length == 0 )
				DbXmlExc.Throw( source, nav, "Attribute 'Name' is missing or empty" );

			// A task without a function is used only to evaluate literal expressions.
			DbXmlTask task = new DbXmlTask( null, null );
			if( only_data )
			{ // data add part through 'table_data'
				if( !m_Tables.TryGetValue( table_name, out table ) )
				{
					DbXmlExc.Throw( source, nav, "Table '{0}' not defined", table_name );
				}
				if( fields != null )
					DbXmlExc.Throw( source, nav, "Cannot provide 'Fields' in 'table_data'" );
				if( default_rec != null )
					DbXmlExc.Throw( source, nav, "Cannot provide 'Default' in 'table_data'" );
				// Records which other loads added rows, so RemoveRecords only searches tables that
				// list the id.
				if( table.m_ExtLoadIds == null )
					table.m_ExtLoadIds = new List< int >();
				table.m_ExtLoadIds.Add( load_id );
			}
			else
			{ // basic table with columns
				DbXmlTable ll;
				if( m_Tables.TryGetValue( table_name, out ll ) )
				{
					DbXmlExc.Throw( source, nav, "Table already defined in {0}, line {1}",
						ll.m_Source, ll.m_Line );
				}

				if( fields == null || fields.Count == 0 )
					DbXmlExc.Throw( source, nav, "Attribute 'Fields' is missing or empty" );
				if( default_rec == null || default_rec.Length == 0 )
					DbXmlExc.Throw( source, nav, "Attribute 'Default' is missing or empty" );

				// make table and fields
				table = new DbXmlTable();
				table.m_Source = source;
				table.m_LoadId = load_id;
				if( nav is IXmlLineInfo )
					table.m_Line = ( ( IXmlLineInfo )nav ).LineNumber;
				// The DataTable name is decorated as "XML(name)", while lookups through GetTable
				// use the plain name.
				table.TableName = "XML(" + table_name + ")";
				table.m_ReadOnly = read_only;

				table.m_Default = GetRecord( source, nav, task, default_rec );
				// For example, Fields="a,b" with Default="{1}" is rejected as 2 fields and 1
				// default value.
				if( table.m_Default.Length != fields.Count )
					DbXmlExc.Throw( source, nav, "Provided {0} field(s) and {1} default value(s)",
						fields.Count, table.m_Default.Length );

				for( cnt = 0; cnt < table.m_Default.Length; ++cnt )
				{
					table.Columns.Add( fields[cnt], table.m_Default.Get( cnt ).GetType() );
					table.Columns[ cnt ].ReadOnly = true;
				}

				// Added after the fields, so the column count is the field count plus one; loops
				// bounded by m_Default.Length never touch it.
				table.Columns.Add( "__load_id", typeof( int ) );
			}

			// Walks the children by hand; at the last one the navigator returns to the table
			// element.
			bool has_child = nav.MoveToFirstChild();
			while( has_child )
			{
				if( nav.NodeType == XPathNodeType.Element && nav.Name == "fields" )
				{
					DataRow row = table.NewRow();
					if( nav.MoveToFirstAttribute() )
					{
						do {
							int col_idx = table.Columns.IndexOf( nav.Name );
							if( col_idx < 0 )
								DbXmlExc.Throw( source, nav,
									"Filed '{0}' not defined in table '{1}'", nav.Name, table_name );
									
							object value = null;
							try {
								// Each attribute value is evaluated as a complete expression and
								// is not wrapped in braces.
								value = task.GetExpression( nav.Value );
							} catch( DbXmlExc exc ) {
								DbXmlExc.Throw( source, nav, "{0}", exc.Message );
							}
							// An exact type match is required; no conversion is tried, so a value
							// of any other runtime type is rejected.
							if( value.GetType() != table.Columns[col_idx].DataType )
								DbXmlExc.Throw( source, nav,
									"Different types in field '{0}' definition. Field is '{1}' " +
									"and value '{2}'",
									table.Columns[col_idx].ColumnName,
									table.Columns[col_idx].DataType,
									value.GetType() );

							row[ col_idx ] = value;
						} while( nav.MoveToNextAttribute() );
						nav.MoveToParent();
					}
					// DBNull marks a column that no attribute set, so it takes the table's
					// default.
					for( cnt = 0; cnt < table.m_Default.Length; ++cnt )
					{
						if( row[cnt].GetType() == typeof( DBNull ) )
							row[ cnt ] = table.m_Default.Get( cnt );
					}
					row[ "__load_id" ] = load_id;
					table.Rows.Add( row );
				}
				else if( nav.NodeType == XPathNodeType.Element && nav.Name == "rec" )
				{
					if( !nav.MoveToFirstAttribute() )
						DbXmlExc.Throw( source, nav, "Attributes needed" );
					do {
						// A <rec> element may carry only the Rec attribute.
						if( nav.Name == "Rec" )
						{
							DbXmlArray arr = GetRecord( source, nav, task, nav.Value );

							DataRow row = table.NewRow();
							// Fewer values than fields is allowed: "{1}" on a two-field table sets
							// the first column and defaults the second.
							if( arr.Length > table.Columns.Count )
								DbXmlExc.Throw( source, nav, "Too many initializers provided" );
							for( cnt = 0; cnt < arr.Length; ++cnt )
							{
								object value = arr.Get( cnt );
								if( value.GetType() != table.Columns[cnt].DataType )
									DbXmlExc.Throw( source, nav,
										"Different types in field '{0}' definition. Field is '{1}' " +
										"and value '{2}'",
										table.Columns[cnt].ColumnName,
										table.Columns[cnt].DataType,
										value.GetType() );

								row[ cnt ] = value;
							}
							for( cnt = 0; cnt < table.m_Default.Length; ++cnt )
							{
								if( row[cnt].GetType() == typeof( DBNull ) )
									row[ cnt ] = table.m_Default.Get( cnt );
							}
							row[ "__load_id" ] = load_id;
							table.Rows.Add( row );
						}
						else
							DbXmlExc.Throw( source, nav, "Unnown attribute '{0}'", nav.Name );
					} while( nav.MoveToNextAttribute() );
					nav.MoveToParent();
				}
				else if( nav.NodeType != XPathNodeType.Comment )
				{
					DbXmlExc.Throw( source, nav, "Unknown element '{0}'", nav.Name );
				}

				// Returning to the table element lets the caller's MoveToNext continue at the root
				// level.
				if( !nav.MoveToNext() )
				{
					nav.MoveToParent();
					break;
				}
			}
			// Marks every loaded row as unchanged, so none of them appear as pending additions.
			table.AcceptChanges();

			// A new table is registered only after all its rows parse, so a failure leaves no
			// partial table; rows from table_data are already in the shared table and are removed
			// by load id.
			if( !only_data )
				m_Tables.Add( table_name, table );
		}

		/// <summary>
		/// Acts only when the id is listed in m_ExtLoadIds; it removes the id, selects rows with a
		/// filter such as "__load_id=3", deletes them and commits the change.
		/// </summary>
		private static void RemoveRecords( DbXmlTable table, int load_id )
		{
			if( table.m_ExtLoadIds == null )
				return;

			if( !table.m_ExtLoadIds.Contains( load_id ) )
				return;
			table.m_ExtLoadIds.Remove( load_id );

			DataRow[] rows = table.Select( "__load_id=" + load_id );
			if( rows == null || rows.Length == 0 )
				return;

			foreach( DataRow row in rows )
			{
				row.Delete();
			}
			table.AcceptChanges();
		}

		/// <summary>
		/// Looks up by the plain table name and returns null when it is absent.
		/// </summary>
		public static DbXmlTable GetTable( string name )
		{
			DbXmlTable item;
			if( m_Tables.TryGetValue( name, out item ) )
				return item;
			return null;
		}
	}
}
