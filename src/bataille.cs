using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Drives both boards and the computer's turn. Board 1 cells are named 1001..1100 and hold the
/// ships the computer fires at, listed in navp1..navp5. Board 2 cells are named 1..100 and hold the
/// ships the player's shots are checked against, listed in nav1..nav5 once Start has run. Cells are
/// looked up by name, so the two ranges must not overlap.
/// </summary>
public class bataille : MonoBehaviour
{
    //Les tableaux
    public static int [,,] ContCase;//Le contact case en lequelle seront stockés les info numérique des plateaux jouer/ordi
    public static int [,,] GrilleJoueur;
    public static int [,,] GrilleOrdinateur;
    /// <summary>
    /// Ship lengths are 2, 3, 3, 4 and 5 for nav1..nav5 and navp1..navp5. Each slot holds a cell
    /// name, and 0 means not yet filled.
    /// </summary>
    public int [] nav1;//Les cases ou sont placès les navires
    public int [] nav2;
    public int [] nav3;
    public int [] nav4;
    public int [] nav5;
    public int [] navp1;
    public int [] navp2;
    public int [] navp3;
    public int [] navp4;
    public int [] navp5;
    public int [] CasePhysiqueJoueur;
    public int [] CasePhysiqueOrdi;
    public int [] CasePhysiqueTemporaire;
    /// <summary>
    /// Names (1001..1100) of every occupied board-1 cell, built by Remetenplace.
    /// </summary>
    public List <int> caseatrouver;
    public int rx;
    public int ry;
    public int Sens;
    public int sequence;
    public static bool OrdinateurJoue;
    public static bool IAgo;
    public int chf;
    
    //Les case sur plateau
    public int Couleur;
    public int nom;

    public bool DoubleNav3Cases;
    public bool libre;
    public bool Plateau2;
    public GameObject vide;
    public GameObject t;
    public GameObject t2;
    public GameObject t3;
    public GameObject Contacteur;
    public GameObject croix;
    public GameObject TouchenavCase;
    public GameObject explo;
    public Material ColorBoat;

    //Caractéristique des navires
    public bool navire1;
    public bool navire2;
    public bool navire3;
    public bool navire4;
    public bool navire5;

    //Les Seberus
    public int coulnav1;
    public int coulnav2;
    public int coulnav3;
    public int coulnav4;
    public int coulnav5;
    public int coupratejoueur;
    public int vazy;

    //Les Seberus de l'Ordi
    public int coulnavp1;
    public int coulnavp2;
    public int coulnavp3;
    public int coulnavp4;
    public int coulnavp5;
    public int couprateordi;

    //Nombre de tour de l'ordi
    public int tour;
    //Coup de l'ordi
    public int rnd;
    //les coups déjà joués par l'ordi
    public List <int> dejacoche;

    //les coup a traiter Liste
    public List <int> Atraiter;
    public List <int> Atrouver;

    public AudioSource micro;
    public AudioClip PloufJoueur;
    public AudioClip PloufOrdi;
    public AudioClip ToucheSound;
    public AudioClip CouleSound;
    public bool hazard;

    //Temporisation
    public float tempause;
    public bool pause = true;


/*-----------------------Les Méthodes-------------------------------------*/

    // Use this for initialization
    void Start ()
    {
        // The arrays must exist before Plateaux writes into them.
        InitTableau();
        Plateaux();//On pose nos navires sur plateaux et on cree les tableaux
        // The first pass relies on chf and nom being 0, which makes the names chf + 1000 - nom run
        // 1001..1100.
        CreePlateauJoueur();//On cree le plateau virtuel du joueur
        // Must come between the two passes: it swaps in the second layout, resets chf, sets nom to
        // 1000 and gives nav1..nav5 fresh arrays.
        PrepPlateau2();//On prépare le plateau numerique de l'ordi
        CreePlateauJoueur();//On cree le plateau virtuel de l'ordi
        // Must come after the second pass, since CasePhysiqueJoueur points at the second layout
        // until here.
        Remetenplace();//On place les navires sur le plateau du joueur
    }
	
