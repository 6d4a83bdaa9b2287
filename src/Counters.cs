using System.ComponentModel;

namespace SessionOne
{
    /// <summary>
    /// Read counters shown on the main tab. The count labels bind to readCount, tagCount, readRate
    /// and peakRate, so each change is announced.
    /// </summary>
    class Counters : INotifyPropertyChanged
    {
        private long m_ReadCount;
        private long m_TagCount;
        private long m_ReadRate;
        private long m_PeakRate;

        public event PropertyChangedEventHandler PropertyChanged;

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
            set { m_ReadCount = value; onPropertyChanged("ReadCount"); }
        }

        public long TagCount
        {
            get { return m_TagCount; }
            set { m_TagCount = value; onPropertyChanged("TagCount"); }
        }

        public long ReadRate
        {
            get { return m_ReadRate; }
            set { m_ReadRate = value; onPropertyChanged("ReadRate"); }
        }

        public long PeakRate
        {
            get { return m_PeakRate; }
            set { m_PeakRate = value; onPropertyChanged("PeakRate"); }
        }

        private void onPropertyChanged(string name)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
