/*
 * Moves a GameObject and all its descendants to one layer by recursing through each child
 * transform. A layer name is first converted with LayerMask.NameToLayer.
 */
using UnityEngine;

public class LayerManager  {

    public static void ChangeLayers(GameObject go, string name)
    {
        ChangeLayers(go, LayerMask.NameToLayer(name));
    }
    public static void ChangeLayers(GameObject go, int layer)
    {
        if (null == go) return;

        go.layer = layer;

        foreach (Transform trans in go.transform)
        {
            if (null == trans) continue;

            ChangeLayers(trans.gameObject, layer);
        }
    }
	
}