	// Update is called once per frame
	void Update ()
    {
        // Player-side checks run every frame, independent of the computer's sequence.
        VerifTirJoueur();//Verif de l'état de navire joueur
        resultjoueur();//Verif résultat de l'attaque joueur
        
        // sequence drives the computer's turn: 0 updates the ship flags, 1 picks a cell, 2 waits
        // and 3 resolves the shot. No branch handles -1, so it parks the machine while a step
        // runs.
        if (OrdinateurJoue == true && sequence == 0)
        {
            // A flag drops only once the hit count reaches the ship's length (2, 3, 3, 4, 5), so a
            // ship that is hit but not sunk keeps its flag set.
            if (coulnavp1 >= 2)
            {
                navire1 = false;
            }
        
            if (coulnavp2 >= 3)
            {
                navire2 = false;
            }
        
            if (coulnavp3 >= 3)
            {
                navire3 = false;
            }
        
            if (coulnavp4 >= 4)
            {
                navire4 = false;
            }
        
            if (coulnavp5 >= 5)
            {
                navire5 = false;
            }
            sequence = 1;
        }
        
        // With no ship hit but unsunk, fire at random; otherwise search next to a queued hit.
        if (OrdinateurJoue == true && navire1 == false && navire2 == false && navire3 == false && navire4 == false && navire5 == false && sequence == 1)
        {
            sequence1();
        }
        else if (sequence == 1)
        {
            Caseautourcase();
        }

        // The cell chosen in state 1 is resolved only after appelpause moves the machine to state
        // 3.
        if(sequence == 2)//tempo
        {
            appelpause(3);
        }
        
        if (pause == false && OrdinateurJoue == true && sequence == 3)
        {
            // Restarts the timer for the next wait.
            tempause = 0;
            sequence3();
        }
    }

    /// <summary>
    /// On va delimité une case a proximité d'un navire déjà touché
    /// </summary>
    void Caseautourcase()
    {
        
        // Atraiter must hold at least one cell, else indexing throws. The pivot is drawn among the
        // queued hits, so a hit whose four neighbours are all fired at or off the board does not
        // hold the search.
        reroll:
        chf = Atraiter[Random.Range(0, Atraiter.Count)];///on prend une case de la liste "atraiter"
        print ("Chf a traiter" + chf);
        // Offsets follow the naming in CreePlateauJoueur: ±1 moves within a column of the layout,
        // ±10 moves to the next or previous column.
        rnd = Random.Range(0, 4);//On prend un nombre au hasard
        if (rnd == 1)
        {
            chf = chf + 10;//on cherche en dessous
            print("rnd1");
        }

        if (rnd == 2)
        {
            print("rnd2");
            chf = chf - 10;//on cherche au dessus
        }

        if (rnd == 3)
        {
            print("rnd3");
            chf = chf + 1;//on cherche a gauche
        }

        if (rnd == 0)
        {
            print("rnd0");
            chf = chf - 1;//on cherche a droite
        }
        print ("Ce que je vais faire " + chf);
        
        // A neighbour already in dejacoche is drawn again.
        foreach (int e in dejacoche)
        {
            if (chf == e)
            {
                goto reroll;
            }
        }

        // Catches a ±1 step that wrapped into another column: 1010 + 1 gives 1011 (last digit 1),
        // and 1011 - 1 gives 1010 (last digit 0).
        if (chf%10 == 1 && rnd == 3 || chf%10 == 0 && rnd == 0)///On verifie si on cherche pas encore au dessus de la case 100 ou en dessous de la case 1001
        {
            print("1");
            goto reroll;
        }
        
        // Valid board-1 names are 1001..1100, which also bounds the -10 and +10 steps.
        if(chf >= 1101 || chf <= 1000)///on chercher pas a sortir du champ de case 1000 a 1101
        {
            print("2");
            goto reroll;
        }

        // Recorded so that neither random nor neighbour picks fire here again.
        dejacoche.Add (chf);//on memorise le
        print (chf);//nombre de coup effectuer et on l'imprime dans la console
        // Waits before sequence3 resolves the shot.
        sequence = 2;
    }

    //Tempo
    void viderien()
    {
        print ("j'attend");
    }

    /// <summary>
    /// On on cherche la case initiale qui nous aura permis de trouver un nouveau navire
    /// </summary>
    void CoupsDeux()
    {
        foreach (int e in nav1)
        {
            if (e == chf)//On cherche dans navire 1 on l'opposant au coup reçu
            {
                micro.PlayOneShot(CouleSound);
                tour = 0;//On repasse la case de combien de coup l'ordi a eu besoin en mode pair
                Atraiter.RemoveAt(0);//On efface la premiere case de la lsite atraiter
                NavireTrouveOrdi();//on lui dit de regarder les cases a annex
            }
        }

        foreach (int e in nav2)
        {
            if (e == chf)//On cherche dans navire 1 on l'opposant au coup reçu
            {
                micro.PlayOneShot(CouleSound);
                tour = 0;//On repasse la case de combien de coup l'ordi a eu besoin en mode pair
                Atraiter.RemoveAt(0);
                NavireTrouveOrdi();//on lui dit de regarder les cases a cotés
            }
        }
    }

