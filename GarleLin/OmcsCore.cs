/*
 * Declares connection and device event kinds and three size preferences.
 */
namespace GarleLin
{
    public enum OmcsAction { ConnectionRebuildSucceed, ConnectionInterrupted, DeviceConnected, DeviceDisconnected };
    public enum OmcsPrefer { Fix, Max, Min };
}
