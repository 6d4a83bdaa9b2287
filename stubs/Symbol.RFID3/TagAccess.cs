// Stand-in for the reader vendor's SDK (namespace Symbol.RFID3): reads and writes of one tag's
// memory, on the simulated field. The tag is named by its EPC and must match the pre-filters.
using System;
using System.Collections.Generic;
using Symbol.RFID3.Events;

namespace Symbol.RFID3
{
    public class TagAccess
    {
        private readonly RFIDReader m_Reader;

        internal TagAccess(RFIDReader reader)
        {
            m_Reader = reader;
        }

        /// <summary>
        /// Reads ByteCount bytes of a bank from ByteOffset; a ByteCount of 0 reads to the end.
        /// </summary>
        public TagData ReadWait(string tagID, ReadAccessParams readAccessParams, AntennaInfo antennaInfo)
        {
            // antennaInfo is never read in this stub, so a tag is reached whatever antenna it
            // stands at; in the SDK, AntennaInfo names the antennas the access runs on.
            return access(tagID, ACCESS_OPERATION_CODE.ACCESS_OPERATION_READ, delegate(SimulatedTag tag)
            {
                byte[] bank = tag.Bank(readAccessParams.MemoryBank);
                long count = readAccessParams.ByteCount == 0 ? bank.Length - (long)readAccessParams.ByteOffset : readAccessParams.ByteCount;
                checkRange(bank, readAccessParams.ByteOffset, count, RFIDResults.RFID_ACCESS_READ_FAILURE);
                TagData result = new TagData(tag, ACCESS_OPERATION_CODE.ACCESS_OPERATION_READ, DateTime.UtcNow);
                result.MemoryBank = readAccessParams.MemoryBank;
                result.MemoryBankData = SimulatedTag.ToHex(bank, (int)readAccessParams.ByteOffset, (int)count);
                return result;
            });
        }

        /// <summary>
        /// Writes WriteDataLength bytes of WriteData into a bank at ByteOffset.
        /// </summary>
        public void WriteWait(string tagID, WriteAccessParams writeAccessParams, AntennaInfo antennaInfo)
        {
            access(tagID, ACCESS_OPERATION_CODE.ACCESS_OPERATION_WRITE, delegate(SimulatedTag tag)
            {
                byte[] bank = tag.Bank(writeAccessParams.MemoryBank);
                checkRange(bank, writeAccessParams.ByteOffset, writeAccessParams.WriteDataLength, RFIDResults.RFID_ACCESS_WRITE_FAILURE);
                Array.Copy(writeAccessParams.WriteData, 0, bank, (int)writeAccessParams.ByteOffset, (int)writeAccessParams.WriteDataLength);
                if (writeAccessParams.MemoryBank == MEMORY_BANK.MEMORY_BANK_EPC)
                {
                    tag.UpdateCRC();
                }
                return null;
            });
        }

        /// <summary>
        /// Writes a new EPC and sets the length in the PC word to match it.
        /// </summary>
        public void WriteTagIDWait(string tagID, WriteSpecificFieldAccessParams writeAccessParams, AntennaInfo antennaInfo)
        {
            access(tagID, ACCESS_OPERATION_CODE.ACCESS_OPERATION_WRITE, delegate(SimulatedTag tag)
            {
                uint length = writeAccessParams.WriteDataLength;
                if (length == 0 || length % 2 != 0)
                {
                    throw new OperationFailureException(RFIDResults.RFID_API_PARAM_ERROR, "EPC write", "The EPC must be whole words");
                }
                checkRange(tag.EpcBank, 4, length, RFIDResults.RFID_ACCESS_WRITE_FAILURE);
                Array.Copy(writeAccessParams.WriteData, 0, tag.EpcBank, 4, (int)length);
                tag.EpcBank[2] = (byte)((tag.EpcBank[2] & 0x07) | ((length / 2) << 3));
                tag.UpdateCRC();
                return null;
            });
        }

        private static void checkRange(byte[] bank, uint offset, long count, RFIDResults failure)
        {
            if (count <= 0 || offset + count > bank.Length)
            {
                throw new OperationFailureException(failure, "Memory overrun",
                    "The bank holds " + bank.Length + " bytes; asked for " + count + " at " + offset);
            }
        }

