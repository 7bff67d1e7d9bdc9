// Stand-in for Xam.Plugin.DeviceInfo (not served here): the identity of the device the app runs on,
// here the machine's name; a test sets another through CrossDeviceInfo.Current.
using System;
using Plugin.DeviceInfo.Abstractions;

namespace Plugin.DeviceInfo.Abstractions
{
    public interface IDeviceInfo
    {
        string Id { get; }
        string DeviceName { get; }
    }
}

namespace Plugin.DeviceInfo
{
    public static class CrossDeviceInfo
    {
        public static IDeviceInfo Current { get; set; } = new DeviceInfoMaquina();

        private class DeviceInfoMaquina : IDeviceInfo
        {
            public string Id => Environment.MachineName;
            public string DeviceName => Environment.MachineName;
        }
    }
}
