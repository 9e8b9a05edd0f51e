/*
 * Keeps this AudioSource muted until scrPlayerMetros.metros plus 1 reaches the x this object had
 * at start.
 */
using UnityEngine;

public class srcSerpienteSound : MonoBehaviour
{
    public float distance;
    private AudioSource aud;
    void Start()
    {
        aud = GetComponent<AudioSource>();
        distance = transform.position.x;
    }

    void Update()
    {
        if (distance <= (scrPlayerMetros.metros +1) )
        { aud.mute = false; }
        else { aud.mute = true; }


    }
}
