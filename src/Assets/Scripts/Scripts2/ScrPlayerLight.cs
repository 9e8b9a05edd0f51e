/*
 * Holding Space narrows the child spotlight, and touching any trigger resets it to 85 degrees and
 * destroys the other object.
 */
using UnityEngine;

public class ScrPlayerLight : MonoBehaviour
{
	public GameObject light;
	public Light lg;
	public float contador;


	void Start()
	{
		light = GameObject.Find("Spotlight");
		lg = GetComponentInChildren<Light>();
	}

	void Update()
	{

		// The angle drops one degree per frame while the key is held, so from 85 it stops at 19.
		if (Input.GetKey(KeyCode.Space) && lg.spotAngle >= 20)
		{
			lg.spotAngle -= 1;
		}
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        contador += transform.position.x;
        lg.spotAngle = 85;

        Destroy(other.gameObject);

    }
}
