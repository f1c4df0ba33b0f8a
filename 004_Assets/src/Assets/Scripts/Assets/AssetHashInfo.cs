/*
 * One patch list entry: a bundle's name, hashes, size, contained asset names and the encrypted
 * line it came from.
 */
using System.Collections.Generic;

public sealed class AssetHashInfo
{
    //◼ 해쉬값 얻을 파일의 이름
    public string m_AssetBundleName = null;

    //◼ 다운로드 받을 파일의 해쉬값
    public string hash = null;
    public string BundleHash = null;

    //◼ 파일의 사이즈
    public double fileSize;

    public string encryptedData;

    public List<string> m_AssetList = new List<string>();

    /// <summary>
    /// Joins the fields with '#' and the assets with ',', in the order decryptStringToHashInfo
    /// splits them.
    /// </summary>
    public string ToString()
    {
        return Util.CombineString(m_AssetBundleName, "#", hash, "#", fileSize.ToString(), "#", string.Join(",", m_AssetList.ToArray()), "#",
                                  BundleHash);
    }
}
