// Stand-in for the reader hardware: the state of one simulated reader, kept per address so that
// an LLRP connection and a reader-management login to the same reader see the same antennas,
// read points and ports. Each GPO port is wired to the GPI port of the same number.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

namespace Symbol.RFID3
{
    internal class SimulatedDevice
    {
        internal const int AntennaCount = 4;
        internal const int PortCount = 4;

        private static readonly Dictionary<string, SimulatedDevice> s_Devices = new Dictionary<string, SimulatedDevice>();

        internal readonly string Address;
        internal readonly Antennas.Config[] AntennaConfig = new Antennas.Config[AntennaCount];
        internal readonly Antennas.SingulationControl[] Singulation = new Antennas.SingulationControl[AntennaCount];
        internal readonly Antennas.RFMode[] Mode = new Antennas.RFMode[AntennaCount];
        internal readonly READPOINT_STATUS[] ReadPoint = new READPOINT_STATUS[AntennaCount];
        internal readonly bool[] Gpi = new bool[PortCount];
        internal readonly bool[] Gpo = new bool[PortCount];
        internal readonly List<RFIDReader> ConnectedReaders = new List<RFIDReader>();
        internal TagStorageSettings TagStorage = new TagStorageSettings();
        internal LED_COLOR UserLED = LED_COLOR.LED_COLOR_NONE;
        internal TimeSpan ClockOffset = TimeSpan.Zero;

        private SimulatedDevice(string address)
        {
            Address = address;
            for (int i = 0; i < AntennaCount; i++)
            {
                AntennaConfig[i] = new Antennas.Config();
                AntennaConfig[i].TransmitPowerIndex = (ushort)(ReaderCapabilities.PowerLevels.Length - 1);
                Singulation[i] = new Antennas.SingulationControl();
                Mode[i] = new Antennas.RFMode(0, ReaderCapabilities.ModeTable[0].MinTariValue);
            }
        }

        /// <summary>
        /// Finds the simulated reader at a host name or address. Nothing is sent on the network:
        /// the name is only resolved. A name that doesn't resolve has no reader.
        /// </summary>
        internal static SimulatedDevice Find(string hostName)
        {
            IPAddress[] addresses;
            try
            {
                addresses = Dns.GetHostAddresses(hostName);
            }
            catch (Exception ex)
            {
                throw new OperationFailureException(RFIDResults.RFID_CONNECTION_FAILED, "Host not found", ex.Message);
            }
            string address = null;
            foreach (IPAddress ip in addresses)
            {
                if (address == null || ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    address = ip.ToString();
                }
            }
            if (address == null)
            {
                throw new OperationFailureException(RFIDResults.RFID_CONNECTION_FAILED, "Host not found", hostName);
            }
            lock (s_Devices)
            {
                SimulatedDevice device;
                if (!s_Devices.TryGetValue(address, out device))
                {
                    device = new SimulatedDevice(address);
                    s_Devices.Add(address, device);
                }
                return device;
            }
        }

        /// <summary>
        /// Sets a GPO port; the GPI port of the same number follows it and every connected
        /// reader is told of the GPI change.
        /// </summary>
        internal void SetGpo(int port, bool high)
        {
            RFIDReader[] readers;
            lock (this)
            {
                Gpo[port - 1] = high;
                if (Gpi[port - 1] == high)
                {
                    return;
                }
                Gpi[port - 1] = high;
                readers = ConnectedReaders.ToArray();
            }
            foreach (RFIDReader reader in readers)
            {
                reader.Actions.Inventory.OnGpiEvent(port, high);
                reader.Events.OnGpiEvent(port, high);
            }
        }
    }
}
