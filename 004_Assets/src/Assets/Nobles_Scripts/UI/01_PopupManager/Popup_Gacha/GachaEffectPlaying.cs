/*
 * A MonoBehaviour whose Start and Update hooks are empty, so it adds no behavior.
 */
using UnityEngine;

public class GachaEffectPlaying : MonoBehaviour {

	void Start ()
	{
	
	}
	
	void Update ()
	{
	
	}
}
