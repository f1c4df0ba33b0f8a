// Stand-in for the AssetBundleManager sample's Utility: names the folder of the running platform's asset bundles.
using UnityEngine;

namespace AssetBundles
{
	public class Utility
	{
		public static string GetPlatformName()
		{
			switch (Application.platform)
			{
				case RuntimePlatform.Android:
					return "Android";
				case RuntimePlatform.IPhonePlayer:
					return "iOS";
				default:
					// Other platforms give their enum name here; the sample gives short names or
					// null.
					return Application.platform.ToString();
			}
		}
	}
}
