/*
 * A port whose type name is loaded from a string resource when it is constructed; PortName from
 * PortBase then joins that type with the port number.
 */
using ZalriVia.Common.Utilities;

namespace ZalriVia.SensorService.Models {
    public class ComPort : PortBase, IPortBase {
        private string portType;

        public ComPort() {
            this.PortType = StringResources.GetString(-2029398811);
        }

        public override string PortType {
            get { return this.portType; }
            set { this.portType = value; }
        }
    }
}
