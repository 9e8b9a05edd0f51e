/*
 * Any collider entering this object's trigger loads the scene at build index 4, whatever that
 * collider belongs to.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ScrMuerteEnemigo : MonoBehaviour
{
    private GameObject player;

    
    void Start()
    {
        player = GameObject.Find("Player");
    }


    void Update()
    {
        
    }

    void OnTriggerEnter2D(Collider2D other)
    {

        SceneManager.LoadScene(4);
       
    }
    


}
