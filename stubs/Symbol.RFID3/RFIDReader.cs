// Stand-in for the reader vendor's SDK (namespace Symbol.RFID3): the reader connection, its
// capabilities and its configuration, played by a simulated reader in this process.
using System;
using System.Collections.Generic;

namespace Symbol.RFID3
{
    /// <summary>
    /// A connection to a reader. Connect only resolves the host name and attaches to the simulated
    /// reader at that address; nothing is sent on the network.
    /// </summary>
    public class RFIDReader
    {
        private SimulatedDevice m_Device;

        public RFIDReader()
        {
            Events = new Events.ReaderEvents(this);
            Actions = new Actions(this);
        }

        /// <summary>
        /// The port argument is dropped here. TimeoutMilliseconds is stored, but Connect never uses
        /// it. In the SDK both govern the network connection to the reader.
        /// </summary>
        public RFIDReader(string hostName, uint port, uint timeoutMilliseconds) : this()
        {
            HostName = hostName;
            TimeoutMilliseconds = timeoutMilliseconds;
        }

        public string HostName { get; set; }

        public uint TimeoutMilliseconds { get; set; }

        public bool IsConnected
        {
            get { return m_Device != null; }
        }

        public ReaderCapabilities ReaderCapabilities { get; private set; }

        public Config Config { get; private set; }

        public Actions Actions { get; private set; }

        public Events.ReaderEvents Events { get; private set; }

        public void Connect()
        {
            if (string.IsNullOrEmpty(HostName))
            {
                throw new InvalidUsageException("Connect", "No host name");
            }
            SimulatedDevice device = SimulatedDevice.Find(HostName);
            ReaderCapabilities = new ReaderCapabilities(device);
            Config = new Config(device);
            lock (device)
            {
                device.ConnectedReaders.Add(this);
            }
            m_Device = device;
        }

        public void Disconnect()
        {
            SimulatedDevice device = Device;
            Actions.Inventory.Stop();
            lock (device)
            {
                device.ConnectedReaders.Remove(this);
            }
            m_Device = null;
        }

        internal SimulatedDevice Device
        {
            get
            {
                SimulatedDevice device = m_Device;
                if (device == null)
                {
                    throw new InvalidUsageException("Not connected", "Connect to the reader first");
                }
                return device;
            }
        }
    }

    /// <summary>
    /// What the simulated reader is and can do.
    /// </summary>
    public class ReaderCapabilities
    {
        internal static readonly int[] PowerLevels = new int[] { 1000, 1100, 1200, 1300, 1400, 1500, 1600, 1700, 1800, 1900, 2000, 2100, 2200, 2300, 2400, 2500, 2600, 2700, 2800, 2900, 3000 };

        internal static readonly RFModeTableEntry[] ModeTable = new RFModeTableEntry[]
        {
            new RFModeTableEntry(0, DIVIDE_RATIO.DR_8, FORWARD_LINK_MODULATION.PR_ASK, MODULATION.FM0, 6250, 6250, 0, 1500),
            new RFModeTableEntry(1, DIVIDE_RATIO.DR_64_3, FORWARD_LINK_MODULATION.PR_ASK, MODULATION.MV_2, 25000, 12500, 2100, 2000),
            new RFModeTableEntry(2, DIVIDE_RATIO.DR_64_3, FORWARD_LINK_MODULATION.PR_ASK, MODULATION.MV_4, 25000, 25000, 0, 2000),
            new RFModeTableEntry(3, DIVIDE_RATIO.DR_64_3, FORWARD_LINK_MODULATION.DSB_ASK, MODULATION.MV_8, 25000, 25000, 0, 2000)
        };

        /// <summary>
        /// Every capability here is a fixed value built from constants and the device address. The
        /// SDK fills these in from what the connected reader reports.
        /// </summary>
        internal ReaderCapabilities(SimulatedDevice device)
        {
            ReaderID = new ReaderID();
            ReaderID.ID = "SIM-" + device.Address;
            FirwareVersion = "1.0.0-sim";
            ModelName = "Simulated reader";
            CountryCode = 840;
            TransmitPowerLevelValues = (int[])PowerLevels.Clone();
            RFModes = new RFModeTable[] { new RFModeTable(ModeTable) };
        }

        public ReaderID ReaderID { get; private set; }

        public string FirwareVersion { get; private set; }

        public string ModelName { get; private set; }

        public int CountryCode { get; private set; }

        public int[] TransmitPowerLevelValues { get; private set; }

        public RFModeTable[] RFModes { get; private set; }
    }

    public class ReaderID
    {
        public string ID { get; internal set; }
    }

    public class RFModeTable
    {
        private readonly RFModeTableEntry[] m_Entries;

        internal RFModeTable(RFModeTableEntry[] entries)
        {
            m_Entries = entries;
        }

