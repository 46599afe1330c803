/*
 * Returns clips from the array, either picked at random or taken in order with wrap-around.
 */
using UnityEngine;

[System.Serializable]
public class Clips
{
    int i;
	public AudioClip[] clips;
	
    public AudioClip GetClip(bool random) {
        // In sequential mode the index moves forward before it is read, so with i starting at 0
        // the first call returns clips[1]. After the last index it wraps to 0. Random.Range(int,
        // int) excludes the upper bound, so random mode can return any index.
        i = random ? Random.Range(0, clips.Length) : (i < clips.Length-1 ? i+1 : 0);
        return clips[i];
    }
}
