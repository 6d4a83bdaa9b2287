// Stand-in for the reader hardware: the tags in front of the simulated readers. They are read
// from the text file named by the environment variable RFID3_FIELD, one tag a line:
//   EPC-hex antenna-id peak-RSSI [TID-hex [user-memory-hex]]     ('#' starts a comment)
// Tag memory lives here for the whole process, so a write shows in later reads and inventories.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Symbol.RFID3
{
    /// <summary>
    /// One simulated tag: its memory banks and where it stands.
    /// </summary>
    internal class SimulatedTag
    {
        // CRC word, PC word and room for the longest EPC the PC word can name (31 words).
        private const int EpcBankSize = 4 + 62;

        internal byte[] EpcBank = new byte[EpcBankSize];
        internal byte[] Tid;
        internal byte[] User;
        internal ushort AntennaID;
        internal sbyte PeakRSSI;

        internal SimulatedTag(byte[] epc, ushort antennaID, sbyte peakRSSI, byte[] tid, byte[] user)
        {
            AntennaID = antennaID;
            PeakRSSI = peakRSSI;
            Tid = tid;
            User = user;
            Array.Copy(epc, 0, EpcBank, 4, epc.Length);
            ushort pc = (ushort)((epc.Length / 2) << 11);
            EpcBank[2] = (byte)(pc >> 8);
            EpcBank[3] = (byte)pc;
            UpdateCRC();
        }

        internal ushort PC
        {
            get { return (ushort)((EpcBank[2] << 8) | EpcBank[3]); }
        }

        internal ushort CRC
        {
            get { return (ushort)((EpcBank[0] << 8) | EpcBank[1]); }
        }

        /// <summary>
        /// The EPC as long as the PC word says, in hex.
        /// </summary>
        internal string TagID
        {
            get { return ToHex(EpcBank, 4, (PC >> 11) * 2); }
        }

        internal byte[] Bank(MEMORY_BANK bank)
        {
            switch (bank)
            {
                case MEMORY_BANK.MEMORY_BANK_EPC:
                    return EpcBank;
                case MEMORY_BANK.MEMORY_BANK_TID:
                    return Tid;
                default:
                    return User;
            }
        }

        /// <summary>
        /// The stored CRC is the CRC-16 of the air protocol over the PC word and the EPC.
        /// </summary>
        internal void UpdateCRC()
        {
            int length = 2 + (PC >> 11) * 2;
            ushort crc = 0xFFFF;
            for (int i = 2; i < 2 + length; i++)
            {
                crc ^= (ushort)(EpcBank[i] << 8);
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
                }
            }
            crc = (ushort)~crc;
            EpcBank[0] = (byte)(crc >> 8);
            EpcBank[1] = (byte)crc;
        }

        internal static string ToHex(byte[] data, int offset, int count)
        {
            StringBuilder hex = new StringBuilder(count * 2);
            for (int i = offset; i < offset + count; i++)
            {
                hex.Append(data[i].ToString("X2"));
            }
            return hex.ToString();
        }

        internal static byte[] FromHex(string hex)
        {
            if (hex.Length % 2 != 0)
            {
                throw new FormatException("Odd number of hex digits: " + hex);
            }
            byte[] data = new byte[hex.Length / 2];
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = byte.Parse(hex.Substring(i * 2, 2), NumberStyles.HexNumber);
            }
            return data;
        }
    }

    /// <summary>
    /// All the tags in front of the simulated readers.
    /// </summary>
    internal static class SimulatedField
    {
        private static List<SimulatedTag> s_Tags;

        internal static readonly object Lock = new object();

        internal static List<SimulatedTag> Tags
        {
            get
            {
                lock (Lock)
                {
                    if (s_Tags == null)
                    {
                        s_Tags = Load(Environment.GetEnvironmentVariable("RFID3_FIELD"));
                    }
                    return s_Tags;
                }
            }
        }

        internal static List<SimulatedTag> Load(string fileName)
        {
            List<SimulatedTag> tags = new List<SimulatedTag>();
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
            {
                return tags;
            }
            foreach (string rawLine in File.ReadAllLines(fileName))
            {
                int comment = rawLine.IndexOf('#');
                string line = (comment >= 0 ? rawLine.Substring(0, comment) : rawLine).Trim();
                if (line.Length == 0)
                {
                    continue;
                }
                string[] fields = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                tags.Add(new SimulatedTag(SimulatedTag.FromHex(fields[0]),
                                          ushort.Parse(fields[1]),
                                          sbyte.Parse(fields[2], CultureInfo.InvariantCulture),
                                          fields.Length > 3 ? SimulatedTag.FromHex(fields[3]) : new byte[0],
                                          fields.Length > 4 ? SimulatedTag.FromHex(fields[4]) : new byte[0]));
            }
            return tags;
        }
    }
}
