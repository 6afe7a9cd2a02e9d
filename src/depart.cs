using UnityEngine;
using UnityEngine.UI;

public class depart : MonoBehaviour {
	public GameObject presentation;
	public int sequence; //definit la premiere action
	public float temps; 
	public bool fait;
	// Use this for initialization
	void Start () {
		// -1 stops the timer until a click sets sequence to 0.
		sequence = -1;
		Button btn = GetComponent<Button>();
		btn.onClick.AddListener(TaskOnClick);
		fait = false;
	}
	
	void FixedUpdate () {

		//attend 1 s avant de lancer le jeu
		if (sequence == 0)
		{
			// Time.deltaTime inside FixedUpdate gives the fixed step, so about one second
			// accumulates.
			temps = temps + Time.deltaTime;
		}
		// The fait flag makes this block run only once, even though temps keeps growing.
		if (temps > 1f  && !fait)
		{
			fait = true;
			DeglingosBoat.jeugo = true;
			presentation.SetActive(false);
		}

	}
	void TaskOnClick()
	{
		sequence = 0;
	}
}
