using UnityEngine;

public class Destroy : MonoBehaviour
{
	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{

	}


	/// <summary>
	/// Any object entering this trigger is removed, whatever its tag.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other)
	{
		Destroy(other.gameObject); //destruye los gameobjects que tenga collider2d
	}
}
