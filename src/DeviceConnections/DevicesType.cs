/*
 * Kinds of device; KMTRONIC, the only member of each enum, is also each enum's default value.
 */
namespace DeviceConnections
{
    public enum DevicesType
    {
        KMTRONIC
    }

    public enum TimeTrackDevicesType
    {
        KMTRONIC
    }
}
