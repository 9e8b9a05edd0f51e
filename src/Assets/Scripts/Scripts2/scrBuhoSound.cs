/*
 * Keeps this AudioSource muted until scrPlayerMetros.metros plus 12 reaches this object's x.
 */
using UnityEngine;

public class scrBuhoSound : MonoBehaviour
{


    public float distance;
    private AudioSource aud;
    void Start()
    {
        aud = GetComponent<AudioSource>();
        // The x is read once here, so later movement does not shift the threshold.
        distance = transform.position.x;
    }

    void Update()
    {
        if(distance <= (scrPlayerMetros.metros + 12) )
        { aud.mute = false; }
        else { aud.mute = true; }


    }
}