        public int Length
        {
            get { return m_Entries.Length; }
        }

        public RFModeTableEntry this[int index]
        {
            get { return m_Entries[index]; }
        }
    }

    public class RFModeTableEntry
    {
        internal RFModeTableEntry(uint modeIdentifier, DIVIDE_RATIO divideRatio, FORWARD_LINK_MODULATION forwardLinkModulation,
                                  MODULATION modulation, uint maxTari, uint minTari, uint stepTari, uint pie)
        {
            ModeIdentifier = modeIdentifier;
            DivideRatio = divideRatio;
            ForwardLinkModulationType = forwardLinkModulation;
            Modulation = modulation;
            MaxTariValue = maxTari;
            MinTariValue = minTari;
            StepTariValue = stepTari;
            PieValue = pie;
        }

        public uint ModeIdentifier { get; private set; }

        public DIVIDE_RATIO DivideRatio { get; private set; }

        public FORWARD_LINK_MODULATION ForwardLinkModulationType { get; private set; }

        public MODULATION Modulation { get; private set; }

        public uint MaxTariValue { get; private set; }

        public uint MinTariValue { get; private set; }

        public uint StepTariValue { get; private set; }

        public uint PieValue { get; private set; }
    }

    /// <summary>
    /// The reader's configuration: antennas, GPI and GPO ports, tag storage.
    /// </summary>
    public class Config
    {
        private readonly SimulatedDevice m_Device;

        internal Config(SimulatedDevice device)
        {
            m_Device = device;
            Antennas = new Antennas(device);
            GPI = new GPIs(device);
            GPO = new GPOs(device);
        }

        public Antennas Antennas { get; private set; }

        public GPIs GPI { get; private set; }

        public GPOs GPO { get; private set; }

        public TagStorageSettings GetTagStorageSettings()
        {
            lock (m_Device)
            {
                return new TagStorageSettings { MaxTagCount = m_Device.TagStorage.MaxTagCount };
            }
        }

        public void SetTagStorageSettings(TagStorageSettings settings)
        {
            lock (m_Device)
            {
                m_Device.TagStorage = new TagStorageSettings { MaxTagCount = settings.MaxTagCount };
            }
        }
    }

    public class TagStorageSettings
    {
        public uint MaxTagCount { get; set; }
    }

    /// <summary>
    /// The reader's antennas, indexed by antenna ID from 1.
    /// </summary>
    public class Antennas
    {
        private readonly AntennaProperties[] m_Antennas = new AntennaProperties[SimulatedDevice.AntennaCount];

        internal Antennas(SimulatedDevice device)
        {
            AvailableAntennas = new ushort[SimulatedDevice.AntennaCount];
            for (int i = 0; i < m_Antennas.Length; i++)
            {
                AvailableAntennas[i] = (ushort)(i + 1);
                m_Antennas[i] = new AntennaProperties(device, i);
            }
        }

        public ushort[] AvailableAntennas { get; private set; }

        public AntennaProperties this[int antennaID]
        {
            get
            {
                if (antennaID < 1 || antennaID > m_Antennas.Length)
                {
                    throw new InvalidUsageException("Antenna", "No antenna " + antennaID);
                }
                return m_Antennas[antennaID - 1];
            }
        }

        /// <summary>
        /// One antenna. Each Get returns a copy; a change reaches the reader with the matching Set.
        /// </summary>
        public class AntennaProperties
        {
            private readonly SimulatedDevice m_Device;
            private readonly int m_Index;

            internal AntennaProperties(SimulatedDevice device, int index)
            {
                m_Device = device;
                m_Index = index;
            }

            public Config GetConfig()
            {
                lock (m_Device)
                {
                    return new Config { TransmitPowerIndex = m_Device.AntennaConfig[m_Index].TransmitPowerIndex };
                }
            }

            public void SetConfig(Config config)
            {
                if (config.TransmitPowerIndex >= ReaderCapabilities.PowerLevels.Length)
                {
                    throw new InvalidUsageException("SetConfig", "Transmit power index out of range");
                }
                lock (m_Device)
                {
                    m_Device.AntennaConfig[m_Index] = new Config { TransmitPowerIndex = config.TransmitPowerIndex };
                }
            }

            public SingulationControl GetSingulationControl()
            {
                lock (m_Device)
                {
                    return m_Device.Singulation[m_Index].Copy();
                }
            }

            public void SetSingulationControl(SingulationControl singulationControl)
            {
                lock (m_Device)
                {
                    m_Device.Singulation[m_Index] = singulationControl.Copy();
                }
            }

            public RFMode GetRFMode()
            {
                lock (m_Device)
                {
                    return new RFMode(m_Device.Mode[m_Index].TableIndex, m_Device.Mode[m_Index].Tari);
                }
            }

