// Stand-in for the reader vendor's SDK (namespace Symbol.RFID3): inventory and tag access, run by
// the simulated reader over the tags of SimulatedField.
using System;
using System.Collections.Generic;
using System.Threading;
using Symbol.RFID3.Events;

namespace Symbol.RFID3
{
    /// <summary>
    /// What the reader can be asked to do.
    /// </summary>
    public class Actions
    {
        /// <summary>
        /// Reads pile up in this queue without any limit until GetReadTags takes them. The
        /// MaxTagCount kept by the tag storage settings never caps it, and no buffer-full status is
        /// raised here, whereas on a real reader through the SDK the tag buffer is finite and sized
        /// by those settings.
        /// </summary>
        private readonly Queue<TagData> m_ReadTags = new Queue<TagData>();

        internal Actions(RFIDReader reader)
        {
            Inventory = new Inventory(reader);
            TagAccess = new TagAccess(reader);
            // Pre-filters are held but never consulted when a round reads tags. readRound applies
            // only the read-point state and the post filter, whereas the SDK has the reader apply
            // pre-filters to choose which tags take part in inventory.
            PreFilters = new PreFilters();
        }

        public Inventory Inventory { get; private set; }

        public TagAccess TagAccess { get; private set; }

        public PreFilters PreFilters { get; private set; }

        /// <summary>
        /// Takes up to maxTags of the tags read so far, oldest first; null when there are none.
        /// </summary>
        public TagData[] GetReadTags(int maxTags)
        {
            lock (m_ReadTags)
            {
                if (m_ReadTags.Count == 0)
                {
                    return null;
                }
                TagData[] tags = new TagData[Math.Min(maxTags, m_ReadTags.Count)];
                for (int i = 0; i < tags.Length; i++)
                {
                    tags[i] = m_ReadTags.Dequeue();
                }
                return tags;
            }
        }

        internal void AddReadTag(TagData tag)
        {
            lock (m_ReadTags)
            {
                m_ReadTags.Enqueue(tag);
            }
        }
    }

    /// <summary>
    /// Antennas to use for an operation; null means all of them.
    /// </summary>
    public class AntennaInfo
    {
    }

    /// <summary>
    /// Runs inventory rounds on a background thread. Each round reads every field tag whose
    /// antenna's read point is enabled, until a stop trigger or Stop ends the run.
    /// </summary>
    public class Inventory
    {
        private const int RoundMilliseconds = 50;

        // Air time the simulated reader takes to singulate one tag; reads in a round are stamped
        // this far apart.
        private const double SingulationMilliseconds = 2.5;

        private readonly RFIDReader m_Reader;
        private readonly object m_Lock = new object();
        private Thread m_Thread;
        private TriggerInfo m_Triggers;
        private PostFilter m_PostFilter;
        private bool m_StopRequested;
        private bool m_StartGpiSeen;
        private bool m_StopGpiSeen;

        internal Inventory(RFIDReader reader)
        {
            m_Reader = reader;
        }

        /// <summary>
        /// The antennaInfo argument is ignored here, and AntennaInfo carries nothing. Every read
        /// point that is enabled is read, whereas the SDK confines the inventory to the antennas
        /// that the AntennaInfo lists.
        /// </summary>
        public void Perform(PostFilter postFilter, TriggerInfo triggerInfo, AntennaInfo antennaInfo)
        {
            SimulatedDevice device = m_Reader.Device;
            lock (m_Lock)
            {
                if (m_Thread != null && m_Thread.IsAlive)
                {
                    throw new InvalidUsageException("Perform", "Inventory is already running");
                }
                m_Triggers = triggerInfo ?? new TriggerInfo();
                m_PostFilter = postFilter;
                m_StopRequested = m_StartGpiSeen = m_StopGpiSeen = false;
                m_Thread = new Thread(run);
                m_Thread.IsBackground = true;
                m_Thread.Start(device);
            }
        }

        /// <summary>
        /// Asks the running inventory to end; it doesn't wait for it.
        /// </summary>
        public void Stop()
        {
            lock (m_Lock)
            {
                m_StopRequested = true;
                Monitor.PulseAll(m_Lock);
            }
        }

