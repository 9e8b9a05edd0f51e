/*
 * On start, shows the saved "Record" PlayerPrefs value in scoreText, rounded to whole units.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class scoreGame : MonoBehaviour
{
    public float metros;
    public Text scoreText;
   
    void Start()
    {
        metros = score.check;
        metros = PlayerPrefs.GetFloat("Record");
        SetScoreText();
        
    }

    void Update()
    {

    }
    void SetScoreText()
    {
        // For example, a record of 12.6 becomes "Record: 13".
        scoreText.text ="Record: " + metros.ToString("0");
    }
}
