/*
 * A MonoBehaviour whose Start and Update hooks are empty, so it adds no behavior.
 */
using UnityEngine;

public class GachaEffectResult : MonoBehaviour {

	void Start ()
	{
	
	}
	
	void Update ()
	{
	
	}
}