        internal void OnGpiEvent(int portNumber, bool high)
        {
            lock (m_Lock)
            {
                TriggerInfo triggers = m_Triggers;
                if (triggers == null)
                {
                    return;
                }
                if (triggers.StartTrigger.Type == START_TRIGGER_TYPE.START_TRIGGER_TYPE_GPI &&
                    triggers.StartTrigger.GPI.PortNumber == portNumber && triggers.StartTrigger.GPI.GPIEvent == high)
                {
                    m_StartGpiSeen = true;
                }
                if (triggers.StopTrigger.Type == STOP_TRIGGER_TYPE.STOP_TRIGGER_TYPE_GPI_WITH_TIMEOUT &&
                    triggers.StopTrigger.GPI.PortNumber == portNumber && triggers.StopTrigger.GPI.GPIEvent == high)
                {
                    m_StopGpiSeen = true;
                }
                Monitor.PulseAll(m_Lock);
            }
        }

        private void run(object state)
        {
            SimulatedDevice device = (SimulatedDevice)state;
            TriggerInfo triggers = m_Triggers;
            ReaderEvents events = m_Reader.Events;
            lock (m_Lock)
            {
                while (triggers.StartTrigger.Type == START_TRIGGER_TYPE.START_TRIGGER_TYPE_GPI && !m_StartGpiSeen && !m_StopRequested)
                {
                    Monitor.Wait(m_Lock);
                }
                if (m_StopRequested)
                {
                    return;
                }
                // Only a GPI event after the start counts for the stop trigger.
                m_StopGpiSeen = false;
            }
            events.OnStatus(events.NotifyInventoryStartEvent, new StatusEventData(STATUS_EVENT_TYPE.INVENTORY_START_EVENT));

            StopTrigger stop = triggers.StopTrigger;
            DateTime started = DateTime.Now;
            long observations = 0;
            bool done = false;
            for (int round = 1; !done; round++)
            {
                bool read = false;
                foreach (TagData tag in readRound(device, (ushort)(round % 50 + 1)))
                {
                    m_Reader.Actions.AddReadTag(tag);
                    read = true;
                    observations++;
                    if (stop.Type == STOP_TRIGGER_TYPE.STOP_TRIGGER_TYPE_TAG_OBSERVATION_WITH_TIMEOUT && observations >= stop.TagObservation.N)
                    {
                        done = true;
                        break;
                    }
                }
                if (read)
                {
                    events.OnRead();
                }
                if (stop.Type == STOP_TRIGGER_TYPE.STOP_TRIGGER_TYPE_N_ATTEMPTS_WITH_TIMEOUT && round >= stop.NumAttempts.N)
                {
                    done = true;
                }
                lock (m_Lock)
                {
                    if (!done && !m_StopRequested && !m_StopGpiSeen)
                    {
                        Monitor.Wait(m_Lock, RoundMilliseconds);
                    }
                    double elapsed = (DateTime.Now - started).TotalMilliseconds;
                    done = done || m_StopRequested || m_StopGpiSeen
                        || (stop.Type == STOP_TRIGGER_TYPE.STOP_TRIGGER_TYPE_DURATION && elapsed >= stop.Duration)
                        || (stop.Type == STOP_TRIGGER_TYPE.STOP_TRIGGER_TYPE_GPI_WITH_TIMEOUT && stop.GPI.Timeout > 0 && elapsed >= stop.GPI.Timeout);
                }
            }
            if (m_Reader.IsConnected)
            {
                events.OnStatus(events.NotifyInventoryStopEvent, new StatusEventData(STATUS_EVENT_TYPE.INVENTORY_STOP_EVENT));
            }
        }

        /// <summary>
        /// Each round reads every field tag on an enabled read point that passes the post filter.
        /// Transmit power, RF mode, session and tag population set through Config have no effect
        /// here. On a real reader these shape which tags answer, and in sessions other than S0 a
        /// tag that was already inventoried stays quiet in later rounds.
        /// </summary>
        private List<TagData> readRound(SimulatedDevice device, ushort channelIndex)
        {
            List<TagData> read = new List<TagData>();
            DateTime roundStart = DateTime.UtcNow;
            lock (SimulatedField.Lock)
            {
                foreach (SimulatedTag tag in SimulatedField.Tags)
                {
                    if (tag.AntennaID < 1 || tag.AntennaID > SimulatedDevice.AntennaCount)
                    {
                        continue;
                    }
                    lock (device)
                    {
                        if (device.ReadPoint[tag.AntennaID - 1] != READPOINT_STATUS.READPOINT_STATUS_ENABLE)
                        {
                            continue;
                        }
                    }
                    if (m_PostFilter != null && !m_PostFilter.Passes(tag.PeakRSSI))
                    {
                        continue;
                    }
                    TagData data = new TagData(tag, ACCESS_OPERATION_CODE.ACCESS_OPERATION_NONE, roundStart.AddMilliseconds(read.Count * SingulationMilliseconds));
                    data.ChannelIndex = channelIndex;
                    read.Add(data);
                }
            }
            return read;
        }
    }

