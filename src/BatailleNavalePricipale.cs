/*
 * Sets up and runs a Battleship game in Unity. Start places two fleets of five ships each (lengths
 * 2, 3, 3, 4 and 5), then builds two boards of named cell objects, saving each ship's cell names
 * in nav1..nav5. The first fleet is shown in colour on cells named 1001 to 1100, and its ships end
 * up in navp1..navp5 for the computer to fire at. The second fleet is hidden in white on cells
 * named 1 to 100 and stays in nav1..nav5, where each frame checks the player's shots against it.
 * While OrdinateurJoue is set, Update moves the computer's turn through the states held in
 * sequence: 0, then 11, 12 and 13, with -1 meaning a step is running.
 */
using System.Collections.Generic;
using UnityEngine;

public class BatailleNavalePricipale : MonoBehaviour
{
    public bool pause = true;

    //Création des matrices

    public static int[,,] ContCase;
    public static int[,,] GrilleJoueur;
    public static int[,,] GrilleOrdinateur;
    /// <summary>
    /// Cell names of the fleet the current board was built from. After Start these are the hidden
    /// fleet's ships, with names from 1 to 100.
    /// </summary>
    public int[] nav1;
    public int[] nav2;
    public int[] nav3;
    public int[] nav4;
    public int[] nav5;
    /// <summary>
    /// Cell names of the shown fleet's ships (1001 to 1100), which PrepPlateau2 copies over from
    /// nav1..nav5.
    /// </summary>
    public int[] navp1;
    public int[] navp2;
    public int[] navp3;
    public int[] navp4;
    public int[] navp5;
    /// <summary>
    /// 100 cells, index x + 10 * y in Plateaux coordinates, each holding the length of the ship on
    /// it or 0. PrepPlateau2 and Remetenplace swap which fleet this array holds.
    /// </summary>
    public int[] CasePhysiqueJoueur;
    public int[] CasePhysiqueOrdi;
    /// <summary>
    /// Keeps the shown fleet's cells while CasePhysiqueJoueur points at the hidden fleet during the
    /// second board build.
    /// </summary>
    public int[] CasePhysiqueTemporaire;
    /// <summary>
    /// Names (1001 onward) of shown-board cells that hold a ship, filled by Remetenplace.
    /// </summary>
    public List<int> caseatrouver;

    //Variables diverses

    public int rx;
    public int ry;
    public int Sens;
    /// <summary>
    /// Serves as the running cell counter in CreePlateauJoueur, and afterwards as the cell name the
    /// computer is aiming at.
    /// </summary>
    public int chf;
    public int chf1;
    public int Couleur;
    /// <summary>
    /// Offset taken away when naming cells: 0 gives names 1001 to 1100, and 1000 gives names 1 to
    /// 100.
    /// </summary>
    public int nom;
    /// <summary>
    /// Lets the length-3 pass run twice in Plateaux, so each fleet gets two three-cell ships.
    /// </summary>
    public bool DoubleNav3Cases;
    public bool libre;
    /// <summary>
    /// True while the second board is built: it picks the Contacteur prefab and paints every cell
    /// white.
    /// </summary>
    public bool Plateau2;
    public GameObject vide;
    public GameObject t;
    public GameObject Contacteur;
    public Material ColorBoat;

    //Variables d'avancement du jeu

    public static int sequence;
    /// <summary>
    /// Set when the computer hits shown ship N, and cleared by sequence10 once that ship has taken
    /// as many hits as it has cells.
    /// </summary>
    public bool navire1;
    public bool navire2;
    public bool navire3;
    public bool navire4;
    public bool navire5;
    /// <summary>
    /// Player hits on hidden ship N. It is set to 10 once sunk, so the sunk sound plays only once
    /// and a total of 50 means all five are sunk.
    /// </summary>
    public int coulnav1;
    public int coulnav2;
    public int coulnav3;
    public int coulnav4;
    public int coulnav5;
    /// <summary>
    /// Counts the player's misses, one for each time surcase.rate is found set.
    /// </summary>
    public int coupratejoueur;
    /// <summary>
    /// Set to 1 by sequence13 when the shot cell matches any shown ship.
    /// </summary>
    public int vazy;
    public int bout1;
    public int bout2;
    /// <summary>
    /// Computer hits on shown ship N, compared with the ship's length in sequence10.
    /// </summary>
    public int coulnavp1;
    public int coulnavp2;
    public int coulnavp3;
    public int coulnavp4;
    public int coulnavp5;
    public int couprateordi;
    /// <summary>
    /// Goes up only on a computer miss.
    /// </summary>
    public int tour;

