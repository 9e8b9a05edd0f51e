/*
 * Pressing Escape loads the scene at build index 0 from whichever scene holds this object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ScrSalirMenu : MonoBehaviour
{
   
    void Start()
    {
        
    }

    
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            SceneManager.LoadScene(0);
        }
    }
}
