using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class rejoue : MonoBehaviour {
	// Use this for initialization
	void Start () {
		Button btn = GetComponent<Button>();
		btn.onClick.AddListener(TaskOnClick);
	}

	void TaskOnClick()
	{
		// Reloading the scene runs the controller's Start again, for a new game.
		SceneManager.LoadScene(SceneManager.GetActiveScene().name);
	}
}
