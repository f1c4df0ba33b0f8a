/*
 * Builds a patch folder and a local Packages folder on disk, then serves the patch folder through
 * ServerHost and runs the client until Login. After that it compares the bytes under Packages with
 * what each folder held. Line produces encrypted patch-list entries, and Write puts files into
 * nested folders.
 */
using System.IO;
using System.Text;
using AssetBundles;
using Noblesse.Servers;
using NoblessePlayer;
using UnityEngine;
using Xunit;

namespace Noblesse.Tests
{
	// The Patch scene against a patch folder: a bundle new to the list is downloaded, one whose bundle hash is unchanged is kept, then Login loads.
	public class PatchDownloadTests : ClientTest
	{
		static string Line(string bundle, int size, string bundleHash)
		{
			// Fields are joined with '#' and then encrypted, so Line("ui/new", 10000, "b1")
			// encrypts "ui/new#hash-ui/new#10000#ui/new.prefab#b1".
			return SecurityManager.Encrypt(AssetBundleDefine.key, bundle + "#hash-" + bundle + "#" + size + "#" + bundle + ".prefab#" + bundleHash);
		}

		static void Write(string root, string relative, byte[] data)
		{
			string path = Path.Combine(root, relative);
			// Relative paths such as "PatchInfo/PatchList.bhd" name folders that don't exist yet.
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllBytes(path, data);
		}

		[Fact]
		public void ANewBundleIsDownloadedAnUnchangedOneKeptThenLoginLoads()
		{
			string patchDir = Directory.CreateTempSubdirectory("noblesse-patch").FullName;
			string packages = Path.Combine(Application.persistentDataPath, "Packages");
			byte[] newBundle = new byte[10000];
			// The fixed seed repeats the bytes on every run, and 10000 is also the size written
			// into the list entry.
			new System.Random(9).NextBytes(newBundle);
			byte[] kept = Encoding.UTF8.GetBytes("downloaded by an earlier run");
			Write(patchDir, "PatchInfo/PatchDate.bhd", Encoding.UTF8.GetBytes(SecurityManager.Encrypt(AssetBundleDefine.key, "08/01/26 10:00:00")));
			Write(patchDir, "PatchInfo/PatchList.bhd", Encoding.UTF8.GetBytes(Line("ui/kept", 5, "same") + "\n" + Line("ui/new", newBundle.Length, "b1") + "\n"));
			Write(patchDir, "ui/kept", Encoding.UTF8.GetBytes("fresh"));
			Write(patchDir, "ui/new", newBundle);
			// The local list names only ui/kept, so ui/new is absent locally while ui/kept shares
			// the remote hash "same".
			Write(packages, "PatchInfo/PatchList.bhd", Encoding.UTF8.GetBytes(Line("ui/kept", kept.Length, "same") + "\n"));
			Write(packages, "ui/kept", kept);

			using (ServerHost patch = ServerHost.Start(patchDir: patchDir))
			{
				GamePlayer.Start(patch.BaseUrl, patch.ChatAddress);
				Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Scene == "Login", 20));
			}
			// Checked after the host is disposed: ui/kept must still hold the earlier run's text,
			// not the served "fresh".
			Assert.Equal(newBundle, File.ReadAllBytes(Path.Combine(packages, "ui", "new")));
			Assert.Equal(kept, File.ReadAllBytes(Path.Combine(packages, "ui", "kept")));
		}
	}
}