        private TagData access(string tagID, ACCESS_OPERATION_CODE operation, Func<SimulatedTag, TagData> work)
        {
            SimulatedDevice device = m_Reader.Device;
            ReaderEvents events = m_Reader.Events;
            events.OnStatus(events.NotifyAccessStartEvent, new StatusEventData(STATUS_EVENT_TYPE.ACCESS_START_EVENT));
            try
            {
                lock (SimulatedField.Lock)
                {
                    foreach (SimulatedTag tag in SimulatedField.Tags)
                    {
                        if (string.Equals(tag.TagID, tagID, StringComparison.OrdinalIgnoreCase) && m_Reader.Actions.PreFilters.Match(tag))
                        {
                            return work(tag);
                        }
                    }
                }
                throw new OperationFailureException(operation == ACCESS_OPERATION_CODE.ACCESS_OPERATION_READ ? RFIDResults.RFID_ACCESS_READ_FAILURE : RFIDResults.RFID_ACCESS_WRITE_FAILURE,
                                                    "Tag not found", "No tag " + tagID + " in the field on " + device.Address);
            }
            finally
            {
                events.OnStatus(events.NotifyAccessStopEvent, new StatusEventData(STATUS_EVENT_TYPE.ACCESS_STOP_EVENT));
            }
        }

        public class ReadAccessParams
        {
            public MEMORY_BANK MemoryBank { get; set; }

            public uint ByteOffset { get; set; }

            public uint ByteCount { get; set; }
        }

        public class WriteAccessParams
        {
            public uint AccessPassword { get; set; }

            public MEMORY_BANK MemoryBank { get; set; }

            public uint ByteOffset { get; set; }

            public byte[] WriteData { get; set; }

            public uint WriteDataLength { get; set; }
        }

        public class WriteSpecificFieldAccessParams
        {
            public uint AccessPassword { get; set; }

            public byte[] WriteData { get; set; }

            public uint WriteDataLength { get; set; }
        }
    }

    /// <summary>
    /// Selects the tags a tag access may reach.
    /// </summary>
    public class PreFilters
    {
        private readonly List<PreFilter> m_Filters = new List<PreFilter>();

        public void Add(PreFilter preFilter)
        {
            lock (m_Filters)
            {
                m_Filters.Add(preFilter);
            }
        }

        public void DeleteAll()
        {
            lock (m_Filters)
            {
                m_Filters.Clear();
            }
        }

        /// <summary>
        /// A tag is selected when its bank holds each filter's pattern at the filter's bit offset.
        /// </summary>
        internal bool Match(SimulatedTag tag)
        {
            lock (m_Filters)
            {
                // Every filter must match here, so FilterAction and StateUnawareAction change
                // nothing in this stub; in the SDK a pre-filter's action decides whether the tags
                // that match it are selected or unselected.
                foreach (PreFilter filter in m_Filters)
                {
                    byte[] bank = tag.Bank(filter.MemoryBank);
                    for (uint i = 0; i < filter.TagPatternBitCount; i++)
                    {
                        uint bit = filter.BitOffset + i;
                        if (bit / 8 >= bank.Length)
                        {
                            return false;
                        }
                        int tagBit = (bank[bit / 8] >> (7 - (int)(bit % 8))) & 1;
                        int patternBit = (filter.TagPattern[i / 8] >> (7 - (int)(i % 8))) & 1;
                        if (tagBit != patternBit)
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
        }

        public class PreFilter
        {
            public PreFilter()
            {
                StateUnawareAction = new StateUnawareActionParams();
            }

            public MEMORY_BANK MemoryBank { get; set; }

            public uint BitOffset { get; set; }

            public byte[] TagPattern { get; set; }

            public uint TagPatternBitCount { get; set; }

            public FILTER_ACTION FilterAction { get; set; }

            public StateUnawareActionParams StateUnawareAction { get; private set; }
        }

        public class StateUnawareActionParams
        {
            public STATE_UNAWARE_ACTION Action { get; set; }
        }
    }
}
