/*
 * Moves the object up and down at velocidad units per second, turning at one unit above and below
 * its starting height.
 */
using UnityEngine;

public class scrAranyaMovimiento : MonoBehaviour
{

    public int velocidad;
    public int y;



    private float initialposition;

    public float desplazamiento;


    void Start()
    {
        velocidad = 2;
        initialposition = transform.position.y;
        desplazamiento = 2;

        y = -1;
    }

    void Update()
    {
        transform.Translate(new Vector2(0,y) * Time.deltaTime * velocidad); //actualiza
        if (transform.position.y >= initialposition + y)
        {
            y = -1;

        }

        // Both tests use the bound for the current y, so with y at 1 this one holds anywhere below
        // the top and just keeps y at 1.
        if (transform.position.y <= initialposition + y)
        {
            y = 1;
        }
    }
}
