/*
 * Loads a prefab by name through ResourcesLoader and returns its UIAtlas component, or null when
 * nothing loads.
 */
using UnityEngine;

public class AtlasManager
{
	public AtlasManager()
	{
	}

    public UIAtlas GetAtlas(string name)
    {
        GameObject atlasObj = ResourcesLoader.Load(name) as GameObject;
        if( null == atlasObj )
        {
            return null;
        }
        return atlasObj.GetComponent<UIAtlas>();
    }
}
