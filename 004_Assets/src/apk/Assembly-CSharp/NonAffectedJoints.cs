/*
 * Serializable pairing of a joint transform with a float effect amount.
 */
using NobHugeUI;
using UnityEngine;

[System.Serializable]
public class NonAffectedJoints  
{
	public Transform	joint;
    public float		effect;
}