    /// <summary>
    /// Ordi decouvre un navire
    /// </summary>
    void NavireTrouveOrdi()
    {
        // Find returns null once the named cell has been destroyed, so chf must name a cell not
        // yet fired at.
        t = GameObject.Find (chf.ToString ());//On met la case agarder dans t
        micro.PlayOneShot(ToucheSound);
        // Hit marker at the cell's position, scaled to the board-1 cell size.
        t2 = Instantiate (TouchenavCase, new Vector3 (t.transform.position.x, t.transform.position.y, t.transform.position.z), Quaternion.identity);
        t2.transform.localScale = new Vector3 (0.14f, 0.14f, 0.14f);
        t3 = Instantiate(explo,t.transform);//On instantie une explosion au dessus de la case touché
        t3.transform.parent = null;//Detachee pour survivre a la case
        Destroy(t3,5);
        DestroyImmediate(t);//On efface la case
        OrdinateurJoue = false;
        // Returning to state 0 makes the next turn re-evaluate the ship flags.
        sequence = 0;
    }

    /// <summary>
    /// L'ordinateur tire à côté et on compte un tour de plus
    /// </summary>
    void TiracoteOrdi()
    {
        micro.PlayOneShot(PloufOrdi);
        print ("chf dans tiracote" + chf);
        t = GameObject.Find (chf.ToString ());//On cherche la case visée
        t2 = Instantiate (croix, new Vector3 (t.transform.position.x, t.transform.position.y, t.transform.position.z), Quaternion.identity);
        t2.transform.localScale = new Vector3 (0.14f, 0.14f, 0.14f);
        // The miss marker takes the place of the cell, which Destroy removes at the end of the
        // frame.
        Destroy (t);
        tour++;//on ajoute un tours
        OrdinateurJoue = false;//l'ordi n'a plus son tours
        sequence = 0;
    }

    /// <summary>
    /// L'ordi choisit une case au hasard pas encore jouée
    /// </summary>
    void sequence1()
    {
        // Parks the machine while the pick is made.
        sequence = -1;
        // Unity's int Range excludes the maximum, so picks lie in 1001..1099.
        chf = Random.Range(1001, 1100);//l'ordi tir sur le plateau
        foreach (int e in dejacoche)
        {
            if (e == chf)
            {
                // A repeat goes back to state 1, so a new cell is drawn next frame.
                sequence = 1;
                return;
            }
        }

        dejacoche.Add (chf);
        // Only cells not fired at before reach the pause and sequence3.
        sequence = 2;//On active une pause
        return;
    }

    /// <summary>
    /// Y-a-t'il un navire au niveau de chf
    /// </summary>
    void sequence3()
    {
        // Parks the machine until the hit or miss handler returns it to state 0.
        sequence = -1;
        // Plateaux never puts two ships on one cell, so at most one list matches chf and each hit
        // is counted once.
        foreach (int e in navp1)
        {
            if (e == chf)
            {
                navire1 = true;
                vazy = 1;
                coulnavp1 = coulnavp1 + 1;
                // The queued hit becomes a pivot for Caseautourcase.
                Atraiter.Add(chf);
            }
        }

        foreach (int e in navp2)
        {
            if (e == chf)
            {
                navire2 = true;
                vazy = 1;
                coulnavp2 = coulnavp2 + 1;
                Atraiter.Add(chf);
            }
        }

        foreach (int e in navp3)
        {
            if (e == chf)
            {
                navire3 = true;
                vazy = 1;
                coulnavp3 = coulnavp3 + 1;
                Atraiter.Add(chf);
            }
        }

        foreach (int e in navp4)
        {
            if (e == chf)
            {
               navire4 = true;
               vazy = 1;
               coulnavp4 = coulnavp4 + 1;
               Atraiter.Add(chf);
            }
        }

        foreach (int e in navp5)
        {
            if (e == chf)
            {
                navire5 = true;
                vazy = 1;
                coulnavp5 = coulnavp5 + 1;
                Atraiter.Add(chf);
            }
        }

        // vazy marks a hit in any of the five lists. It is reset before use so the next shot
        // starts clear.
        if (vazy == 1)
        {
            vazy = 0;
            NavireTrouveOrdi();//Ordi trouve un navire
        }
        else
        {
            TiracoteOrdi();
        }

    }

