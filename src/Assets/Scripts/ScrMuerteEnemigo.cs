using UnityEngine;
using UnityEngine.SceneManagement;

public class ScrMuerteEnemigo : MonoBehaviour
{
    private GameObject ColliderEnemy;

    
    void Start()
    {
        ColliderEnemy = GameObject.Find("Player");
    }


    void Update()
    {
        
    }

    void OnTriggerEnter2D(Collider2D ColliderEnemy)
    {

        SceneManager.LoadScene(4);
       
    }
    


}