    //Variables aléatoires

    public int rnd;

    //Les sons du jeu

    public AudioSource micro;
    public AudioClip PloufJoueur;
    public AudioClip PloufOrdi;
    public AudioClip ToucheSound;
    public AudioClip CouleSound;

    //Variables IA

    public static bool OrdinateurJoue;
    public static bool IAgo;

    //Variables effet

    public GameObject croix;
    public GameObject TouchenavCase;
    public GameObject explo;
    public GameObject t2;
    public GameObject t3;

    //Variables liste
    public List<int> dejacoche;
    /// <summary>
    /// Computer hits on ships not yet flagged as sunk. Caseautourcase picks its next target next to
    /// one of these.
    /// </summary>
    public List<int> Atraiter;
    public List<int> Atrouver;

    //Variables 4eme séquence
    public bool hazard;

    //Variables régulations du jeu
    public float tempause;

    // Start is called before the first frame update
    void Start()
    {


        //On initialise le jeu
        InitTableau();
        // Both fleets must be placed before any board is built, because CreePlateauJoueur reads
        // the filled cell arrays.
        Plateaux();
        CreePlateauJoueur();
        // Moves the first fleet into navp and points CasePhysiqueJoueur at the second fleet, so
        // the same builder can make the hidden board.
        PrepPlateau2();
        CreePlateauJoueur();
        // Puts the first fleet's cells back in CasePhysiqueJoueur after the second build.
        Remetenplace();
        sequence = 0;
    }

    // Update is called once per frame
    void Update()
    {

        // The player's shot is checked every frame, whatever the computer's turn state.
        VerifTirJoueur();
        resultjoueur();

        //sequence du tour de l'ordi
        if (OrdinateurJoue==true && sequence==0)
        {
            // sequence10 sets sequence to 11, so a shot is chosen in this same frame.
            sequence10();
        }
        // With no ship flagged as hit, the shot is random. Otherwise it is aimed next to a known
        // hit.
        if(OrdinateurJoue == true && navire1==false && navire2==false && navire3==false && navire4==false && navire5==false && sequence == 11)
        {
            print("Condition pas navire");
            sequence11();
        }
        else if (OrdinateurJoue==true)
        {
            if(navire1==true|| navire2 == true|| navire3 == true || navire4 == true || navire5 == true)
            {
                if(sequence == 11)
                {
                    print("Condition Navire");
                    Caseautourcase();
                }
            }
           
        }
        // State 12 holds the turn for 1.5 seconds before the shot is resolved.
        if(sequence == 12)
        {
            appelpause(13);
        }
        if(sequence == 13)
        {
            print("Appel condition 13");
            sequence13();
        }
    }
    /// <summary>
    /// Picks an unshot neighbour of a known hit. If the pick fails it sets sequence back to 11 and
    /// retries next frame; if it succeeds it goes to 12.
    /// </summary>
    void Caseautourcase()
    {
        // -1 keeps Update from starting this step again while it runs.
        sequence = -1;
        // hazard is false for an aimed shot and true for a random one.
        hazard = false;
        print("Chf a traiter" + chf);
        rnd = Random.Range(0, 4);
        // Aims next to a hit drawn from Atraiter: -1 or +1 within its column, or -10 or +10 to the
        // neighbouring column. A hit with no neighbour left to fire at does not hold the search.
        chf = Atraiter[Random.Range(0, Atraiter.Count)];
        chf1 = chf;
        if (rnd == 0)
        {
            print("rnd0");
            chf = chf - 1;
        }
        if (rnd == 1)
        {
            chf = chf + 10;
            print("rnd1");
        }
        if (rnd == 2)
        {
            print("rnd2");
            chf = chf - 10;
        }
        if (rnd == 3)
        {
            print("rnd3");
            chf = chf + 1;
        }

        // A cell already fired at is never fired at again.
        foreach (var x in dejacoche)
        {
            if (chf == x)
            {
                print("jeretire");
                sequence = 11;
                return;
            }
        }
        print("Pas de double");

        // A step of ±1 that crosses a column edge wraps into the next column. For example, 1010 +
        // 1 = 1011 ends in 1, and 1011 - 1 = 1010 ends in 0, so both are rejected.
        if ((chf % 10 == 1 && rnd == 3) || (chf % 10 == 0 && rnd == 0))
        {
            print("1");
            sequence = 11;
            return;
        }

        // The name range also bounds the -10 and +10 steps.
        else if (chf >= 1101 || chf <= 1000)
        {

            print("2");
            sequence = 11;
            return;

        }

        else
        {
            // Recording the shot now keeps every later pick from choosing it.
            dejacoche.Add(chf);
            print(chf + " " + sequence);
            sequence = 12;
            return;
        }
    }

