/*
 * An abstract base for trace analyzers that keeps what a subclass registers about itself: its
 * settings and display control types, its preferences type, its database table and column
 * definitions, and the trace ids it handles with their callbacks. It also finds, creates and lists
 * TraceAddress objects in the manager's shared collection, m_Tm.m_AllAddress, so m_Tm must be set
 * before any address method runs. The virtual hooks Init, Start, Analyze, Display, LoadSettings
 * and Stop do nothing here, and subclasses override them.
 */
using System;
using System.Windows.Forms;
using CommonUtils;
using System.Xml.Serialization;
using System.Reflection;
using System.Collections.Generic;
using Wrapper.TracePrint;

namespace Wrapper
{
	internal abstract class TraceAnalyzer
	{
		public Type		m_SettingsType;
		protected TraceAnalyzerControl	m_SettingsControl;
		protected Type	m_PreferencesType;
		protected TraceAnalyzerDependencies m_Dependencies;
		protected bool m_NeedDb = false;
	        

		public TraceAnalyzerControl SettingsControl
		{
			get	{
				return m_SettingsControl;
			}
			set	{
				m_SettingsControl= value;
			}
		}
 
		public Type PreferencesType
		{
			get {
				return m_PreferencesType;
			}
		}

		public TraceAnalyzerDependencies Dependencies
		{
			get {
				return m_Dependencies;
			}
			set {
				m_Dependencies = value;
			}
		}

		public bool NeedDb
		{
			get	{
				return m_NeedDb;
			}
			set {
				m_NeedDb = value;
			}
		}

		////////////////////////////////////////////////////////////////
		//	Display
		////////////////////////////////////////////////////////////////

		public		Type			m_DisplayType;
		private		TraceAnalyzerControl	m_DisplayControl;
		protected	Label			m_StatusLabel;
		public		TraceAnalyzerManager	m_Tm;
		public int	m_Order = -1;
		public string	m_ActFileName;
		public delegate void AddressCreated( TraceAddress Addr );


		public TraceAnalyzerControl DisplayControl
		{
			get	{
				return m_DisplayControl;
			}
			set	{
				m_DisplayControl= value;
			}
		}

		public Label StatusLabel
		{
			get	{
				return m_StatusLabel;
			}
			set	{
				m_StatusLabel	= value;
			}
		}

		////////////////////////////////////////////////////////////////
		//	Methods
		////////////////////////////////////////////////////////////////

		public					TraceAnalyzer()
		{
		}

		public virtual		void	Analyze		( TraceRecord Record )
		{
		}

		public virtual		void	Init		()
		{
		}

		public virtual		void	Start		()
		{
		}

		public virtual		void	Display		()
		{
		}

		public virtual		void	LoadSettings	(object Pref )
		{
		}

		public virtual		void	Stop		()
		{
		}

		public		void	AddSettingsControl	(System.Type Control)
		{
			// Only the direct base type is compared, so a control that derives from a subclass of
			// TraceAnalyzerControl is rejected with a SystemException.
			if (Control.BaseType == typeof(TraceAnalyzerControl))
				m_SettingsType	= Control;
			
			else
				throw new System.SystemException(
					string.Format(
					"Type {0} must inherit from TraceAnalyzerControl but inherites from {1}",
					Control.ToString(),
					Control.BaseType.ToString()));
		}

		public		void	AddDisplayControl	(System.Type Control)
		{
			if ( Control.BaseType == typeof(TraceAnalyzerControl))
				m_DisplayType	= Control;
			
			else
				throw new System.SystemException(
					string.Format(
					"Type {0} must inherit from TraceAnalyzerControl but inherites from {1}",
					Control.ToString(),
					Control.BaseType.ToString()));
		}
		
		public		void	AddPreferences		(System.Type Type)
		{
			m_PreferencesType	= Type;

		}

		//		Database
		///////////////////////////////////////////////////////////////

		public DbAccessor				m_Accessor ;

		public		List<DbTableDef>	m_DbTables;
		/// <summary>
		/// Holds one table name with its column text, both stored as given with no parsing.
		/// </summary>
		internal class  DbTableDef
		{
			public	string	m_Table;
			public	string	m_Columns;

			public	DbTableDef	(string t,
						 string c)
			{
				m_Table = t;
				m_Columns = c;
			}
		}

