/*
 * While Space is held, loads the scene at build index 1 each frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class restart : MonoBehaviour
{
	
	void Start()
	{

	}

	void Update()
	{

        if (Input.GetKey(KeyCode.Space))

        {
            SceneManager.LoadScene(1);
        }
		

	}


}