    /// <summary>
    /// Settles the shot at chf against the shown fleet: a hit updates the flags, counts and
    /// Atraiter, and a miss draws a cross.
    /// </summary>
    void sequence13()
    {

        sequence = -1;
        vazy = 0;
        print("Sequence13");
        // The arrays cannot overlap, so at most one ship matches a given cell.
        foreach (var i in navp1)
        {
            if (i == chf)
            {
                navire1 = true;
                vazy = 1;
                coulnavp1++;
                Atraiter.Add(chf);
            }

        }
        foreach (var i in navp2)
        {
            if (i == chf)
            {
                navire2 = true;
                vazy = 1;
                coulnavp2++;
                Atraiter.Add(chf);
            }
        }
        foreach (var i in navp3)
        {
            if (i == chf)
            {
                navire3 = true;
                vazy = 1;
                coulnavp3++;
                Atraiter.Add(chf);
            }
        }
        foreach (var i in navp4)
        {
            if (i == chf)
            {
                navire4 = true;
                vazy = 1;
                coulnavp4++;
                Atraiter.Add(chf);
            }
        }
        foreach (var i in navp5)
        {
            if (i == chf)
            {
                navire5 = true;
                vazy = 1;
                coulnavp5++;
                Atraiter.Add(chf);
            }
        }
        // Both outcomes end the computer's turn and put sequence back to 0.
        if (vazy == 1)
        {
            vazy = 0;
            NavireTrouveOrdi();
        }
        else
        {
            TiracoteOrdi();
        }
    }

    /// <summary>
    /// Runs once at the start of each computer turn. A raised flag is cleared once its ship's hit
    /// count reaches its length (2, 3, 3, 4, 5), and the last shot cell, the one that sank it,
    /// leaves Atraiter. List.Remove on an absent value leaves the list unchanged.
    /// </summary>
    void sequence10()
    {
        print("Je suis dans la sequence 10");
        if (coulnavp1 >= 2 && navire1)
        {
            Atraiter.Remove(chf);
            navire1 = false;
        }
        if (coulnavp2 >= 3 && navire2)
        {
            Atraiter.Remove(chf);
            navire2 = false;
        }
        if (coulnavp3 >= 3 && navire3)
        {
            Atraiter.Remove(chf);
            navire3 = false;
        }
        if (coulnavp4 >= 4 && navire4)
        {
            Atraiter.Remove(chf);
            navire4 = false;
        }
        if (coulnavp5 >= 5 && navire5)
        {
            Atraiter.Remove(chf);
            navire5 = false;
        }
        sequence = 11;
    }

