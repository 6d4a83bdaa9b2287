using System;

namespace SessionOne
{
    /// <summary>
    /// Contains information about new discovered and lost device.
    /// </summary>
    public class DeviceEventArgs : EventArgs
    {
        public DeviceInfo m_DeviceInfo { get; internal set; }

        /// <summary>
        /// Crreate new device event information
        /// </summary>
        /// <param name="device">New device object.</param>
        internal DeviceEventArgs(DeviceInfo device)
        {
            m_DeviceInfo = device;
        }
    }
}