		public		void	AddDbColumns	( string Table, string Columns )
		{
			// The list is created on first use, and repeated calls for the same table add separate
			// entries.
			if (m_DbTables == null)
				m_DbTables	= new List<DbTableDef>();

			m_DbTables.Add( new DbTableDef( Table, Columns ) );
		}

		protected void	SaveSettings(object pref)
		{
			// For an analyzer whose ToString is "Wrapper.FooAnalyzer", the name is "FooAnalyzer"
			// and the file is FooAnalyzer.xml in WrapperMain.m_StorageDir. Nothing is written when
			// no preferences type was registered.
			string name = GetName	(this);
			if (name == null	||
				m_PreferencesType == null )
				return;

			string fileName	= System.IO.Path.Combine(WrapperMain.m_StorageDir, name + ".xml");

			Serializer.Serialize	(m_PreferencesType, fileName, pref)	;

		}

		//		Trace record
		///////////////////////////////////////////////////////////////
		public	TraceAnalyzerTraceIds	m_TraceIds;

		/// <summary>
		/// m_TraceIds is created lazily by either Add method.
		/// </summary>
		public void	AddTraceIds( params string[] Ids )
		{
			if (m_TraceIds == null)
				m_TraceIds	=	new TraceAnalyzerTraceIds();

			m_TraceIds.Add( Ids );
		}
		public void	AddTraceId	( string			Id,
						  OnTraceRecord	Callback )
		{
			if (m_TraceIds == null)
				m_TraceIds	=	new TraceAnalyzerTraceIds();

			m_TraceIds.Add( Id, Callback );
		}
		/// <summary>
		/// Requires an earlier AddTraceId or AddTraceIds call, because m_TraceIds stays null until
		/// then.
		/// </summary>
		public OnTraceRecord GetTraceIdCallback( int Id )
		{
			return m_TraceIds.GetCallback(Id);
		}

		public void AddDependencies( Type AnalyzerType )
		{
			// Like the control checks, this tests only the direct base type. m_Dependencies is
			// never created in this class, so it must be assigned through Dependencies first.
			if ( AnalyzerType.BaseType != typeof(TraceAnalyzer ) )
				throw new SystemException(string.Format("'{0}' does not derive from TraceAnalyzer class.", AnalyzerType.ToString()) );

			m_Dependencies.Add ( AnalyzerType );
		}
		//	Address methods
		///////////////////////////////////////////////////////////////

		public TraceAddress	GetAddress( int Id )
		{
			return GetAddressById( Id );
		}

		public TraceAddress	GetAddress( System.Type AddressType, 
					    params object[] Value		)
		{
			if (AddressType == null)
				throw new SystemException("Type cannot be null.");

			// Passes a null comparer and only looks the address up: it neither creates an address
			// nor links a record.
			return m_Tm.m_AllAddress.GetAddressByTypeAndValue(AddressType, (ITraceAddressComparer)null, Value);
		}

		public TraceAddress	GetAddress( System.Type AddressType, 
					    TraceRecord Rec,
					    params object[] Value		)
		{
			// These overloads all funnel into the full overload below, discarding DiffTime.
			uint DiffTime = 0;
			return GetAddress( AddressType, 
					   Rec,
					   null,
					   null, 
					   out DiffTime,
					   Value	);
		}

		public TraceAddress	GetAddress( System.Type AddressType, 
					    TraceRecord Rec,
					    AddressCreated Created,
					    params object[] Value		)
		{
			uint DiffTime = 0;
			return GetAddress( AddressType, 
					   Rec,
					   Created,
					   null, 
					   out DiffTime,
					   Value	);
		}

		public TraceAddress	GetAddress( System.Type AddressType, 
					    TraceRecord Rec,
					    AddressCreated Created,
					    string		Status, 
					    params object[] Value		)
		{		
			uint DiffTime = 0;
			return GetAddress( AddressType, 
					   Rec,
					   Created,
					   Status, 
					   out DiffTime,
					   Value	);
		}

