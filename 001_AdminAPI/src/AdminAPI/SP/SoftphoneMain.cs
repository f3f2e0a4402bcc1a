/*
 * Hosts the softphone views and switches between them by the station id held in the properties
 * table. Init requires the CCT_PROPERTIES parameter and offers its SpStationId column to child
 * views. It passes PropertiesId, StationId, UserId and PortId on from the parent, and makes
 * SpStationId the column that selects which view is shown.
 */
using VeldeNor;
using AdminAPI.Wrapper;
using BelneNo;

namespace AdminAPI.SP
{
  /// <summary>
  /// Hlavni tahac
  /// </summary>
	public class SoftphoneMain : DbVariableView
	{
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Hlavni tahac
    /// </summary>
		public SoftphoneMain()
		{
			InitializeComponent();
		}

    /// <summary>
    /// Inicializace
    /// </summary>
		public override void Init()
		{
      int properties_par = AddNeededPar("CCT_PROPERTIES", "Par(PropertiesId)", string.Empty);
      // predam do property a spstation
      AddProvidedParFromColumn("SpStationId", properties_par, "SpStationId");
      AddProvidedParFromParent("PropertiesId");
      
      AddProvidedParFromParent(new string[] { "StationId", "UserId", "PortId" });
      
			// The value -1 of the variable column shows SoftphoneNone; other values fall to the
			// default SoftphoneProp view.
			AddView(new decimal(-1), typeof(SoftphoneNone));
			AddView(null, null);
			SetDefaultView(typeof(SoftphoneProp));
			SetVariablePar(properties_par, "SpStationId");
		}

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
    }
	}
}
