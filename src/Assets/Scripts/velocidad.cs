/*
 * Empty behaviour: Start and Update contain no code.
 */
using UnityEngine;

public class velocidad : MonoBehaviour
{
	void Start()
	{

	}

	void Update()
	{

	}
}
