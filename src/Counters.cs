using System;

namespace SessionOne
{
    /// <summary>
    /// Read counters shown on the main tab. The count labels bind to ReadCount, TagCount,
    /// ReadRate and PeakRate; each change is announced by its Changed event.
    /// </summary>
    class Counters
    {
        private long m_ReadCount;
        private long m_TagCount;
        private long m_ReadRate;
        private long m_PeakRate;

        public event EventHandler ReadCountChanged;
        public event EventHandler TagCountChanged;
        public event EventHandler ReadRateChanged;
        public event EventHandler PeakRateChanged;

        /// <summary>
        /// Reads per antenna, in the order of the reader's antenna IDs.
        /// </summary>
        internal AntennaReadStatistics[] m_AntennaCount;

        /// <summary>
        /// Tag count carried over from earlier auto clear or tags in view periods.
        /// </summary>
        internal long PreviousTagCount { get; set; }

        public long ReadCount
        {
            get { return m_ReadCount; }
            set { m_ReadCount = value; changed(ReadCountChanged); }
        }

        public long TagCount
        {
            get { return m_TagCount; }
            set { m_TagCount = value; changed(TagCountChanged); }
        }

        public long ReadRate
        {
            get { return m_ReadRate; }
            set { m_ReadRate = value; changed(ReadRateChanged); }
        }

        public long PeakRate
        {
            get { return m_PeakRate; }
            set { m_PeakRate = value; changed(PeakRateChanged); }
        }

        private void changed(EventHandler handler)
        {
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