    /// <summary>
    /// On attend
    /// </summary>
    void appelpause(int seq)
    {
        // Time accumulates across frames, and after 1.5 s the machine moves to state seq. Update
        // resets tempause before sequence3.
        tempause = tempause + Time.deltaTime;
        if (tempause >= 1.5f)
        {
            pause = false;
            sequence = seq;
            return;
        }
    }

    /// <summary>
    /// Résultat du tir du joueur en fonction du résultat saut,toucher,couler,gagner
    /// </summary>
    void resultjoueur()
    {
		// surcase.rate is a one-shot flag: clearing it here makes each miss count and sound once.
		if (surcase.rate == true)
        {
            coupratejoueur = coupratejoueur + 1;
            micro.PlayOneShot(PloufJoueur);
            surcase.rate = false;
        }
        
        // Reaching the ship's length sinks it. Setting the counter to 10 keeps the sound from
        // replaying and marks the ship as sunk.
        if (coulnav1 == 2)
        {
            print("Nav1 coulé");
            coulnav1 = 10;
            micro.PlayOneShot(CouleSound);
        }
        
        if (coulnav2 == 3)
        {
            print("Nav2 coulé");
            coulnav2 = 10;
            micro.PlayOneShot(CouleSound);
        }
        
        if (coulnav3 == 3)
        {
            print("Nav3 coulé");
            coulnav3 = 10;
            micro.PlayOneShot(CouleSound);
        }
        
        if (coulnav4 == 4)
        {
            print("Nav4 coulé");
            coulnav4 = 10;
            micro.PlayOneShot(CouleSound);
        }
        
        if (coulnav5 == 5)
        {
            print("Nav5 coulé");
            coulnav5 = 10;
            micro.PlayOneShot(CouleSound);
        }
        
        // Five sunk ships give 5 × 10 = 50, so this holds only when all are down.
        if (coulnav1 + coulnav2 + coulnav3 + coulnav4 + coulnav5 == 50)
        {
            print("vous avez gagné");
        }
    }

    /// <summary>
    /// Le tir du joueur touche-t-il un navire de l'ordi
    /// </summary>
    void VerifTirJoueur()
    {
        // surcase.choix holds the name of the player's target, in 1..100 on board 2.
        foreach (int e in nav1)
        {
            if (e == surcase.choix)
            {
                print("tatouché le nav1");
                micro.PlayOneShot(ToucheSound);
                coulnav1 = coulnav1 + 1;
                // 456 lies outside both name ranges, so the shot matches no later loop and is not
                // counted again next frame.
                surcase.choix = 456;//On vide le choix du joueur
            }
        }

        foreach (int e in nav2)
        {
            if (e == surcase.choix)
            {
                print("tatouché le nav2");
                micro.PlayOneShot(ToucheSound);
                coulnav2 = coulnav2 + 1;
                surcase.choix = 456;
            }
        }

        foreach (int e in nav3)
        {
            if (e == surcase.choix)
            {
                print("tatouché le nav3");
                micro.PlayOneShot(ToucheSound);
                coulnav3 = coulnav3 + 1;
                surcase.choix = 456;
            }
        }

        foreach (int e in nav4)
        {
            if (e == surcase.choix)
            {
                print("tatouché le nav4");
                micro.PlayOneShot(ToucheSound);
                coulnav4 = coulnav4 + 1;
                surcase.choix = 456;
            }
        }

        foreach (int e in nav5)
        {
            if (e == surcase.choix)
            {
                print("tatouché le nav5");
                micro.PlayOneShot(ToucheSound);
                coulnav5 = coulnav5 + 1;
                surcase.choix = 456;
            }
        }
    }