    /// <summary>
    /// Random shot. Random.Range with an int upper bound leaves it out, so chf falls between 1001
    /// and 1099.
    /// </summary>
    void sequence11()
    {
        sequence = -1;
        hazard = true;
        chf = Random.Range(1001, 1100);

        // If the cell was already shot, sequence goes back to 11 and the draw repeats next frame.
        foreach (var x in dejacoche)
        {
            if (x == chf)
            {
                sequence = 11;
                return;
            }
        }

        dejacoche.Add(chf);
        sequence = 12;
        return;
    }

    /// <summary>
    /// Marks a computer miss: the named cell is replaced by a cross at the same place, and control
    /// goes back to the player.
    /// </summary>
    void TiracoteOrdi()
    {
        micro.PlayOneShot(PloufOrdi);
        print("chf dans tiracote"+chf);
        // Finding by name works because the shown board's cells are named chf + 1000 with nom at
        // 0.
        t = GameObject.Find(chf.ToString());
        t2 = Instantiate(croix, new Vector3(t.transform.position.x, t.transform.position.y, t.transform.position.z), Quaternion.identity);
        t2.transform.localScale = new Vector3(0.14f, 0.14f, 0.14f);
        Destroy(t);
        tour++;
        OrdinateurJoue = false;
        sequence = 0;
    }

