/*
 * Advances the particle system each frame by unscaled real elapsed seconds through Simulate,
 * including children and without restarting.
 */
using UnityEngine;

public class ParticaleAnimator : MonoBehaviour 
{	
	double lastTime;
	ParticleSystem particle;
	void Awake()
	{
		particle = GetComponent<ParticleSystem>();
	}

	// Use this for initialization
	void Start () 
	{
		lastTime = Time.realtimeSinceStartup;
	}
	
	void Update () 
	{
		float dTime= Time.realtimeSinceStartup - (float)lastTime;
		particle.Simulate(dTime, true, false);
		lastTime = Time.realtimeSinceStartup;
	}
}
