/*
 * Holds the patch key string and the ordered patch states, DATE_LOAD through ALL_FINISH.
 */
namespace AssetBundles
{
	public static class AssetBundleDefine
	{
		public static readonly string key = "noblesse_patch_key";

		public enum STATE
		{
			DATE_LOAD,
			DATE_DOWN,
			DATE_COMPARE,
			PATCH_LOAD,
			PATCH_DOWN,
			ASSET_WAIT,
			ASSET_DOWN,
			ALL_FINISH,
		}
	}
}
