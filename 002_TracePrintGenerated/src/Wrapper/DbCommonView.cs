/*
 * Declares the contracts for database-backed views: IDbCommonView exposes an Accessor, init and
 * dispose events, child and parent view links, named provided parameters, and table-based needed,
 * volatile and XML parameters with Change overloads. IDbCommonVariableView adds CreateView, and an
 * internal interface covers reload flags, begin/end update and disposal. A DbViewState enum and a
 * control-factory delegate complete the file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using CommonUtils;
using CommonUtils.Proxies;

namespace Wrapper {
	/// <summary>
	/// Ready is 0, so a field of this type starts as Ready until it is set.
	/// </summary>
	public enum DbViewState {
		Ready = 0,
		NeedReload = 1,
		Reload = 2
	}

	public interface IDbCommonView {
		DbAccessor Accessor { get; }
		bool Enabled { get; set; }
		bool Visible { get; }
		bool Initializing { get; set; }
		string Name { get; set; }
		object m_Parameter { get; set; }
		object m_GotoParameter { get; set; }

		/// <summary>
		/// Description and DefaultValue from System.ComponentModel are metadata for designers and
		/// property grids; they do not affect when or whether the event is raised.
		/// </summary>
		[Description ( "Occurs after init function is called" ), DefaultValue ( null )]
		event WrapperVoidDel AfterInit;

		[Description ( "Occurs before init function is called" ), DefaultValue ( null )]
		event WrapperVoidDel BeforeInit;

		[Description ( "Occurs before dispose disposing view" ), DefaultValue ( null )]
		event WrapperVoidDel BeforeDispose;


		void Init();
		void ExitView ();



		void AddAssign ( DbAssignItem item );

		void SetParameter ( object par );
		void SetGotoParameter ( object par );

		void AddChildView ( IDbCommonView view );
		void AddChildView ( IDbCommonView view, object par );
		void RemoveChildView ( IDbCommonView view );
		IDbCommonView GetParentView ();

		/// <summary>
		/// Because the parameter is params, this accepts any number of names, and a call with none
		/// passes an empty array rather than null.
		/// </summary>
		void AddProvidedParFromParent ( params string[] parent_par_names );
		void AddProvidedParFromColumn ( string name, int par, string column );
		Dictionary<string, object> GetProvidedParsFromParent ();
		Dictionary<string, object> GetProvidedPars ();

		object GetProvidedPar ( string name );
        object GetProvidedParFromParent(string name);

		void ProvidedUpdateBegin ();
		void ProvidedUpdateEnd ();
		void SetProvidedPar ( string name, object obj );
		void SetProvidedParAsSelf ( string name );



		/// <summary>
		/// dataview pro neededParameter z argumentu
		/// </summary>
		/// <param name="par">n-temu neededParameter</param>
		DataView GetNeededPar ( DbAssignItem item, int par );

		/// <summary>
		/// The overloads differ only in whether filter and order strings and a SetDataViewEventArgs
		/// handler are supplied; the last one takes a prebuilt DbNeededPar.
		/// </summary>
		int AddNeededPar(string table_name, string pk, string columns);
		int AddNeededPar(string table_name, string pk, string columns, string filter, string order);
        int AddNeededPar(string table_name, string pk, string columns, EventHandler<DbNeededParConst.SetDataViewEventArgs> setDataViewHandler);
        int AddNeededPar(string table_name, string pk, string columns, string filter, string order, EventHandler<DbNeededParConst.SetDataViewEventArgs> setDataViewHandler);
		int AddNeededPar(DbNeededPar par);

		int AddVolatilePar ( string table_name, string pk, string columns, int refresh_time );
		int AddVolatilePar ( string table_name, string pk, string columns, string filter, string order, int refresh_time );

		int AddXmlTablePar ( string name );
		int AddXmlTablePar ( string name, string filter, string order );

		void ChangeNeededPar(int par_id, string table_name, string pk, string columns, string filter, string order);

		void ChangeNeededPar(int par_id, string table_name, string pk, string columns);

		void ChangeVolatilePar(int par_id, string table_name, string pk, string columns, string filter, string order, int refresh_time);

		void ChangeVolatilePar(int par_id, string table_name, string pk, string columns, int refresh_time);

		void ChangeNeededPar ( int par_id, DbNeededPar par );


		void Reload ();

	}

	public interface IDbCommonVariableView : IDbCommonView {
		void CreateView ();
		void CreateView ( object par, bool update_transfering );
	}

	/// <summary>
	/// Internal, so only code in this assembly, or a declared friend assembly, can see or cast to
	/// it.
	/// </summary>
	internal interface IDbCommonViewInternal {
		bool NeedReload { get; set; }
		IDbCommonView ParentView { get; set; }

		void BeginUpdate ();
		void EndUpdate ();
		void NeededParLoaded ();

		void DisposeView ();
	}

	/// <summary>
	/// Control is fully qualified because both System.Windows.Controls and System.Windows.Forms are
	/// imported and each defines a Control type, so the bare name would be ambiguous.
	/// </summary>
	public delegate System.Windows.Forms.Control DbAssignFlowLayoutPanelCreateControl ( DbAssignFlowLayoutPanel sender, DataRowView drv );
}
