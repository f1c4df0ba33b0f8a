// Stand-in for Unity's AssetBundleManager sample: the stand-in engine loads everything from Resources and keeps no asset bundles, so unloading one has nothing to release.
namespace AssetBundles
{
	public class AssetBundleManager
	{
		public static void UnloadAssetBundle(string assetBundleName)
		{
		}
	}
}
