/*
 * Carries one connection failure to ErrorConnectingDevice handlers: the device's id, name and IP,
 * when the failure happened, and the error text. The constructor sets each of these, and the
 * private setters keep them read-only to subscribers.
 */
using System;

namespace DeviceConnections
{
    public class DeviceConnErrorEventArgs : EventArgs
    {
        public DeviceConnErrorEventArgs(string idDevice, string name, string ip, DateTime dateTime, string errorString)
        {
            IdDevice = idDevice;
            Name = name;
            Ip = ip;
            DateTime = dateTime;
            ErrorString = errorString;
        }

        public string IdDevice { get; private set; }
        public string Name { get; private set; }
        public string Ip { get; private set; }
        public DateTime DateTime { get; private set; }
        public string ErrorString { get; private set; }
    }
}
