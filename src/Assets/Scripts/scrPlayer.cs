/*
 * An empty behaviour: neither Start nor Update runs any code.
 */
using UnityEngine;

public class scrPlayer : MonoBehaviour
{
	void Start()
	{
	}

	void Update()
	{
	}
}
