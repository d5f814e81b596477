// Stand-in for the engine's SystemInfo.deviceModel, which the store code reads to know the device's
// own store: this machine's operating system as .NET describes it.
using System.Runtime.InteropServices;

namespace UnityEngine
{
    public static partial class SystemInfo
    {
        public static string deviceModel
        {
            get { return RuntimeInformation.OSDescription; }
        }
    }
}
