/*
 * On start, shows the distance last written to scrPlayerMetros.metros, saves it as the "Record"
 * PlayerPrefs value if it is higher, and exposes the saved record through check.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class score : MonoBehaviour
{
	public float metros;
	public Text scoreText;
    public float record;
    public static float check;
	void Start()
    {
        metros = scrPlayerMetros.metros;
        SetScoreText();
        
        // A missing key reads as 0.
        if (metros > PlayerPrefs.GetFloat("Record"))
        {
            PlayerPrefs.SetFloat("Record", metros);
         
        }
        check = PlayerPrefs.GetFloat("Record");
        Debug.Log(check);
    }

	void Update()
	{
		
	}

	void SetScoreText()
	{
		scoreText.text = metros.ToString("0");
	}
}
