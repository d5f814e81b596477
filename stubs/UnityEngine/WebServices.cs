// Stand-in for the engine's SystemInfo as the web-service clients call it: a device id that stays
// the same for this machine and user (the engine's is a hash of the hardware).
using System;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
    public static partial class SystemInfo
    {
        public static string deviceUniqueIdentifier
        {
            get
            {
                byte[] hash = SHA1.HashData(Encoding.UTF8.GetBytes(Environment.MachineName + "/" + Environment.UserName));
                return Convert.ToHexString(hash).ToLowerInvariant();
            }
        }
    }
}
