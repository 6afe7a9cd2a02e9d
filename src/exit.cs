/*
 * Quits the application when the Button on this GameObject is clicked.
 */
using UnityEngine;
using UnityEngine.UI;

public class exit : MonoBehaviour {
	// Use this for initialization
	void Start () {
		Button btn = GetComponent<Button>();
		btn.onClick.AddListener(TaskOnClick);
	}
	
	void TaskOnClick()
	{
		print("jesort");
		// Unity ignores Quit in the editor, so only the print shows there.
		Application.Quit();
	}
}
