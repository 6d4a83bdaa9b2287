// Stand-in for the reader vendor's SDK (namespace Symbol.RFID3): the reader-management login,
// user LED, clock and read points of the simulated reader. A login succeeds for a non-empty user
// name on a host name that resolves; nothing is sent on the network.
using System;

namespace Symbol.RFID3
{
    public class ReaderManagement : IDisposable
    {
        private SimulatedDevice m_Device;

        public ReaderManagement()
        {
            ReadPoint = new ReadPoint(this);
        }

        public bool IsLoggedIn
        {
            get { return m_Device != null; }
        }

        public ReadPoint ReadPoint { get; private set; }

        public void Login(LoginInfo loginInfo, READER_TYPE readerType)
        {
            if (string.IsNullOrEmpty(loginInfo.UserName))
            {
                throw new OperationFailureException(RFIDResults.RFID_LOGIN_FAILED, "Login failed", "No user name");
            }
            m_Device = SimulatedDevice.Find(loginInfo.HostName);
        }

        public void Logout()
        {
            m_Device = null;
        }

        public void Dispose()
        {
            m_Device = null;
        }

        /// <summary>
        /// The reader's clock.
        /// </summary>
        public DateTime LocalTime
        {
            get { return DateTime.Now + Device.ClockOffset; }
            set { Device.ClockOffset = value - DateTime.Now; }
        }

        public void SetUserLED(LedInfo ledInfo)
        {
            SimulatedDevice device = Device;
            lock (device)
            {
                device.UserLED = ledInfo.Color;
            }
        }

        internal SimulatedDevice Device
        {
            get
            {
                SimulatedDevice device = m_Device;
                if (device == null)
                {
                    throw new InvalidUsageException("Not logged in", "Log in to reader management first");
                }
                return device;
            }
        }
    }

    /// <summary>
    /// The read point (antenna) switches of a reader, by antenna ID from 1.
    /// </summary>
    public class ReadPoint
    {
        private readonly ReaderManagement m_Management;

        internal ReadPoint(ReaderManagement management)
        {
            m_Management = management;
        }

        public READPOINT_STATUS GetReadPointStatus(ushort readPoint)
        {
            SimulatedDevice device = m_Management.Device;
            checkReadPoint(readPoint);
            lock (device)
            {
                return device.ReadPoint[readPoint - 1];
            }
        }

        public void SetReadPointStatus(ushort readPoint, READPOINT_STATUS status)
        {
            SimulatedDevice device = m_Management.Device;
            checkReadPoint(readPoint);
            lock (device)
            {
                device.ReadPoint[readPoint - 1] = status;
            }
        }

        private static void checkReadPoint(ushort readPoint)
        {
            if (readPoint < 1 || readPoint > SimulatedDevice.AntennaCount)
            {
                throw new InvalidUsageException("Read point", "No read point " + readPoint);
            }
        }
    }

    public class LoginInfo
    {
        public string HostName { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public SECURE_MODE SecureMode { get; set; }

        public bool ForceLogin { get; set; }
    }

    public class LedInfo
    {
        /// <summary>
        /// The simulated LED keeps its colour only.
        /// </summary>
        public LedInfo(LED_COLOR color, int durationSeconds, bool blink)
        {
            Color = color;
        }

        internal LED_COLOR Color { get; private set; }
    }
}
