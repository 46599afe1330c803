// Stands in for the outside camera script SmoothFollow: each LateUpdate it puts its camera behind
// and above its target, without the smoothing and turning of the real one.
using UnityEngine;

public class SmoothFollow : MonoBehaviour
{
	public Transform target;
	public float distance = 10f;
	public float height = 5f;

	void LateUpdate ()
	{
		if (target != null)
			transform.position = target.position + new Vector3 (0f, height, -distance);
	}
}
