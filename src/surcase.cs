using UnityEngine;

public class surcase : MonoBehaviour {
	public static int choix; //nom de la case visee par le joueur
	public static bool rate;
	public static int nbcoupsjoueur;

	// Chaque case du plateau de l'ordinateur porte ce script (prefab Contacteur)
	void OnMouseDown () {
		// Nothing happens until the Play button (depart) has started the game.
		if (!DeglingosBoat.jeugo)
		{
			return;
		}
		choix = int.Parse(gameObject.name);
		nbcoupsjoueur = nbcoupsjoueur + 1;
		if (gameObject.tag == "Vide")
		{
			rate = true;
		}
		// The controllers count the remaining ships by the names of the cells left.
		Destroy(gameObject);
		// Only the controller of the scene reads its own flag.
		DeglingosBoat.OrdinateurJoue = true;
		Definitf.OrdinateurJoue = true;
		BrirarelPlayDeglingos.OrdinateurJoue = true;
		bataille.OrdinateurJoue = true;
		BatailleNavalePricipale.OrdinateurJoue = true;
	}
}
