/*
 * Seconds-based timeout and progress thresholds read by both network managers.
 */
using UnityEngine;

public class NetConfig {

	public static readonly float TIME_OUT		= 15.0f;
	public static readonly float SHOW_PROGRESS_TIME	= 2.0f;
}