    /// <summary>
    /// On joue les données pour le premier plateau du joueur
    /// </summary>
    void CreePlateauJoueur()
    {
        // y runs inside x, so chf = x * 10 + y + 1 and index chf - 1 walks the layout 0..99 in
        // order. For example, x 2 and y 3 give chf 24 and index 23.
        for (int x = 0; x <= 9; x++)//Keur Permet de décicer quelles cases seront de quelles couleur
        {
            for (int y = 0; y <= 9; y++)
            {
                // chf is a field and keeps counting across calls, which is why PrepPlateau2 resets
                // it to 0 before the second pass.
                chf = chf + 1;//chf nous permet de muliplier la fonction par le nombre de case
                if (Plateau2 == false)
                {
                    // Board 1 cells are spaced 0.8 apart and board 2 cells 1.2 apart.
                    t = Instantiate (vide, new Vector3 (x * 0.8f + 7.6f, 1.5f + (-y * 0.8f), 0), Quaternion.identity);//On créer des caase
                }

                if (Plateau2 == true)
                {
                    t = Instantiate(Contacteur, new Vector3(x * 1.2f - 5, 5 + (-y * 1.2f), 0), Quaternion.identity);
                }

                t.tag = "Vide";
                // With nom 0 the names run 1001..1100, and with nom 1000 they run 1..100.
                t.name = (chf + 1000 - nom).ToString();
                Couleur = CasePhysiqueJoueur[chf - 1];
                ColorBoat = t.GetComponent<SpriteRenderer>().material;

                if (Couleur == 2)
                {
                    t.tag = "PT";
                    ColorBoat.color = Color.green;
                    // CasePhysiqueJoueur[chf] is the next layout index and [chf + 9] is ten ahead,
                    // matching names +1 and +10. The first cell of a ship met in this scan has its
                    // lowest index, so the ship runs forward from it.
                    if (CasePhysiqueJoueur[chf] == 2)
                    {
                        
                        // Filled only once, from the first cell of the ship encountered.
                        if (nav1[0] == 0)
                        {
                            nav1[0] = chf + 1000 - nom;
                            nav1[1] = chf + 1001 - nom;
                        }
                    }
                    
                    // Keeps chf + 9 within the 100-cell array.
                    if (chf + 9 <= 99)
                    {

                        if (CasePhysiqueJoueur[chf + 9] == 2)
                        {

                            if (nav1[0] == 0)
                            {
                                nav1[0] = chf + 1000 - nom;
                                nav1[1] = chf + 1010 - nom;
                            }
                        }
                    }
                }

                if (Couleur == 3)
                {
                    ColorBoat.color = Color.blue;
                    t.tag = "SM";
                    // Both length-3 ships use colour 3. Cells already in nav2 are skipped, and
                    // nav3 takes the first colour-3 cell met after nav2 is full. The next cell counts
                    // as the same ship only if this one lies in layer 0 of ContCase (a +1 ship), since
                    // the other length-3 ship may touch it there.
                    if (nav2[1] != chf + 1000 - nom)
                    {
                        if (nav2[2] != chf + 1000 - nom)
                        {
                            if (nav2[0] != chf + 1000 - nom)
                            {
                                
                                if (nav2[2] != 0 && nav3[0] == 0)
                                    {
                                    print (nav2[1] + " " + nav2[0] + " " + nav2[1] + " " + nav2[2] + " " + chf);
                                    if (CasePhysiqueJoueur[chf] == 3 && ContCase[(chf - 1) % 10, (chf - 1) / 10, 0] != 0)
                                    {

                                        if (nav3[0] == 0)
                                        {
                                              nav3[0] = chf + 1000 - nom;
                                              nav3[1] = chf + 1001 - nom;
                                              nav3[2] = chf + 1002 - nom;
                                        }
                                          
                                    }
                                    
                                    if (chf + 9 <= 99)
                                    {

                                        if (CasePhysiqueJoueur[chf + 9] == 3)
                                        {

                                            if (nav3[0] == 0)
                                            {
                                                nav3[0] = chf + 1000 - nom;
                                                nav3[1] = chf + 1010 - nom;
                                                nav3[2] = chf + 1020 - nom;
                                            }
                                        }
                                    }
                                }
                            
                                if (CasePhysiqueJoueur[chf] == 3 && ContCase[(chf - 1) % 10, (chf - 1) / 10, 0] != 0)
                                {
                                    
                                    if (nav2[0] == 0)
                                    {
                                        nav2[0] = chf + 1000 - nom;
                                        nav2[1] = chf + 1001 - nom;
                                        nav2[2] = chf + 1002 - nom;
                                    }
                                }

                                if (chf + 9 <= 99)
                                {
                                    
                                    if (CasePhysiqueJoueur[chf + 9] == 3)
                                    {

                                        if (nav2[0] == 0)
                                        {
                                            nav2[0] = chf + 1000 - nom;
                                            nav2[1] = chf + 1010 - nom;
                                            nav2[2] = chf + 1020 - nom;
                                            Sens = 8;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                if (Couleur == 4)
                {
                    t.tag = "DS";
                    ColorBoat.color = Color.red;
                    if (CasePhysiqueJoueur[chf] == 4)
                    {

                        if (nav4[0] == 0)
                        {
                            nav4[0] = chf + 1000 - nom;
                            nav4[1] = chf + 1001 - nom;
                            nav4[2] = chf + 1002 - nom;
                            nav4[3] = chf + 1003 - nom;
                        }
                    }
                    
                    if (chf + 9 <= 99)
                    {
                        
                        if (CasePhysiqueJoueur[chf + 9] == 4)
                        {

                            if (nav4[0] == 0)
                            {
                                nav4[0] = chf + 1000 - nom;
                                nav4[1] = chf + 1010 - nom;
                                nav4[2] = chf + 1020 - nom;
                                nav4[3] = chf + 1030 - nom;
                            }
                        }
                    }
                }
                if (Couleur == 5)
                {
                    t.tag = "PA";
                    ColorBoat.color = Color.yellow;
                    if (CasePhysiqueJoueur[chf] == 5)
                    {

                        if(nav5[0] == 0)
                        {
                            nav5[0] = chf + 1000 - nom;
                            nav5[1] = chf + 1001 - nom;
                            nav5[2] = chf + 1002 - nom;
                            nav5[3] = chf + 1003 - nom;
                            nav5[4] = chf + 1004 - nom;
                        }
                    }
                    
                    if (chf + 9 <= 99)
                    {
                        if(CasePhysiqueJoueur[chf + 9] == 5)
                        {
                            
                            if(nav5[0] == 0)
                            {
                                nav5[0] = chf + 1000 - nom;
                                nav5[1] = chf + 1010 - nom;
                                nav5[2] = chf + 1020 - nom;
                                nav5[3] = chf + 1030 - nom;
                                nav5[4] = chf + 1040 - nom;
                            }
                        }
                    }
                }
                // The second board is painted white so its ships are not shown, while the tags
                // still carry the ship type.
                if (Plateau2 == true)
                {
                    ColorBoat.color = Color.white;
                }
            }
        }
    }

    /// <summary>
    /// Remet le plateau du joueur et liste les cases occupées par ses navires
    /// </summary>
    void Remetenplace()
    {
        // Restores the first layout saved by PrepPlateau2.
        CasePhysiqueJoueur = CasePhysiqueTemporaire;
        // rnd counts through the names 1001..1100 in layout order.
        rnd = 1000;
        foreach (int e in CasePhysiqueJoueur)
        {
            rnd = rnd +1;
            if (e != 0 )
            {
                caseatrouver.Add(rnd);
            }
        }
    }

    /// <summary>
    /// Préparatif à la creation du second plateau
    /// </summary>
    void PrepPlateau2()
    {
        Plateau2 = true;
        chf = 0;
        // nom 1000 makes the second board's names 1..100.
        nom = 1000;//on hardcode le chiffre car c'est plus pratique a utiliser par la suite
        
        // navp1..navp5 take the filled board-1 arrays, and nav1..nav5 then get new arrays, so the
        // navp arrays keep their values. Clearing the nav arrays in place would empty the navp
        // arrays too.
        navp1 = nav1;
        navp2 = nav2;
        navp3 = nav3;
        navp4 = nav4;
        navp5 = nav5;
        CasePhysiqueTemporaire = CasePhysiqueJoueur;
        // CreePlateauJoueur always reads CasePhysiqueJoueur, so the second layout is swapped in
        // here.
        CasePhysiqueJoueur = CasePhysiqueOrdi;
        
        nav1 = new int[2];//On nettoie Navire pour le second plateau
        nav2 = new int[3];
        nav3 = new int[3];
        nav4 = new int[4];
        nav5 = new int[5];
    }

    /// <summary>
    /// Création des zones ou seront placés les navires
    /// </summary>
    void Plateaux()
    {
        // ContCase is not cleared between the two passes, so the second board's ships also avoid
        // cells used on the first.
        for (int keur = 1; keur <= 2; keur++)///il y aura 2 grilles
        {
            DoubleNav3Cases = false;
            // Lengths are 2, 3, 3, 4, 5. A failed placement decrements nbCase so the loop's ++
            // retries the same length. The first 3 is repeated once through DoubleNav3Cases.
            for (int nbCase = 2; nbCase <= 5; nbCase++)//batteau n° 1 a 5
            {
                rx = Random.Range(0, 10);
                ry = Random.Range(0, 10);
                Sens = Random.Range(0, 2);//Sens vertical ou horisontal du navire
                libre = true;

                // Rejects a start where rx + nbCase reaches 10. For example, length 4 needs rx ≤
                // 5, so the last cell is at most column 8.
                if (Sens == 0 && rx + nbCase >= 10)
                {
                    nbCase = nbCase - 1;
                } //Sens 0 pour horizontal
                else if (Sens == 1 && ry + nbCase >= 10)
                {
                    nbCase = nbCase - 1;
                }//Sens 1 pour vertical
                else
                {
                    for (int bx = 0; bx <= nbCase - 1; bx++)//La case ou on veut aller est elle libre ?
                    {
                        if (Sens == 0)
                        {
                            // Layer 0 holds horizontal ships and layer 1 vertical ones, and both
                            // are checked.
                            if (ContCase [rx + bx, ry, 0] != 0 || ContCase [rx + bx, ry, 1] != 0)//On verfi si il y a un batteau autour = false
                            {
                                libre = false;
                                nbCase = nbCase - 1;
                                // Jumps to the end of the loop body, and with nbCase already
                                // decremented the same length is tried again.
                                goto reroll;
                            }
                        }
                        
                        if (Sens == 1)
                        {
                            if (ContCase [rx, ry + bx, 0] != 0 || ContCase [rx, ry + bx, 1] != 0)//On verfi si il y a un batteau autour = false
                            {
                                libre = false;
                                nbCase = nbCase - 1;
                                goto reroll;
                            }
                        }
                    }
                    
                    if (libre == true)//Remplir le tableau avec les caractéristique du navire sens,couleur(taille),rx et ry
                    {
                        for (int BX = 0; BX <= nbCase - 1; BX++)
                        {
                            if (Sens == 0)
                            {
                                ContCase [rx + BX, ry, Sens] = nbCase;

                                if (keur == 1)
                                {
                                    // The flat index is ry * 10 + rx + BX. For example, rx 3, ry 2
                                    // and BX 1 give 24.
                                    CasePhysiqueJoueur [rx + BX + (ry + 1) * 10 - 10] = nbCase;
                                }
                                if (keur == 2)
                                {
                                    CasePhysiqueOrdi [rx + BX + (ry + 1) * 10 - 10] = nbCase;
                                }
                            }
                            
                            if (Sens == 1)
                            {
                                ContCase [rx, ry + BX, Sens] = nbCase;

                                if (keur == 1)
                                {
                                    CasePhysiqueJoueur [rx + (ry + 1 + BX) * 10 - 10] = nbCase;
                                }
                                if (keur == 2)
                                {
                                    CasePhysiqueOrdi [rx + (ry + 1 + BX) * 10 - 10] = nbCase;
                                }
                            }
                        }
                    }

                    // Runs only for the first length-3 ship of each board, so a second length-3
                    // ship follows.
                    if (DoubleNav3Cases == false)
                    {
                        if (nbCase == 3)
                        {
                            nbCase = nbCase - 1;//Sous marins
                            DoubleNav3Cases = true;
                        }
                    }
                }

                reroll:;
            }
        }
    }

    /// <summary>
    /// On creer les tableaux indispensables au fonction,ils seront Init a vide
    /// </summary>
    void InitTableau()
    {


        // Array lengths match the ship lengths, and each slot stays 0 until CreePlateauJoueur
        // fills it.
        nav1 = new int[2];
        nav2 = new int[3];
        nav3 = new int[3];
        nav4 = new int[4];
        nav5 = new int[5];

        navp1 = new int[2];
        navp2 = new int[3];
        navp3 = new int[3];
        navp4 = new int[4];
        navp5 = new int[5];

        GrilleJoueur = new int[10, 10,2];
        GrilleOrdinateur = new int[10, 10,2];
        ContCase = new int[10, 10,2];

        // Ten-by-ten boards flattened to 100 cells, where 0 means empty and any other value is the
        // ship length.
        CasePhysiqueJoueur = new int[100];
        CasePhysiqueOrdi = new int[100];
        CasePhysiqueTemporaire = new int[100];
        hazard = true;
    }
}
