using System.Drawing;
using Wrapper;
using AdminAPI.CC.PortTypes;

namespace AdminAPI.CC.Ports
{
    /// <summary>
    /// Right-hand panel of the ports page: the tabs of a port when a port is chosen in the tree,
    /// the tabs of a port type when a port type is chosen, nothing otherwise.
    /// </summary>
    public class PortsProp : DbVariableView
    {
        public PortsProp()
        {
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.Name = "PortsProp";
        }

        public override void Init()
        {
            AddView(PortTreeType.Port, typeof(PortsTab));
            AddView(PortTreeType.PortType, typeof(PortTypesTab));
            SetDefaultView(null);
            // The tree provides these for its selection; the chosen tabs read them from here.
            AddProvidedParFromParent("PortTreeType", "PortId", "PortTypeId", "PropertiesId");
            SetVariablePar("PortTreeType");
        }
    }
}