    /// <summary>
    /// Marks a computer hit with a hit marker and an explosion, and removes the cell object.
    /// </summary>
    void NavireTrouveOrdi()
    {
        
        t = GameObject.Find(chf.ToString());
        micro.PlayOneShot(ToucheSound);
        t2 = Instantiate(TouchenavCase, new Vector3(t.transform.position.x, t.transform.position.y, t.transform.position.z), Quaternion.identity);
        t2.transform.localScale = new Vector3(0.14f, 0.14f, 0.14f);
        // Created as a child of the cell so it takes the cell's place, then unparented so
        // destroying the cell leaves it alive. It is removed after 5 seconds.
        t3 = Instantiate(explo, t.transform);
        t3.transform.parent = null;
        Destroy(t3, 5);
        DestroyImmediate(t);
        OrdinateurJoue = false;
        sequence = 0;
    }
    /// <summary>
    /// Counts frame time across calls and moves sequence to seq once 1.5 seconds have built up.
    /// Until then it leaves sequence unchanged, so it must be called every frame.
    /// </summary>
    void appelpause(int seq )
    {
        tempause += Time.deltaTime;
        if (tempause >= 1.5f)
        {
            pause = false;
            sequence = seq;
            tempause = 0;
            return;
        }
    }
    /// <summary>
    /// Plays miss and sunk sounds for the player's shots and reports a win once every hidden ship
    /// is sunk.
    /// </summary>
    void resultjoueur()
    {
        if (surcase.rate == true)
        {
            coupratejoueur++;
            micro.PlayOneShot(PloufJoueur);
            surcase.rate = false;

        }
        if (coulnav1 == 2)
        {
            print("Nav1 coulé");
            // 10 no longer equals any ship length, so this branch fires only once.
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

        if (coulnav1 + coulnav2 + coulnav3 + coulnav4 + coulnav5 == 50)
        {
            print("vous avez gagné");
        }
    }

    /// <summary>
    /// When surcase.choix matches a cell name in nav1..nav5, that ship gets one hit.
    /// </summary>
    void VerifTirJoueur()
    {
        foreach (var i in nav1)
        {
            if (i == surcase.choix)
            {
                print("tatouché le nav1");
                micro.PlayOneShot(ToucheSound);
                coulnav1 = coulnav1 + 1;
                // 456 is not the name of any cell (1 to 100 or 1001 to 1100), so the same shot is
                // not counted again next frame.
                surcase.choix = 456;
            }
        }
        foreach (var i in nav2)
        {
            if (i == surcase.choix)
            {
                print("tatouché le nav2");
                micro.PlayOneShot(ToucheSound);
                coulnav2 = coulnav2 + 1;
                surcase.choix = 456;
            }
        }
        foreach (var i in nav3)
        {
            if (i == surcase.choix)
            {
                print("tatouché le nav3");
                micro.PlayOneShot(ToucheSound);
                coulnav3 = coulnav3 + 1;
                surcase.choix = 456;
            }
        }
        foreach (var i in nav4)
        {
            if (i == surcase.choix)
            {
                print("tatouché le nav4");
                micro.PlayOneShot(ToucheSound);
                coulnav4 = coulnav4 + 1;
                surcase.choix = 456;
            }
        }
        foreach (var i in nav5)
        {
            if (i == surcase.choix)
            {
                print("tatouché le nav5");
                micro.PlayOneShot(ToucheSound);
                coulnav5 = coulnav5 + 1;
                surcase.choix = 456;
            }
        }
    }

    /// <summary>
    /// Restores the first fleet's cell array and lists the names of its ship cells.
    /// </summary>
    void Remetenplace()
    {
        CasePhysiqueJoueur = CasePhysiqueTemporaire;
        // rnd is used here as a name counter: index 0 gives 1001, and index 99 gives 1100.
        rnd = 1000;
        foreach (var i in CasePhysiqueJoueur)
        {
            rnd++;
            if (i != 0)
            {
                caseatrouver.Add(rnd);
            }
        }
    }

    /// <summary>
    /// Gets the builder ready for the second board.
    /// </summary>
    void PrepPlateau2()
    {
        Plateau2 = true;
        chf = 0;
        nom = 1000;
        // The arrays are copied by reference, so the fresh nav arrays below leave navp untouched.
        navp1 = nav1;
        navp2 = nav2;
        navp3 = nav3;
        navp4 = nav4;
        navp5 = nav5;
        CasePhysiqueTemporaire = CasePhysiqueJoueur;
        CasePhysiqueJoueur = CasePhysiqueOrdi;
        // Fresh zeroed arrays are needed because the builder fills a ship only while its first
        // slot is 0.
        nav1 = new int[2];
        nav2 = new int[3];
        nav3 = new int[3];
        nav4 = new int[4];
        nav5 = new int[5];
    }

    /// <summary>
    /// Creates 100 cell objects, column i by row z, names them, colours them by ship length, and
    /// records each ship's cell names in nav1..nav5.
    /// </summary>
    void CreePlateauJoueur()
    {

        for (int i = 0; i <= 9; i++)
        {
            for (int z = 0; z <= 9; z++)
            {

                // chf runs 1 to 100 only if it is 0 on entry. Index chf - 1 equals i * 10 + z, so
                // Plateaux's x is row z here and its y is column i.
                chf++;
                if (Plateau2==false)
                {
                    t = Instantiate(vide, new Vector3(i * 0.8f + 7.6f, 1.5f - z * 0.8f, 0), Quaternion.identity);
                }
                if (Plateau2 == true)
                {
                    t = Instantiate(Contacteur, new Vector3(i * 1.2f - 5f, 5- z * 1.2f, 0), Quaternion.identity);
                }
                t.tag = "Vide";
                // Cell names are never 0, so 0 in nav[0] can safely mean "not yet found". Because
                // the scan runs in rising chf, the first cell found is the ship's lowest name.
                t.name = (chf + 1000 - nom).ToString();
                // Example: rx 3, ry 4, horizontal, length 2 fills indices 43 and 44. Here chf 44
                // is column 4, row 3, named 1044.
                Couleur = CasePhysiqueJoueur[chf - 1];
                ColorBoat = t.GetComponent<SpriteRenderer>().material;
                if (Couleur == 2)
                {
                    t.tag = "PT";
                    ColorBoat.color = Color.green;
                    // Index chf is the next row in this column. In the example it holds 2, so nav1
                    // becomes {1044, 1045}.
                    if (CasePhysiqueJoueur[chf] == 2 && nav1[0] == 0)
                    {
                        nav1[0] = chf + 1000 - nom;
                        nav1[1] = chf + 1001 - nom;
                    }
                    // Index chf + 9 is the same row in the next column. A vertical version of the
                    // example fills 43 and 53, giving nav1 {1044, 1054}.
                    if (chf + 9 <= 99 && CasePhysiqueJoueur[chf + 9] == 2 && nav1[0] == 0)
                    {
                        nav1[0] = chf + 1000 - nom;
                        nav1[1] = chf + 1010 - nom;
                    }
                }
                if (Couleur == 3)
                {
                    ColorBoat.color = Color.blue;
                    t.tag = "SM";

                    // Both three-cell ships carry the value 3. nav3 is filled only from a cell not
                    // already in nav2, and only once nav2 is complete. This check runs before nav2
                    // is filled, so the cell that starts nav2 cannot also start nav3. The next cell
                    // counts as the same ship only if this one lies in layer 0 of ContCase (a +1
                    // ship), since the other three-cell ship may touch it there.
                    if (nav2[1] != chf + 1000 - nom && nav2[2] != chf + 1000 - nom && nav2[0] != chf + 1000 - nom && nav2[2] != 0 && nav3[0] == 0)
                    {

                        print(nav2[1] + " " + nav2[0] + " " + nav2[1] + " " + nav2[2] + " " + chf);

                        if (CasePhysiqueJoueur[chf] == 3 && ContCase[(chf - 1) % 10, (chf - 1) / 10, 0] != 0 && nav3[0] == 0)
                        {

                            nav3[0] = chf + 1000 - nom;
                            nav3[1] = chf + 1001 - nom;
                            nav3[2] = chf + 1002 - nom;
                        }
                        if (chf + 9 <= 99 && CasePhysiqueJoueur[chf + 9] == 3 && nav3[0] == 0)
                        {
                            nav3[0] = chf + 1000 - nom;
                            nav3[1] = chf + 1010 - nom;
                            nav3[2] = chf + 1020 - nom;
                        }
                    }
                    if (CasePhysiqueJoueur[chf] == 3 && ContCase[(chf - 1) % 10, (chf - 1) / 10, 0] != 0 && nav2[0] == 0)
                    {
                        nav2[0] = chf + 1000 - nom;
                        nav2[1] = chf + 1001 - nom;
                        nav2[2] = chf + 1002 - nom;
                    }
                    if (chf + 9 <= 99 && CasePhysiqueJoueur[chf + 9] == 3 && nav2[0] == 0)
                    {
                        nav2[0] = chf + 1000 - nom;
                        nav2[1] = chf + 1010 - nom;
                        nav2[2] = chf + 1020 - nom;
                        Sens = 8;


                    }
                }
                if (Couleur == 4)
                {
                    t.tag = "DS";
                    ColorBoat.color = Color.red;
                    // There is only one ship of length 4 or 5, so any next cell with the same
                    // value belongs to the same ship.
                    if (CasePhysiqueJoueur[chf] == 4 && nav4[0] == 0)
                    {
                        nav4[0] = chf + 1000 - nom;
                        nav4[1] = chf + 1001 - nom;
                        nav4[2] = chf + 1002 - nom;
                        nav4[3] = chf + 1003 - nom;
                    }
                    if (chf + 9 <= 99 && CasePhysiqueJoueur[chf + 9] == 4 && nav4[0] == 0)
                    {
                        nav4[0] = chf + 1000 - nom;
                        nav4[1] = chf + 1010 - nom;
                        nav4[2] = chf + 1020 - nom;
                        nav4[3] = chf + 1030 - nom;
                    }
                }
                if (Couleur == 5)
                {
                    t.tag = "PA";
                    ColorBoat.color = Color.yellow;
                    if (CasePhysiqueJoueur[chf] == 5 && nav5[0] == 0)
                    {
                        nav5[0] = chf + 1000 - nom;
                        nav5[1] = chf + 1001 - nom;
                        nav5[2] = chf + 1002 - nom;
                        nav5[3] = chf + 1003 - nom;
                        nav5[4] = chf + 1004 - nom;
                    }
                    if (chf + 9 <= 99 && CasePhysiqueJoueur[chf + 9] == 5 && nav5[0] == 0)
                    {
                        nav5[0] = chf + 1000 - nom;
                        nav5[1] = chf + 1010 - nom;
                        nav5[2] = chf + 1020 - nom;
                        nav5[3] = chf + 1030 - nom;
                        nav5[4] = chf + 1040 - nom;
                    }
                }
                // Applied last, so it overrides the ship colour and hides the second fleet.
                if(Plateau2 == true)
                {
                    ColorBoat.color = Color.white;
                }
                
            }
        }
    }

    /// <summary>
    /// Places ships of lengths 2, 3, 3, 4 and 5 at random, first for CasePhysiqueJoueur (a = 1) and
    /// then for CasePhysiqueOrdi (a = 2). ContCase is not cleared between the two passes, so the
    /// second fleet goes only on cells left empty by the first.
    /// </summary>
    void Plateaux()
    {
        for (int a = 1; a <= 2; a++)
        {
            DoubleNav3Cases = false;
            for (int i = 2; i <= 5; i++)
            {
                rx = Random.Range(0, 10);
                ry = Random.Range(0, 10);
                Sens = Random.Range(0, 2);

                libre = true;

                // Lowering i makes the for loop try the same length again with a new draw. Here a
                // placement is tried only if rx + i (or ry + i) is below 10.
                if (Sens == 0 && rx + i >= 10)
                {
                    i--;
                }
                else if (Sens == 1 && ry + i >= 10)
                {
                    i--;
                }

                else
                {
                    for (int z = 0; z <= i - 1; z++)
                    {

                        if (Sens == 0)
                        {
                            // A cell counts as taken if either direction layer of ContCase is
                            // non-zero.
                            if (ContCase[rx + z, ry, 0] != 0 || ContCase[rx + z, ry, 1] != 0)
                            {
                                libre = false;
                                i--;
                                break;
                            }
                        }
                        if (Sens == 1)
                        {
                            if (ContCase[rx, ry + z, 0] != 0 || ContCase[rx, ry + z, 1] != 0)
                            {
                                libre = false;
                                i--;
                                break;

                            }
                        }

                    }
                    if (libre == true)
                    {


                        for (int z = 0; z <= i - 1; z++)
                        {
                            if (Sens == 0)
                            {
                                // Each cell is stored in the layer that matches the ship's
                                // direction, which CreePlateauJoueur later reads to tell the two
                                // three-cell ships apart.
                                ContCase[rx + z, ry, Sens] = i;
                                if (a == 1)
                                {

                                    // Works out to rx + z + ry * 10.
                                    CasePhysiqueJoueur[rx + z + (ry + 1) * 10 - 10] = i;
                                }
                                if (a == 2)
                                {
                                    CasePhysiqueOrdi[rx + z + (ry + 1) * 10 - 10] = i;
                                }

                            }
                            if (Sens == 1)
                            {
                                ContCase[rx, ry + z, Sens] = i;

                                if (a == 1)
                                {

                                    CasePhysiqueJoueur[rx + (ry + 1 + z) * 10 - 10] = i;
                                }
                                if (a == 2)
                                {

                                    CasePhysiqueOrdi[rx + (ry + 1 + z) * 10 - 10] = i;
                                }
                            }


                        }
                        // Going back once after the first length-3 ship places a second one before
                        // length 4.
                        if (DoubleNav3Cases == false && i == 3)
                        {
                            i--;

                            DoubleNav3Cases = true;
                        }
                    }

                }
            }
        }
    }

    /// <summary>
    /// Allocates every array Start needs. They all begin at zero, which the placement and naming
    /// checks depend on.
    /// </summary>
    void InitTableau()
    {
        //Initialisation de toutes les matrices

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
        GrilleJoueur = new int[10, 10, 2];
        GrilleOrdinateur = new int[10, 10, 2];
        ContCase = new int[10, 10, 2];
        CasePhysiqueJoueur = new int[100];
        CasePhysiqueOrdi = new int[100];
        CasePhysiqueTemporaire = new int[100];

    }
}