            public void SetRFMode(RFMode rfMode)
            {
                if (rfMode.TableIndex >= ReaderCapabilities.ModeTable.Length)
                {
                    throw new OperationFailureException(RFIDResults.RFID_API_PARAM_ERROR, "SetRFMode", "No RF mode " + rfMode.TableIndex);
                }
                lock (m_Device)
                {
                    m_Device.Mode[m_Index] = new RFMode(rfMode.TableIndex, rfMode.Tari);
                }
            }

            /// <summary>
            /// Every simulated antenna is plugged in.
            /// </summary>
            public PhysicalProperties GetPhysicalProperties()
            {
                // The SDK reports whether the reader detects an antenna on that port. Code that
                // skips unplugged antennas will never see one here.
                return new PhysicalProperties { IsConnected = true };
            }
        }

        public class Config
        {
            public ushort TransmitPowerIndex { get; set; }
        }

        public class RFMode
        {
            public RFMode(uint tableIndex, uint tari)
            {
                TableIndex = tableIndex;
                Tari = tari;
            }

            public uint TableIndex { get; set; }

            public uint Tari { get; set; }
        }

        public class PhysicalProperties
        {
            public bool IsConnected { get; internal set; }
        }

        public class SingulationControl
        {
            public SingulationControl()
            {
                Session = SESSION.SESSION_S0;
                TagPopulation = 100;
                Action = new SingulationAction();
            }

            public SESSION Session { get; set; }

            public ushort TagPopulation { get; set; }

            public ushort TagTransitTime { get; set; }

            public SingulationAction Action { get; set; }

            internal SingulationControl Copy()
            {
                SingulationControl copy = (SingulationControl)MemberwiseClone();
                copy.Action = Action.Copy();
                return copy;
            }
        }

        public class SingulationAction
        {
            public SingulationAction()
            {
                InventoryState = INVENTORY_STATE.INVENTORY_STATE_A;
                SLFlag = SL_FLAG.SL_FLAG_DEASSERTED;
            }

            public bool PerformStateAwareSingulationAction { get; set; }

            public INVENTORY_STATE InventoryState { get; set; }

            public SL_FLAG SLFlag { get; set; }

            internal SingulationAction Copy()
            {
                return (SingulationAction)MemberwiseClone();
            }
        }
    }

    /// <summary>
    /// The GPI ports, indexed from 1. Each follows the GPO port of the same number.
    /// </summary>
    public class GPIs
    {
        private readonly SimulatedDevice m_Device;

        internal GPIs(SimulatedDevice device)
        {
            m_Device = device;
        }

        public int Length
        {
            get { return SimulatedDevice.PortCount; }
        }

        public Port this[int portNumber]
        {
            get { return new Port(m_Device, portNumber); }
        }

        public enum GPI_PORT_STATE { GPI_PORT_STATE_LOW, GPI_PORT_STATE_HIGH }

        public class Port
        {
            private readonly SimulatedDevice m_Device;
            private readonly int m_PortNumber;

            internal Port(SimulatedDevice device, int portNumber)
            {
                m_Device = device;
                m_PortNumber = portNumber;
            }

            public GPI_PORT_STATE PortState
            {
                get
                {
                    lock (m_Device)
                    {
                        return m_Device.Gpi[m_PortNumber - 1] ? GPI_PORT_STATE.GPI_PORT_STATE_HIGH : GPI_PORT_STATE.GPI_PORT_STATE_LOW;
                    }
                }
            }
        }
    }

    /// <summary>
    /// The GPO ports, indexed from 1.
    /// </summary>
    public class GPOs
    {
        private readonly SimulatedDevice m_Device;

        internal GPOs(SimulatedDevice device)
        {
            m_Device = device;
        }

        public int Length
        {
            get { return SimulatedDevice.PortCount; }
        }

        public Port this[int portNumber]
        {
            get { return new Port(m_Device, portNumber); }
        }

        public enum GPO_PORT_STATE { GPO_PORT_STATE_LOW, GPO_PORT_STATE_HIGH }

        public class Port
        {
            private readonly SimulatedDevice m_Device;
            private readonly int m_PortNumber;

            internal Port(SimulatedDevice device, int portNumber)
            {
                m_Device = device;
                m_PortNumber = portNumber;
            }

            public GPO_PORT_STATE PortState
            {
                get
                {
                    lock (m_Device)
                    {
                        return m_Device.Gpo[m_PortNumber - 1] ? GPO_PORT_STATE.GPO_PORT_STATE_HIGH : GPO_PORT_STATE.GPO_PORT_STATE_LOW;
                    }
                }
                set
                {
                    m_Device.SetGpo(m_PortNumber, value == GPO_PORT_STATE.GPO_PORT_STATE_HIGH);
                }
            }
        }
    }
}
