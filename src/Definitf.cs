using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class Definitf : MonoBehaviour {
    public int[,,] GrilleJoueur; //3D
    public int[,,] GrilleOrdinateur;
    public int[,,] GrilleTemporairePhysique;

    public int[,,] ContCase;
    public string[,] GrNomJoueur; //2D
    public string[,] GrNomOrdi;
    public string[,] GrNomTemporaire;

    public int ca= 5;
    public int NbNavire = 5;

    public string indic;
    public string info;

    public int chf;
    public int chf1;
    public int cas1;
    public int cas2;
    public int cas3;
    public int cas4;
    public int cas5;
    public int test;

    public bool Plateau2;
    public bool Player;
    public bool dejafait;

    public GameObject t;
    public GameObject t1;
    public GameObject Vide; 
    public GameObject Contacteur; 
    public GameObject boum;
    public GameObject croix;
    Material ColorBoat;
    public GameObject NavireReste;

    public int sequence;
    public int sens;

    public static bool OrdinateurJoue;
    public static float temps;

    public List<int> CaseATraiter;
    public List<int> ValeurDejaSortie;
    public int direction;
    public int ValeurCaseActuelle;
    public int ValeurCaseDeBase;
    public int BateauCoule;
    public GameObject CaseVide;
    public GameObject CaseDebase;
    public GameObject CaseExplosion;
    public GameObject CaseActuelle;
    public int SensActuel;
    public int SensDeBase;
    public int SensContraire;
    public int Bateauencours;
    public GameObject Gagne;
    public GameObject resteadeglinguer;
    private void Start() {

        //Initialisatin de toutes mes variable Tableau
        Initialisation();
        //Positionner aleatoirement les Navires
        Plateaux();

        //Call The Function to display
        DessineGrille();
        DessineGrille();
        sequence = -1;
    }
    private void Update() {
     
        //Recalcul les resultats a chaque image
        ResultJoueur();
        ResultOrdi();
        

        //L'ordinateur Joue Seulement si le booleen est @True
        if (OrdinateurJoue && sequence == -1 && BateauCoule < 5) {
            AppelPause(0);
        }
        //Apppel de pour intervalle de temps
        if (OrdinateurJoue && sequence != -1 && BateauCoule < 5) {
            
            //Si Valeur de Case Actuelle est a 0. Attribu lui une valeur défini par Random entre 100-200
            if (ValeurCaseActuelle == 0) {
                // s'il y a des case en attente attribue la première a celle la
                if (CaseATraiter.Count != 0) {
                    // Cells queued because a hit landed on a different ship than the one being
                    // followed are resumed before any new random shot, and become the base. A
                    // queued cell whose ship has sunk since is gone, and the next frame draws again.
                    ValeurCaseActuelle = CaseATraiter[0];
                    CaseATraiter.Remove(ValeurCaseActuelle);
                    ValeurDejaSortie.Add(ValeurCaseActuelle);
                    if (GameObject.Find(ValeurCaseActuelle.ToString()) == null) {
                        ValeurCaseActuelle = 0;
                    }
                    ValeurCaseDeBase = ValeurCaseActuelle;
                    SensActuel = 0;
                    dejafait = false;
                }
                else {
                    ValeurCaseActuelle = Random.Range(1, 101);
                    // Maps the roll 1..100 to a name in 101..200, the player cells named by
                    // DessineGrille.
                    ValeurCaseActuelle = ValeurCaseActuelle + 100;
                    SensActuel = 0;
                    dejafait = false;
                    print("Pas de case prise, j'attribut " + ValeurCaseActuelle);
                    //Vérifie que la Valeur est l'objet existe
                    if (GameObject.Find(ValeurCaseActuelle.ToString()) != null) {
                        //Donc attibu l'objet a la valeur
                        CaseActuelle = GameObject.Find(ValeurCaseActuelle.ToString());
                        print("La Valeur existe dont j'attribu l'obejet a la valeur");
                        //check le nom de l'objet est si pas de nom
                        if (CaseActuelle.tag != "Untagged") {
                            print("La case n'est pas Marque vide donc Je donne La valeur de base est la valeur actuelle");
                            ValeurCaseDeBase = ValeurCaseActuelle;
                            ValeurDejaSortie.Add(ValeurCaseActuelle);
                            //Faire une explosion dessus pour le visuelle

                            CaseExplosion = Instantiate(boum, CaseActuelle.transform);
                            CaseExplosion.transform.position = new Vector3(CaseExplosion.transform.position.x, CaseExplosion.transform.position.y, CaseExplosion.transform.position.z - 1);
                            CaseExplosion.transform.parent = null;
                        }
                        else {
                            print("le nom est Untzgged donc je met la valeur caseactuelle a 0");
                            CaseVide = Instantiate(croix, CaseActuelle.transform);
                            CaseVide.transform.parent = null;
                            // Destroying the cell removes its name from the scene, so later Find
                            // calls skip it as already shot.
                            Destroy(CaseActuelle);
                            ValeurCaseActuelle = 0;
                            ValeurCaseDeBase = 0;
                        }
                        print("je passe au joueur suivant avec une valeur de base a " + ValeurCaseDeBase + " et Valeur actuelle a " + ValeurCaseActuelle);
                        // Resetting sequence to -1 hands the turn back and makes the next shot
                        // wait for another 1.5 s pause.
                        sequence = -1;
                        OrdinateurJoue = false;

                    }
                    else {
                        print("Je fias un tour a vide");
                        ValeurCaseActuelle = 0;
                    }
                }

            }
            else if (ValeurCaseActuelle != 0 && OrdinateurJoue == true) {

                print("La case a une valeur qui est:" + ValeurCaseActuelle + " et son sens actuelle etant de " + SensActuel + "Donc je vais lui donner un sens");
                //Si Valeur Case Actuelle n'est pas a 0 . Verifie sens actuelle et attribu lui valeurs precedentes
                SENS:
                if (SensActuel==0) {
                    print("il n'y a pas de sens auparavent donc j'en choisi un");
                    // Direction codes: 1 is -10, 2 is +1, 3 is +10, 4 is -1. InverseSens pairs 1
                    // with 3 and 2 with 4.
                    SensActuel = Random.Range(1, 5);
                }
                print("Avant de rentrer dans Le sens voici les Valeur SensActuel:" +  SensActuel + " contrire:" + SensContraire + " SensBase: " + SensDeBase);
                if (SensActuel == 1) {
                    ValeurCaseActuelle = ValeurCaseActuelle - 10;
                }
                if (SensActuel == 2) {
                    ValeurCaseActuelle = ValeurCaseActuelle + 1;
                    // +1 from a name ending in 0 ends in 1, for example 110 to 111, which belongs
                    // to the next column; that step is rejected, the cell goes back to the one it
                    // stepped from and a new direction is drawn. So is a -1 step to a name ending in 0.
                    if (ValeurCaseActuelle % 10 == 1 ) { 
                        ValeurCaseActuelle = ValeurCaseActuelle - 1;
                        SensActuel = 0;
                        goto SENS;
                    }
                }
                if (SensActuel == 3) {
                    ValeurCaseActuelle = ValeurCaseActuelle + 10;
                }
                if (SensActuel == 4) {
                    ValeurCaseActuelle = ValeurCaseActuelle - 1;
                    if (ValeurCaseActuelle % 10 == 0) {
                        ValeurCaseActuelle = ValeurCaseActuelle + 1;
                        SensActuel = 0;
                        goto SENS;
                    }
                }
                //Si existe !=null
                if (GameObject.Find(ValeurCaseActuelle.ToString()) != null) {
                    print("La nouvelle Case Actuelle :" + ValeurCaseActuelle + " Existe, j'attribue lobjet ");
                    CaseActuelle = GameObject.Find(ValeurCaseActuelle.ToString());
                    //Si la case est vide (Untagged)
                    if (CaseActuelle.tag == "Untagged") {
                        print("le nom de l'objet est Untagged");
                        CaseVide = Instantiate(croix, CaseActuelle.transform);
                        CaseVide.transform.parent = null;
                        Destroy(CaseActuelle);
                        ValeurCaseActuelle = ValeurCaseDeBase;
                        //Si Le bateau a traiter a déjà au moins une case du navire.
                        //Traite les deux sens 
                        if (Bateauencours >= 1 && dejafait == false) {
                            print("Je pase apres bateau encours");
                            InverseSens();
                            
                            print("Je reatribu la case de base:" + ValeurCaseActuelle + " pour partir dans le sens opposé");
                            dejafait = true;
                            sequence = -1;
                            OrdinateurJoue = false;
                        }
                        else {
                            print("Je reatribu la case de base:" + ValeurCaseActuelle + " pour partir dans un autre sens");
                            SensActuel = 0;
                            sequence = -1;
                            OrdinateurJoue = false;
                        }
                    }
                    //Sinon verifie la case de base est du meme genre 
                    else {
                        print("Le nom de l'objet est un bout de navire");
                        // Assumes the base cell still exists; ship cells are only destroyed by the
                        // sunk check below, which also resets the base value.
                        CaseDebase = GameObject.Find(ValeurCaseDeBase.ToString());
                        //Si le nom est le meme, et la case pas deja touchee (sinon on passe a la suivante)
                        if (CaseDebase.tag == CaseActuelle.tag && !ValeurDejaSortie.Contains(ValeurCaseActuelle)) {
                            Bateauencours += 1;
                            ValeurDejaSortie.Add(ValeurCaseActuelle);
                            print("Le nom de la case de base est egale a celle actuelle");
                            print("Le sens de la prochaine case sera le meme Sens de base = actuel et passee au joueur suivant");
                            //Faire une explosion dessus pour le visuelle
                            CaseExplosion = Instantiate(boum, CaseActuelle.transform);
                            CaseExplosion.transform.position = new Vector3(CaseExplosion.transform.position.x, CaseExplosion.transform.position.y, CaseExplosion.transform.position.z - 1);
                            CaseExplosion.transform.parent = null;

                            OrdinateurJoue = false;
                            sequence = -1;
                        }
                        // A hit on another ship is queued in CaseATraiter so it is followed up
                        // once the current ship is sunk.
                        if (CaseDebase.tag != CaseActuelle.tag) {
                            print("Le nom du navire, n'est pas le meme, alors stocke le");
                            CaseATraiter.Add(ValeurCaseActuelle);

                            //Faire une explosion dessus pour le visuelle
                            CaseExplosion = Instantiate(boum, CaseActuelle.transform);
                            CaseExplosion.transform.position = new Vector3(CaseExplosion.transform.position.x, CaseExplosion.transform.position.y, CaseExplosion.transform.position.z - 1);
                            CaseExplosion.transform.parent = null;

                            if (Bateauencours >=1 ) {
                                print("Le navire a au moins une cas, alors reprend la valeur de base " + ValeurCaseDeBase + " et par dans le sens contraire");
                                ValeurCaseActuelle = ValeurCaseDeBase;
                                InverseSens();
                                
                                OrdinateurJoue = false;
                                sequence = -1;
                            }
                          else
                         {
                                print(" Le navire a 0 case donc reprend la valeur de base " + ValeurCaseDeBase + " et par dans autre sens ");
                                ValeurCaseActuelle = ValeurCaseDeBase;
                                SensActuel = 0;
                                sequence = -1;
                                OrdinateurJoue = false;
                            }

                        }
                    }

                }
                else {
                    print("L'objet nexiste pas.Je refait un passage Pour trouver une case viable .");
                    ValeurCaseActuelle = ValeurCaseDeBase;
                    SensActuel = 0;
                }
            }

        }
        // Runs every frame, whether or not a shot was fired, so the sunk test uses the count
        // reached so far.
        if (CaseDebase!=null ) {
            info = CaseDebase.tag;
            // Hits needed per tag, on top of the first hit on the base cell: tag 1 needs one more,
            // tags 2 and 3 two, tag 4 three, tag 5 four, which matches ship lengths 2, 3, 3, 4, 5.
            if ((info == "1" && Bateauencours ==1)|| (info == "2" && Bateauencours == 2)|| (info == "3" && Bateauencours == 2)|| (info == "4" && Bateauencours == 3)||(info == "5" && Bateauencours == 4)) {
                print("BateauCoule");
                BateauCoule += 1;
                ValeurCaseActuelle = 0;
                ValeurCaseDeBase = 0;
                // Removes up to six objects carrying the sunk tag; since the longest ship has five
                // cells, all remaining cells of that ship go, and FindWithTag then finds nothing.
                for (int i = 0; i <= 5; i++) {
                    DestroyImmediate(GameObject.FindWithTag(info));
                    Bateauencours = 0;
                }
            }
        }

    }
    /// <summary>
    /// Flips SensActuel to the opposite direction; 0 stays 0.
    /// </summary>
    void InverseSens() {
        if (SensActuel == 1) {
            SensActuel = 3;
         }
        else if (SensActuel == 2) {
            SensActuel = 4;
        }
        else if (SensActuel == 3) {
            SensActuel = 1;
        }
        else if (SensActuel == 4) {
            SensActuel = 2;
        }

    }
    /// <summary>
    /// Accumulates frame time until 1.5 s have passed and then sets sequence, which lets the
    /// computer shoot; the shared static timer restarts at zero.
    /// </summary>
    void AppelPause(int seq) {
        //Le temps depend de la vitesse de l'ordinateur
        temps += Time.deltaTime;  
        if (temps >= 1.5f) {
            sequence = seq;
            temps = 0f;
    } 
    }
    /// <summary>
    /// Five sunk ships is a win for the computer. Setting sequence and OrdinateurJoue here also
    /// stops the shooting block, because that block requires BateauCoule &lt; 5.
    /// </summary>
    void ResultOrdi() {
        if (BateauCoule >= 5) {
            resteadeglinguer.SetActive(false);
            Gagne.SetActive(true);
            Gagne.GetComponent<TextMesh>().text = "J'ai gagné.";
            sequence = 15;
            OrdinateurJoue = true;
            Player = false;
            SequenceFinale();
        }
    }
    /// <summary>
    /// Counts the opponent ship kinds still in the scene by their GameObject name "1".."5"; the
    /// flags are cleared at the end so each frame counts from zero.
    /// </summary>
    void ResultJoueur() { 
        if (GameObject.Find("5")) {
            cas5 = 1;
        }
        if (GameObject.Find("4")) {
            cas4 = 1;
        }
        if (GameObject.Find("3")) {
            cas3 = 1;
        }
        if (GameObject.Find("2")) {
            cas2 = 1;
        }
        if (GameObject.Find("1")) {
            cas1 = 1;
        }
        ca = cas1 + cas2 + cas3 + cas4 + cas5;
        NavireReste.GetComponent<TextMesh>().text = "Il reste " + ca + " Navires a dezinguer";

        // Zero remaining means every opponent ship cell has been removed, so the player has won.
        if (ca == 0) {
            sequence = -1;
            Player = true;
            SequenceFinale();

        }
        cas1 = 0; 
        cas2 = 0;
        cas3 = 0;
        cas4 = 0;
        cas5 = 0;
        
    }
    void SequenceFinale() {
        resteadeglinguer.SetActive(false);
        Gagne.SetActive(true);
        if (Player) {
            Gagne.GetComponent<TextMesh>().text = "Vous avez gagné.";
        }
    }
    //Fonction qui initialise mes taleaux 
    void Initialisation() {
        //Tableaux 3D
        GrilleJoueur = new int[10, 10, 2];
        GrilleOrdinateur = new int[10, 10, 2];
        //Tableau 2D
        GrNomOrdi = new string[10, 10];
        GrNomJoueur = new string[10, 10];
        // Grille Temporaire
        GrilleTemporairePhysique = new int[10, 10, 2];
        GrNomTemporaire = new string[10, 10];
        ContCase = new int[10, 10, 2];

    }
    /// <summary>
    /// Pass 1 fills the player's fleet and pass 2 the computer's. Fresh arrays on each pass keep
    /// the two grids from sharing the same storage.
    /// </summary>
    void Plateaux() { 
        int IndexX;
        int IndexY;
        int Sens;
        bool Passage;
        bool Double;

        for (int i = 1; i <= 2; i++) {
            //remet a 0 le terrain Temporaire
            GrNomTemporaire = new string[10, 10];
            ContCase = new int[10, 10, 2];
            Double = false;

            // Ship lengths 2, 3, 3, 4, 5. Every failed placement decrements k so the same length
            // is tried again with new random coordinates.
            for (int k = 2; k <= 5; k++) {
                IndexX = Random.Range(0, 10);
                IndexY = Random.Range(0, 10);
                Sens = Random.Range(0, 2);//0 gauche a droite 1 haut en bas 
                Passage = true;
                // The ship occupies IndexX..IndexX+k-1, so IndexX + k > 10 is rejected.
                if (Sens == 0 && IndexX + k > 10) {
                    k--;
                }
                else if (Sens == 1 && IndexY + k > 10) {
                    k--;
                }
                else {
                    for (int l = 0; l <= k - 1; l++) {
                        //verifie le contenu de chaque case: Si deja rempli on recommence ce navire
                        if (Sens == 0 ) {
                            // A cell counts as occupied if either direction layer holds a ship
                            // length, which keeps ships from overlapping.
                            if (ContCase[IndexX + l, IndexY, 0] != 0 || ContCase[IndexX + l, IndexY, 1] != 0) {
                                Passage = false;
                                k = k-1; 
                                goto ESP;
                            }
                        }
                        if (Sens == 1 ) {
                            if (ContCase[IndexX, IndexY + l, 0] != 0 || ContCase[IndexX, IndexY + l, 1] != 0) {
                                Passage = false;
                                k = k - 1;
                                goto ESP;
                            }
                        }

                    }
                    if (Passage) {
                        for (int m = 0; m <= k - 1; m++) {
                            if (k == 2) {
                                indic = "1";
                            }
                            // The first ship of length 3 gets tag "2" and the second gets tag "3",
                            // so both can be told apart when they are drawn and sunk.
                            if (k == 3 && !Double) {
                                indic = "2";
                            }
                            if (k == 3 && Double) {
                                indic = "3";
                            }
                            if (k == 4) {
                                indic = "4";
                            }
                            if (k == 5) {
                                indic = "5";
                            }
                            if (Sens == 0) {
                                // Stores the ship length in the layer chosen by the direction, so
                                // a horizontal ship and a vertical ship write to different layers.
                                ContCase[IndexX + m, IndexY, Sens] = k;
                                GrNomTemporaire[IndexX + m, IndexY] = indic;
                            }
                            if (Sens == 1) {
                                ContCase[IndexX, IndexY + m, Sens] = k;
                                GrNomTemporaire[IndexX, IndexY + m] = indic;
                            }
                        }
                    }
                    // Repeats length 3 once. Double also changes the tag used for the second
                    // 3-long ship.
                    if (!Double && k == 3) { k--; Double = true; }
                }
                ESP: { }
            }
            if (i == 1) {
               GrilleJoueur = ContCase;
             GrNomJoueur = GrNomTemporaire; }
            if (i == 2) { GrilleOrdinateur = ContCase;
                GrNomOrdi = GrNomTemporaire; }
        }
         }
    /// <summary>
    /// First call draws the player's grid, and the second call, once Plateau2 is true, draws the
    /// opponent's grid.
    /// </summary>
    void DessineGrille() {
        //creer la grille visuelle avec pour parrent null et pas de rotation voici le contenu : 
        // Premiere emplament la position sur axe x 
        // Deuxieme emplament la position sur axe y
        // Troisieme emplament la position sur axe z
        float size = 0.8f;
        //Affiche les case et bateaux
        for (int i = 0; i <= 9; i++) {
            for (int j = 0; j <= 9; j++) {
                chf += 1;


                //Affiche le Theque de Jeu
                if (Plateau2 == false) {
                    t = Instantiate(Vide, new Vector3(i * size +7.6f, 1.5f + (-j * size), 0), Quaternion.identity);
                    
                    // chf runs 1..100 in column order, so cell (i,j) is named 101 + i*10 + j. For
                    // example (2,3) is 124. The computer's ±1 and ±10 steps depend on this naming.
                    t.name = (chf + 100).ToString();


                    if (GrNomJoueur[i, j] != null) {
                        t.tag = GrNomJoueur[i, j];
                        ColorBoat = t.GetComponent<SpriteRenderer>().material;
                        if (t.tag == "1") {
                            ColorBoat.color = Color.cyan;
                        }
                        if (t.tag == "2") {
                            ColorBoat.color = Color.blue;
                        }
                        if (t.tag == "3") {
                            ColorBoat.color = Color.green;
                        }
                        if (t.tag == "4") {
                            ColorBoat.color = Color.red;
                        }
                        if (t.tag == "5") {
                            ColorBoat.color = Color.yellow;
                        }
                    }

                }
                //Affiche le theque Adversaire
                if (Plateau2 == true) {
                    t = Instantiate(Contacteur, new Vector3(i * 1.2f  - 5f, 5f+ (-j * 1.2f), 0), Quaternion.identity);
                    // Water cells are all named "0" and ship cells take their tag as their name;
                    // ResultJoueur counts remaining ships by these names.
                    t.name = "0";
                if (GrNomOrdi[i, j] != null) {
                        t.name = GrNomOrdi[i, j];
                }
             }
              }
            }
            

     
        Plateau2 = true;
        // Resets the counter so that a later call would start naming cells from 101 again.
        chf = 0;
     }
   }
