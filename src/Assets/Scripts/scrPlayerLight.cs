/*
 * Each Space press narrows the child spotlight by one degree; touching a "Muerte" trigger loads
 * scene 4, and a "Power" trigger is hidden and resets the angle to 85.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class scrPlayerLight : MonoBehaviour
{
	public GameObject light;
	public Light lg;

	public float contador;
    public GameObject Power;


	void Start()
	{
		light = GameObject.Find("Spotlight");
        lg = GetComponentInChildren<Light>();

	
	}

	void Update()
	{
    
        // GetKeyDown fires once per press, so from 85 it takes 66 presses to reach 19, where the
        // check stops it.
        if (Input.GetKeyDown(KeyCode.Space) && lg.spotAngle >= 20)
		{
            lg.spotAngle -= 1;
        }
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.CompareTag("Muerte"))
        {
            SceneManager.LoadScene(4);
        }
        if (other.gameObject.CompareTag("Power"))
        {

           other.gameObject.SetActive(false);
            contador += transform.position.x;
            lg.spotAngle = 85;

        }
    }
}
