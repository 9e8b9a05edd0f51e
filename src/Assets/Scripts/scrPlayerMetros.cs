/*
 * Each frame, copies this object's x into the static metros, which other scripts read, and shows
 * it rounded in metrosText.
 */
using UnityEngine;
using UnityEngine.UI;

public class scrPlayerMetros : MonoBehaviour
{
	public static float metros;
	public Text metrosText;
    public float record;

	void Start()
	{
		SetMetersText();
	}

	void Update()
	{
		metros = transform.position.x;
		SetMetersText();
	}

	void SetMetersText()
	{
		metrosText.text = metros.ToString("0");
	}
}
