using UnityEngine;

public class Plataforma : MonoBehaviour {


    public int speed;
    public float desplazamientoderecha;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        // Moves right in world space at speed units per second, independent of frame rate.
        transform.Translate(Vector2.right * Time.deltaTime * speed, Space.World);
	    
        
	}
}