    public class TriggerInfo
    {
        public TriggerInfo()
        {
            StartTrigger = new StartTrigger();
            StopTrigger = new StopTrigger();
        }

        public StartTrigger StartTrigger { get; private set; }

        public StopTrigger StopTrigger { get; private set; }
    }

    public class StartTrigger
    {
        public StartTrigger()
        {
            GPI = new GPITrigger();
        }

        public START_TRIGGER_TYPE Type { get; set; }

        public GPITrigger GPI { get; private set; }
    }

    public class StopTrigger
    {
        public StopTrigger()
        {
            GPI = new GPITrigger();
            TagObservation = new CountTrigger();
            NumAttempts = new CountTrigger();
        }

        public STOP_TRIGGER_TYPE Type { get; set; }

        public GPITrigger GPI { get; private set; }

        public CountTrigger TagObservation { get; private set; }

        public CountTrigger NumAttempts { get; private set; }

        /// <summary>
        /// Milliseconds.
        /// </summary>
        public uint Duration { get; set; }
    }

    public class GPITrigger
    {
        public int PortNumber { get; set; }

        /// <summary>
        /// True for the port going high, false for going low.
        /// </summary>
        public bool GPIEvent { get; set; }

        /// <summary>
        /// Milliseconds; 0 waits for the GPI event alone.
        /// </summary>
        public uint Timeout { get; set; }
    }

    public class CountTrigger
    {
        public ushort N { get; set; }
    }

    /// <summary>
    /// Filters applied to tags read in inventory.
    /// </summary>
    public class PostFilter
    {
        public PostFilter()
        {
            RssiRangeFilter = new RssiRangeFilter();
        }

        public bool UseRSSIRangeFilter { get; set; }

        public RssiRangeFilter RssiRangeFilter { get; private set; }

        internal bool Passes(sbyte peakRSSI)
        {
            if (!UseRSSIRangeFilter)
            {
                return true;
            }
            bool within = peakRSSI >= RssiRangeFilter.PeakRSSILowerLimit && peakRSSI <= RssiRangeFilter.PeakRSSIUpperLimit;
            return RssiRangeFilter.MatchRange == MATCH_RANGE.WITHIN_RANGE ? within : !within;
        }
    }

    public class RssiRangeFilter
    {
        public sbyte PeakRSSILowerLimit { get; set; }

        public sbyte PeakRSSIUpperLimit { get; set; }

        public MATCH_RANGE MatchRange { get; set; }
    }

    /// <summary>
    /// One read of a tag, or the result of a tag access.
    /// </summary>
    public class TagData
    {
        internal TagData(SimulatedTag tag, ACCESS_OPERATION_CODE opCode, DateTime seenUtc)
        {
            TagID = tag.TagID;
            AntennaID = tag.AntennaID;
            PeakRSSI = tag.PeakRSSI;
            PC = tag.PC;
            CRC = tag.CRC;
            TagSeenCount = 1;
            OpCode = opCode;
            OpStatus = ACCESS_OPERATION_STATUS.ACCESS_SUCCESS;
            SeenTime = new TagSeenTime(seenUtc);
        }

        public string TagID { get; private set; }

        public ushort AntennaID { get; private set; }

        public sbyte PeakRSSI { get; private set; }

        public ushort TagSeenCount { get; private set; }

        public ushort ChannelIndex { get; internal set; }

        public ushort PC { get; private set; }

        public ushort CRC { get; private set; }

        public ACCESS_OPERATION_CODE OpCode { get; private set; }

        public ACCESS_OPERATION_STATUS OpStatus { get; private set; }

        public MEMORY_BANK MemoryBank { get; internal set; }

        /// <summary>
        /// The bank data an access read, in hex.
        /// </summary>
        public string MemoryBankData { get; internal set; }

        public TagSeenTime SeenTime { get; private set; }
    }

    public class TagSeenTime
    {
        internal TagSeenTime(DateTime utc)
        {
            UTCTime = new TagTimeStamp { LastSeenTimeStamp = utc };
        }

        public TagTimeStamp UTCTime { get; private set; }
    }

    public class TagTimeStamp
    {
        public DateTime LastSeenTimeStamp { get; internal set; }
    }
}
