/*
 * Logs, for each assigned animator, the frame count of every controller clip named ak1 or ak2.
 */
using System;
using UnityEngine;

public class TestAnimationRate : MonoBehaviour {

	public Animator[] targetChar;

	public void AniClick ()
	{
		for(int i =0;i < targetChar.Length; i++)
		{
			for(int j = 0; j < targetChar[i].runtimeAnimatorController.animationClips.Length; j++)
			{
				AnimationClip clip = targetChar[i].runtimeAnimatorController.animationClips[j];
				
				if(clip.name.Equals("ak1") || clip.name.Equals("ak2"))
				{

					// Frames are clip length times frame rate; for example, 1.5 seconds at 30 fps
					// gives 45.
					float totalFrame = clip.length * clip.frameRate;

					Debug.Log(	Util.CombineString("CharacterName = ",  targetChar[i].name,"[", clip.name,   "]","Frame [", totalFrame.ToString(),"]"));
				}
			}


		}


	}

}
