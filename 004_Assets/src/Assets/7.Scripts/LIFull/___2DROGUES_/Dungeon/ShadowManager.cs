/*
 * Singleton helper that adds a CharacterShadow to a target, configures it with a radius and forced
 * flag, and returns it.
 */
using UnityEngine;

public class ShadowManager : Singleton<ShadowManager>
{
	public override void Init()
	{
	}

	public CharacterShadow AttachChildShadow(Transform target, float charRadius = 0.6f, bool isFroced = false)
	{
		CharacterShadow characterShadow = target.gameObject.AddComponent<CharacterShadow>();
		characterShadow.SetChildShadow(charRadius, isFroced);
		return characterShadow;
	}
}