		public TraceAddress	GetAddress( System.Type AddressType, 
					    TraceRecord Rec,
					    AddressCreated Created,
					    string		Status, 
					    out uint DiffTime,
					    params object[] Value		)
		{
			if (AddressType == null)
				throw new SystemException("Type cannot be null.");

			if (Rec == null)
				throw new SystemException("TraceRecord cannot be null.");
			
			// Works as find-or-create keyed on address type and value.
			TraceAddress A = m_Tm.m_AllAddress.GetAddressByTypeAndValue(AddressType, (ITraceAddressComparer)null, Value);
			DiffTime = 0;
			if ( A == null )
			{
				// The address type needs a public constructor taking (uint, object[]); if it has
				// none, C is null and Invoke fails.
				ConstructorInfo	C = AddressType.GetConstructor( new Type[] { typeof(uint), typeof(object[]) } );
				A	= (TraceAddress)C.Invoke( new object[] { Rec.Time, Value } );
				A.SetTraceMain(m_Tm);
				// A new address always starts as "CREATED", whatever Status was passed. Status
				// only changes an existing address.
				A.Status	= "CREATED";
				A.Time		= Rec.Time;
				// AddAddress also attaches this analyzer's m_Accessor to the address.
				AddAddress(A);
				A.LinkTraceRecord(Rec);
			}
			else
			{
				if ( Status != null )
					A.Status = Status;
				// Example: the address was last seen at 1000 and the record is at 1250, so
				// DiffTime is 250 and Time becomes 1250. An older record makes the uint difference
				// wrap around in an unchecked context.
				DiffTime = Rec.Time - A.Time;
				A.Time		= Rec.Time;
				A.LinkTraceRecord(Rec);
			}
			return A;

		}
		public TraceAddress[]	GetAddress( System.Type AddressType )
		{
			return GetAddress( AddressType, false, false );
		}

		public TraceAddress[]	GetAddress( System.Type AddressType, 
											bool OnlyModified, 
											bool RemoveModified,
											params object[] Value )
		{
			// Returns null, not an empty array, when no address of that type matches.
			List<int> Ids	= m_Tm.m_AllAddress.GetAddressIdsByType( AddressType, OnlyModified );
			if ( Ids == null || Ids.Count == 0 )
				return null;

			TraceAddress[] Addresses	= new TraceAddress[Ids.Count];
			int		i		= 0;
			foreach( int Id in Ids )
			{
				Addresses[i]	= m_Tm.m_AllAddress.GetAddressById(Id);
				// With RemoveModified true, each returned address has its Modified flag cleared,
				// so the next OnlyModified query skips it until something sets the flag again.
				// With false, the flag is left as it was.
				Addresses[i].Modified = !RemoveModified && Addresses[i].Modified ;
				i++;
			}

			return Addresses;
		}

		public TraceAddress	CreateAddress( System.Type AddressType, 
					       TraceRecord Rec,
					       string		Status, 
					       params object[] Value		)
		{
			// Unlike GetAddress, this does not look for an existing address with the same value
			// first, so repeated calls add separate addresses.
			ConstructorInfo	C = AddressType.GetConstructor( new Type[] { typeof(uint), typeof(object[]) } );
			TraceAddress A	= (TraceAddress)C.Invoke( new object[] { Rec.Time, Value } );
			A.Status	= "CREATED";
			A.SetTraceMain(m_Tm);
			A.Time		= Rec.Time;
			A.LinkTraceRecord(Rec);

			AddAddress(A);

			return A;
		}

		public TraceAddress AddAddress( TraceAddress Address)
		{
			// The accessor is copied onto the address before it joins the shared collection, and
			// the collection's Add result is returned.
			Address.m_Accessor	= m_Accessor;
			return m_Tm.m_AllAddress.Add( Address );
		}

		public TraceAddress GetAddressByTypeAndValue( Type type, ITraceAddressComparer comparer, params object[] value )
		{
			return m_Tm.m_AllAddress.GetAddressByTypeAndValue( type, comparer, value );
		}
		
		public List<int> GetAddressIdsByType( Type type )
		{
			return m_Tm.m_AllAddress.GetAddressIdsByType( type );
		}
		public List<int> GetAddressIdsByType( Type type, bool OnlyModified )
		{
			return m_Tm.m_AllAddress.GetAddressIdsByType( type, OnlyModified );
		}

		private TraceAddress GetAddressById( int id )
		{
			return m_Tm.m_AllAddress.GetAddressById( id );
		}

		public static string GetName(TraceAnalyzer Analyzer)
		{
			if (Analyzer == null)
				return null;
			// The name is the text after the last dot of ToString, or the whole string when it has
			// no dot.
			string[] type	= Analyzer.ToString().Split('.');
			if (type.Length <= 0)
				return null;
			else
				return type[type.Length-1];
		}
	}
}
