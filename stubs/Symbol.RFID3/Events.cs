// Stand-in for the reader vendor's SDK (namespace Symbol.RFID3.Events): the reader's read and
// status notifications. They are raised on the thread where the simulated reader acts.
using System;

namespace Symbol.RFID3.Events
{
    public delegate void ReadNotifyHandler(object sender, ReadEventArgs readEventArgs);

    public delegate void StatusNotifyHandler(object sender, StatusEventArgs statusEventArgs);

    public enum STATUS_EVENT_TYPE
    {
        GPI_EVENT,
        BUFFER_FULL_WARNING_EVENT,
        ANTENNA_EVENT,
        INVENTORY_START_EVENT,
        INVENTORY_STOP_EVENT,
        ACCESS_START_EVENT,
        ACCESS_STOP_EVENT,
        DISCONNECTION_EVENT,
        BUFFER_FULL_EVENT,
        READER_EXCEPTION_EVENT
    }

    /// <summary>
    /// Which notifications the application wants, and the events that bring them.
    /// </summary>
    public class ReaderEvents
    {
        private readonly object m_Sender;

        internal ReaderEvents(object sender)
        {
            m_Sender = sender;
        }

        public event ReadNotifyHandler ReadNotify;

        public event StatusNotifyHandler StatusNotify;

        public bool AttachTagDataWithReadEvent { get; set; }

        public bool NotifyGPIEvent { get; set; }

        public bool NotifyAntennaEvent { get; set; }

        public bool NotifyReaderDisconnectEvent { get; set; }

        public bool NotifyAccessStartEvent { get; set; }

        public bool NotifyAccessStopEvent { get; set; }

        public bool NotifyInventoryStartEvent { get; set; }

        public bool NotifyInventoryStopEvent { get; set; }

        public bool NotifyBufferFullEvent { get; set; }

        public bool NotifyBufferFullWarningEvent { get; set; }

        internal void OnRead()
        {
            ReadNotifyHandler handler = ReadNotify;
            if (handler != null)
            {
                handler(m_Sender, new ReadEventArgs());
            }
        }

        internal void OnStatus(bool wanted, StatusEventData data)
        {
            StatusNotifyHandler handler = StatusNotify;
            if (wanted && handler != null)
            {
                handler(m_Sender, new StatusEventArgs(data));
            }
        }

        internal void OnGpiEvent(int portNumber, bool high)
        {
            StatusEventData data = new StatusEventData(STATUS_EVENT_TYPE.GPI_EVENT);
            data.GPIEventData = new GPIEventData { PortNumber = portNumber, GPIEvent = high };
            OnStatus(NotifyGPIEvent, data);
        }
    }

    /// <summary>
    /// ReadEventArgs carries no data here, so AttachTagDataWithReadEvent changes nothing and tags
    /// must be fetched with GetReadTags. In the SDK, ReadEventArgs exposes ReadEventData, whose
    /// TagData holds the tag when that flag is set.
    /// </summary>
    public class ReadEventArgs : EventArgs
    {
    }

    public class ReadEventData
    {
    }

    public class StatusEventArgs : EventArgs
    {
        internal StatusEventArgs(StatusEventData data)
        {
            StatusEventData = data;
        }

        public StatusEventData StatusEventData { get; private set; }
    }

    public class StatusEventData
    {
        internal StatusEventData(STATUS_EVENT_TYPE type)
        {
            StatusEventType = type;
        }

        public STATUS_EVENT_TYPE StatusEventType { get; private set; }

        public GPIEventData GPIEventData { get; internal set; }

        public AntennaEventData AntennaEventData { get; internal set; }

        public ReaderExceptionEventData ReaderExceptionEventData { get; internal set; }
    }

    public class GPIEventData
    {
        public int PortNumber { get; internal set; }

        public bool GPIEvent { get; internal set; }
    }

    public class AntennaEventData
    {
        public ushort AntennaID { get; internal set; }

        public ANTENNA_EVENT_TYPE AntennaEvent { get; internal set; }
    }

    public class ReaderExceptionEventData
    {
        public string ReaderExceptionEventInfo { get; internal set; }
    }
}
