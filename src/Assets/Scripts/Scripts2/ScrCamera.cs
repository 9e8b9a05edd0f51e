/*
 * Every frame, follows the Player's x position, pinning y to 0 and z to -10.
 */
using UnityEngine;

public class ScrCamera : MonoBehaviour
{
	void Start()
	{

	}
	void Update()
	{
		transform.position = new Vector3(GameObject.Find("Player").transform.position.x, 0, -10);
	}
}
