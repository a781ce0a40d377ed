// Stand-in for the iTween plug-in: ShakePosition only.
using UnityEngine;

public class iTween : MonoBehaviour
{
	Vector3 start;
	Vector3 amount;
	float left;

	public static void ShakePosition(GameObject target, Vector3 amount, float time)
	{
		iTween shake = target.AddComponent<iTween>();
		shake.start = target.transform.position;
		shake.amount = amount;
		shake.left = time;
	}

	// Each frame of the shake puts the object at a random offset within amount, then back at start.
	void Update()
	{
		left -= Time.deltaTime;
		transform.position = start;
		if (left > 0)
		{
			transform.position = start + new Vector3(Random.Range(-amount.x, amount.x), Random.Range(-amount.y, amount.y), Random.Range(-amount.z, amount.z));
		}
	}
}
