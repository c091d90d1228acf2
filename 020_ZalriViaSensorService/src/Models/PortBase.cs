/*
 * Base port model holding a type name and a number, with virtual members that subclasses such as
 * ComPort override.
 */
namespace ZalriVia.SensorService.Models {
    public class PortBase {
        private string portType;
        private int portNumber;

        public PortBase() {
        }

        public virtual string PortType {
            get { return this.portType; }
            set { this.portType = value; }
        }

        public virtual int PortNumber {
            get { return this.portNumber; }
            set { this.portNumber = value; }
        }

        public virtual string PortName {
            // Appends the number only when it is above zero: type "P" with number 3 gives "P3",
            // while 0 or a negative number gives just "P".
            get { return this.PortType + (this.PortNumber > 0 ? this.PortNumber.ToString() : string.Empty); }
        }
    }
}
