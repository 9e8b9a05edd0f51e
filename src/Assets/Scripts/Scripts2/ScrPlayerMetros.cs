using UnityEngine;
using UnityEngine.UI;

public class ScrPlayerMetros : MonoBehaviour
{
	public float metros;
	public Text metrosText;

	// Use this for initialization
	void Start()
	{
		SetMetersText();
	}

	// Update is called once per frame
	void Update()
	{
		// Raw x position, shown rounded to whole units by format "0".
		metros = transform.position.x;
		SetMetersText();
	}

	void SetMetersText()
	{
		metrosText.text = metros.ToString("0");
	}

}
