/*
 * Slides the player right by speed units per second, pushes it up by thrust on each Space press,
 * and raises speed by 2 per "Velocidad" trigger.
 */
using UnityEngine;

public class scrPlayerMovimiento : MonoBehaviour
{
	private Rigidbody2D rb;
	public static int thrust;
	public static int speed;
	public int horizontal;
	public int vertical;

    
	void Start()
	{
		rb = GetComponent<Rigidbody2D>();
		// The static values are reset on each start, so speed goes back to 3.
		thrust = 250;
		speed = 3;
        
	} 

	void Update()
	{
        //movimiento constante a la derecha:
        gameObject.transform.position += new Vector3 (speed * Time.deltaTime,0,0);



        if (Input.GetKeyDown(KeyCode.Space))
		{
			if (rb.velocity.x < 200)
			{
				rb.AddForce(Vector2.up * thrust);
			}
        }
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.CompareTag("Velocidad"))
        {

            speed += 2;
        }
        Debug.Log(speed);


      
    }
}
