// Stands in for the system's audio output devices (WASAPI endpoints) and for the UPnP/Chromecast
// renderers answering on the network. It holds the system's default output; a rescan keeps the
// renderers that answered on the given network interface, which on this machine is none.
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;

namespace Stubs.AudioDevices
{
    public class DeviceList
    {
        public class Device
        {
            public string Name;
            public string Uid;
            public int Channels = 2;
            public int[] SampleRates = { 44100, 48000, 88200, 96000, 176400, 192000 };
        }

        public readonly List<Device> Local = new List<Device> { new Device { Name = "Default output", Uid = "default" } };
        public readonly List<Device> Network = new List<Device>();

        public void rescan(string networkInterface)
        {
            Network.Clear();
        }

        // Names of the network interfaces that are up, where renderers can be searched.
        public static List<string> networkInterfaces()
        {
            return NetworkInterface.GetAllNetworkInterfaces()
                .Where(i => i.OperationalStatus == OperationalStatus.Up && i.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(i => i.Name).ToList();
        }
    }
}
