/*
 * Page that shows the IP settings of one network interface. Its fields are bound to a
 * ParNetInterface through the DbBasicView base class.
 */
using System.Windows.Forms;
using Wrapper;

namespace AdminAPI.Net
  {
  /**************************************************************************/
  /**************************************************************************/
  /// 
  /// Zobrazení parametrů síťové karty
  /// 
  public partial class NetItfParamsShort : DbBasicView
  {
    /************************************************************************/
    ///
    /// Construktor
    /// 
    public NetItfParamsShort()
      {
      InitializeComponent();
      }


    /************************************************************************/
    ///
    /// Inicializace view
    /// 
    public override void Init()
      {
      // Par(PortId) is passed as given and resolved by FormatParam inside ParNetInterface; iPar
      // identifies this data source in the Assign calls.
      int iPar = AddNeededPar(new ParNetInterface(this, "Par(PortId)"));

      Assign(ipAddressItf,  labelIp,        iPar, "IpAddr",       false);
      Assign(ipAddressMask, labelSubnetMask,iPar, "Subnet",       false);
      Assign(ipAddressGw,   labelDefaultGw, iPar, "DefGw",        true);

      // Product and Manufacturer go to read-only text boxes, and ParNetInterface does not copy
      // edits to them back.
      Assign(textProduct,      labelProduct,       iPar, "Product");
      Assign(textManufacturer, labelManufacturer,  iPar, "Manufacturer");
      }
  }

  }
