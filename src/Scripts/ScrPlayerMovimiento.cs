using UnityEngine;

public class ScrPlayerMovimiento : MonoBehaviour
{
	private Rigidbody2D rb;
	public static int thrust;
	public static int speed;


	// Use this for initialization
	void Start()
	{
		rb = GetComponent<Rigidbody2D>();
		thrust = 200;
        speed = 15;
    }

	// Update is called once per frame
	void Update()
	{
		// Both forces apply once per press, not while the key is held.
		if (Input.GetKeyDown(KeyCode.Space))
		{
			if (rb.velocity.x < 200)
			{
				rb.AddForce(Vector2.up * thrust);
			}
			// The rightward push stops once x velocity reaches 15.
			if (rb.velocity.x < 15)
			{
				rb.AddForce(Vector2.right *speed);
			}
		}
	}
}
