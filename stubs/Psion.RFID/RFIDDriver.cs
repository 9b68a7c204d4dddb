// Stand-in for the vendor's RFID SDK and the LF module behind it: the driver is always installed
// and hands the reader its port.
namespace Psion.RFID
{
    public class RFIDDriver
    {
        /// <summary>
        /// The stand-in driver is always there
        /// </summary>
        public bool IsInstalled
        {
            get { return true; }
        }

        /// <summary>
        /// True from Enable() until Disable()
        /// </summary>
        public bool IsEnabled { get; private set; }

        /// <summary>
        /// The port the LF reader is opened on
        /// </summary>
        public string ComPort
        {
            get { return "COM1"; }
        }

        public void Enable()
        {
            IsEnabled = true;
        }

        public void Disable()
        {
            IsEnabled = false;
        }
    }
}
