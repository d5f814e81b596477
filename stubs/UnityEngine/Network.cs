// Stand-in for the engine's network reachability (iPhoneSettings.internetReachability), its asset
// cache (Caching) and asset bundles (WWW.LoadFromCacheOrDownload, WWW.assetBundle, AssetBundle,
// AssetBundleRequest), as NetworkManager calls them. The bundle is downloaded for real; its content
// is not read (the engine is not rebuilt): an asset loaded from it is what Resources.Load gives for
// that name, a blank placeholder when the game's Resources has no such file.
namespace UnityEngine
{
    public enum iPhoneNetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaWiFiNetwork
    }

    public static partial class iPhoneSettings
    {
        /// <summary>The game's services answer on this machine, so the network is always reachable.</summary>
        public static iPhoneNetworkReachability internetReachability
        {
            get { return iPhoneNetworkReachability.ReachableViaWiFiNetwork; }
        }
    }

    public static partial class Caching
    {
        public static bool ready
        {
            get { return true; }
        }
    }

    public sealed partial class WWW
    {
        /// <summary>No cache is kept: each version is downloaded.</summary>
        public static WWW LoadFromCacheOrDownload(string url, int version)
        {
            return new WWW(url);
        }

        public AssetBundle assetBundle
        {
            get { return isDone && error == null ? new AssetBundle(url) : null; }
        }
    }

    public partial class AssetBundle : Object
    {
        internal AssetBundle(string url)
        {
            name = url;
        }

        public AssetBundleRequest LoadAsync(string name, System.Type type)
        {
            return new AssetBundleRequest(Resources.Load(name, type));
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
        }
    }

    public partial class AssetBundleRequest : AsyncOperation
    {
        internal AssetBundleRequest(Object asset)
        {
            this.asset = asset;
            Complete();
        }

        public Object asset { get; private set; }
    }
}
