/*
 * Runs a two-board Battleship game in Unity. Start places a five-ship fleet for each side in grid
 * arrays and draws both boards as named scene objects, and FixedUpdate then handles the player's
 * shot feedback and the computer's firing. Player-board cells are named 101 to 200 and tagged with
 * a ship code, while computer-board cells are named with the ship code or "0", so GameObject.Find
 * on these names is how every lookup reads a board. The computer fires through a state machine:
 * sequence selects the step handled this frame, and choixseq is the step AppelPause switches to
 * after a 1.2 s wait. Step 0 picks a random or queued cell, step 2 tries a neighbour of a hit,
 * step 13 tests for a sunk ship and step 3 follows a line, while a miss clears the static
 * OrdinateurJoue to end the computer's turn.
 */
using UnityEngine;
using UnityEngine.UI;

public class DeglingosBoat : MonoBehaviour
{
    /// <summary>
    /// Player fleet as [column, row, orientation]: layer 0 holds the length of a horizontal ship
    /// over the cell and layer 1 that of a vertical one, with 0 where the cell is empty.
    /// </summary>
    public int[,,] GrilleJoueur;
    public int[,,] GrilleOrdinateur;
    public int[,,] GrilleTemporairePhysique;
    /// <summary>
    /// Working grid that Plateaux fills for one side before storing it; it is reallocated for each
    /// side so the two fleets never share an array.
    /// </summary>
    public int[,,] ContCase;
    /// <summary>
    /// Count of computer ships still on the board as last counted by ResultJoueur; starting at 5
    /// keeps the first count from reading as a sinking.
    /// </summary>
    public int ca = 5;
    /// <summary>
    /// Ship code per cell, "1" to "5", or null for water; DessineGrille copies it into cell tags on
    /// the player board and into cell names on the computer board.
    /// </summary>
    public string[,] GrNomJoueur;
    public string[,] GrNomOrdi;
    public string[,] GrNomTemporaire;

    public string indic;
    public string info;
    Material ColorBoat;
    /// <summary>
    /// Running cell counter that DessineGrille turns into player-cell names 101 to 200.
    /// </summary>
    public int chf;
    public int bouclage;

    /// <summary>
    /// True while the computer is shooting; FixedUpdate runs the firing steps only then, and
    /// DansLeau clears it on a miss.
    /// </summary>
    static public bool OrdinateurJoue;
    /// <summary>
    /// While true, a computer turn starts at step 0; the first finished pause in AppelPause clears
    /// it.
    /// </summary>
    static public bool PremierTir = true;
    public static bool jeugo;
    public static bool anepluspete;
    /// <summary>
    /// Computer step handled this frame: 0, 2, 3 and 13 have handlers, and any other value (1, 124,
    /// 200, 5212, 1000, the starting -8) just waits for AppelPause.
    /// </summary>
    public int sequence;
    /// <summary>
    /// Step that sequence becomes when the current pause ends.
    /// </summary>
    public int choixseq;

    /// <summary>
    /// False until DessineGrille has drawn the player board; after that, a call draws the computer
    /// board instead.
    /// </summary>
    public bool Plateau2;
    public GameObject gagne;
    public GameObject reste;
    public GameObject boutonplay;
    public GameObject Indicateur;

    public AudioClip ploufordi;
    public AudioClip blam;
    public AudioClip toutpeter;
    public AudioClip ploufjoueur;
    public AudioClip boomj;
    public AudioSource source;

    public GameObject t;
    public GameObject Contacteur;
    public GameObject Vide;
    public GameObject perdu;
    public GameObject affichage;
    public GameObject winner;
    public GameObject textwin;

    /// <summary>
    /// One flag per computer ship, set while a cell named with its code exists; ResultJoueur sums
    /// and zeroes them every step, and NEwNB keeps the previous total.
    /// </summary>
    public int cas1, cas2, cas3, cas4, cas5, NEwNB;
    /// <summary>
    /// Cell numbers of other ships hit while tracing one ship; AttributionValeurCase takes these
    /// first, oldest first, before shooting at random.
    /// </summary>
    public System.Collections.Generic.List<int> CaseATraiter;
    public int ValeurCaseActuelle;
    public int ValeurCaseDeBase;
    /// <summary>
    /// Every cell number the computer has shot, hit or miss; random picks skip these.
    /// </summary>
    public System.Collections.Generic.List<int> ValeurDejaSortie;
    /// <summary>
    /// Hit cells of the ship being traced, all destroyed together when it sinks.
    /// </summary>
    public System.Collections.Generic.List<GameObject> NavireEnCours;
    /// <summary>
    /// SensActuel is the search direction 1 to 4 (column -10, row +1, column +10, row -1); coups
    /// counts hits on the traced ship, NavireCoule the player's ships sunk and NBcoupOrdi the
    /// computer's shots.
    /// </summary>
    public int SensActuel, Direction, BateauEnCours, compteurDeDejat, coups, NavireCoule, NBcoupOrdi;
    public float Temps;
    /// <summary>
    /// Tag of CaseDeBase, that is, the code of the ship being traced; the firing steps compare it
    /// with "Untagged" to tell water.
    /// </summary>
    public string ReferenceTag;
    public GameObject CaseActuelle;
    /// <summary>
    /// First hit on the traced ship; ValeurCaseDeBase is its number, and neighbour probes and
    /// reversed lines start from it.
    /// </summary>
    public GameObject CaseDeBase;
    public GameObject croix;
    public GameObject CaseVide;
    public GameObject CaseExplosion;
    public GameObject boum;
    public GameObject verifletir;
    public GameObject MessTouch;
    public GameObject MessCoule;
    public GameObject infoordigagne;
    public GameObject boutonquit;
    public GameObject BoutonRejoue;

    /// <summary>
    /// Resets the static flags, which keep their values between scene loads, then builds and draws
    /// both fleets. The two DessineGrille calls must stay in this order: the first draws the player
    /// board and sets Plateau2, and the second draws the computer board.
    /// </summary>
    void Start()
    {
        OrdinateurJoue = false;
        PremierTir = true;
        jeugo = false;
        anepluspete = false;
        Plateau2 = false;
        NBcoupOrdi = 0;
        // The values -8 and -1 match no handler, so the computer does nothing until a turn begins
        // with PremierTir set.
        sequence = -8;
        // 486 is the value Verifietirjoueur treats as no pending player shot.
        surcase.choix = 486;
        surcase.nbcoupsjoueur = 0;
        Initialisation();
        Plateaux();

        DessineGrille();

        DessineGrille();
        choixseq = -1;
        ca = 5;
    }

    // ----------------------------------------------------------------------
    //  MOTEUR DE JEU
    // ----------------------------------------------------------------------
    void AppelPause(int seq, float lt)
    {
        // Counts only frames on which the computer plays. With lt at 1.2 and a 0.02 s fixed step,
        // the switch comes at about the 60th call. Hiding the hit and sunk messages here makes
        // each message last one pause.
        Temps = Temps + Time.deltaTime;
        if (Temps >= lt)
        {
            sequence = seq;
            Temps = 0;
            PremierTir = false;
            MessTouch.SetActive(false);
            MessCoule.SetActive(false);
        }
    }

    /// <summary>
    /// Each fixed step first handles the player's last shot and recounts the computer's fleet. On
    /// the computer's turn it then runs the step handlers in the order 0, 2, 13, 3, so when step 2
    /// sets 13 the sinking test runs in the same frame, while step 3 setting 13 waits for a later
    /// frame.
    /// </summary>
    void FixedUpdate()
    {
        Verifietirjoueur();
        ResultJoueur();

        // Makes the computer's first turn begin with a fresh pick once the pause ends.
        if (PremierTir && OrdinateurJoue)
        {
            choixseq = 0;
        }

        if (OrdinateurJoue)
        {
            Indicateur.GetComponent<SpriteRenderer>().material.color = Color.red;
            Indicateur.GetComponentInChildren<TextMesh>().text = "I play\nc'est mon tour";

            // Step 0: pick a cell. A miss hands the turn back and the next turn picks again, while
            // a hit records the first cell of a ship and moves on to probing its neighbours.
            if (sequence == 0)
            {
                // Setting 1 first makes the handler run only once; AttributionValeurCase may
                // overwrite it with another idle value.
                sequence = 1;
                AttributionValeurCase();

                if (ReferenceTag == "Untagged")
                {
                    DansLeau();
                    choixseq = 0;
                    OrdinateurJoue = false;
                }
                else if (ReferenceTag != "Untagged")
                {
                    ToucheUnNavire();
                    coups = coups + 1;
                    NavireEnCours.Add(CaseActuelle);
                    choixseq = 2;
                }
            }
            // Step 2: try a random neighbour of CaseDeBase. A miss ends the turn but leaves
            // choixseq at 2, so the next turn probes another neighbour of the same hit. A hit on a
            // different ship is queued for later and the probing goes on.
            if (sequence == 2)
            {
                sequence = 1;
                DonneUnSens();

                if (CaseActuelle.tag == "Untagged")
                {
                    DansLeau();
                    choixseq = 2;
                }
                else if (CaseActuelle.tag != "Untagged")
                {
                    ToucheUnNavire();
                    if (CaseActuelle.tag == ReferenceTag)
                    {
                        NavireEnCours.Add(CaseActuelle);
                        coups = coups + 1;
                        // A second hit on the traced ship fixes the direction, and the step 13
                        // handler below runs in this same frame.
                        sequence = 13;
                    }
                    else if (CaseActuelle.tag != ReferenceTag)
                    {
                        CaseATraiter.Add(ValeurCaseActuelle);
                        choixseq = 2;
                    }
                }
            }
            // Step 13: decide whether the traced ship is sunk. Codes 3, 4 and 5 equal the ship
            // length, code 1 is the 2-cell ship and code 2 the first 3-cell ship. For example,
            // code 4 after hits at 134, 144 and 154 has coups at 3 and goes on to step 3, and a
            // fourth hit brings coups to 4 and sinks it.
            if (sequence == 13)
            {
                sequence = 1;

                // Code 1 is reached here only after its second hit, so it sinks without a count
                // check.
                if (ReferenceTag == "1")
                {
                    NavireCoule = NavireCoule + 1;
                    source.PlayOneShot(toutpeter);
                    MessCoule.SetActive(true);
                    MessTouch.SetActive(false);
                    DestroyImmediate(CaseActuelle);
                    DestroyImmediate(CaseDeBase);
                    ValeurCaseActuelle = 0;
                    coups = 0;
                    NavireEnCours = new System.Collections.Generic.List<GameObject>();
                    choixseq = 0;
                }
                else if (ReferenceTag == "2" && coups == 3)
                {
                    foreach (GameObject nvr in NavireEnCours)
                    {
                        DestroyImmediate(nvr);
                    }
                    source.PlayOneShot(toutpeter);
                    MessCoule.SetActive(true);
                    MessTouch.SetActive(false);
                    NavireCoule = NavireCoule + 1;
                    ValeurCaseActuelle = 0;
                    coups = 0;
                    NavireEnCours = new System.Collections.Generic.List<GameObject>();
                    choixseq = 0;
                }
                else if (int.Parse(ReferenceTag) == coups && ReferenceTag != "2")
                {
                    foreach (GameObject nvr in NavireEnCours)
                    {
                        DestroyImmediate(nvr);
                    }
                    source.PlayOneShot(toutpeter);
                    MessCoule.SetActive(true);
                    MessTouch.SetActive(false);
                    NavireCoule = NavireCoule + 1;
                    ValeurCaseActuelle = 0;
                    coups = 0;
                    NavireEnCours = new System.Collections.Generic.List<GameObject>();
                    choixseq = 0;
                }
                else
                {
                    // Not sunk yet, so keep following the line.
                    choixseq = 3;
                }
            }
            // Step 3: move one more cell along SensActuel from the last hit. A miss or a cell of
            // another ship ends the line on that side, so the direction is flipped back to
            // CaseDeBase and step 13 rechecks on the computer's next frame. A further hit returns
            // to step 13 to test the new count.
            if (sequence == 3)
            {
                sequence = 1;
                ContinueSens();

                if (CaseActuelle.tag == "Untagged")
                {
                    DansLeau();
                    InverseSens();
                    sequence = 13;
                }
                else if (CaseActuelle.tag != ReferenceTag)
                {
                    ToucheUnNavire();
                    CaseATraiter.Add(ValeurCaseActuelle);
                    InverseSens();
                    sequence = 13;
                }
                else if (CaseActuelle.tag == ReferenceTag)
                {
                    ToucheUnNavire();
                    coups = coups + 1;
                    NavireEnCours.Add(CaseActuelle);
                    sequence = 13;
                }
                else
                {
                    choixseq = 100;
                }
            }
            // Five sinkings is the whole player fleet; 1000 matches no handler, so the computer
            // stays idle from then on.
            if (NavireCoule == 5)
            {
                sequence = 1000;
                choixseq = 1000;
                print("Gagne");
                reste.GetComponent<TextMesh>().text = "J'ai coulé votre flotte en " + NBcoupOrdi.ToString() + " coups.";
                perdu.SetActive(true);
                affichage.SetActive(true);
                boutonplay.SetActive(false);
                boutonquit.SetActive(true);
                BoutonRejoue.SetActive(true);
                infoordigagne.SetActive(true);
                infoordigagne.GetComponent<Text>().text = "J'ai coulé votre flotte en " + NBcoupOrdi.ToString() + " coups.\nI destroyed your fleet in " + NBcoupOrdi.ToString() + " shots";
            }
            // Runs on every computer frame, so choixseq takes effect 1.2 s of computer frames
            // after the last switch.
            AppelPause(choixseq, 1.2f);
        }

        if (!OrdinateurJoue)
        {
            Indicateur.GetComponent<SpriteRenderer>().material.color = Color.green;
            Indicateur.GetComponentInChildren<TextMesh>().text = "You play\nA vous de jouer";
        }
    }

    /// <summary>
    /// Chooses the next cell to shoot and makes it the new base. It takes a queued cell from
    /// CaseATraiter if there is one, or else a random number from 101 to 200 that is not in
    /// ValeurDejaSortie and whose cell object still exists. It then resets the direction state so
    /// the following steps start fresh from this cell.
    /// </summary>
    void AttributionValeurCase()
    {
        sequence = 124;
        // Caps the tries so a board with few free cells cannot hang the frame. bouclage counts the
        // tries of this call only.
        int maxBoucle = 200;
        bouclage = 0;

        while (true)
        {
            bouclage = bouclage + 1;
            if (bouclage >= maxBoucle)
            {
                bouclage = 0;
                sequence = 200;
                return;
            }

            if (CaseATraiter.Count > 0)
            {
                // Queued cells skip the already-shot test; they were hit while tracing another
                // ship and still carry their tag.
                ValeurCaseActuelle = CaseATraiter[0];
                print("J'attribue une case qui est stocke dans la liste a traiter soit la valeur:" + ValeurCaseActuelle);
                CaseATraiter.Remove(ValeurCaseActuelle);
            }
            else
            {
                // Random.Range on ints excludes its upper bound, so this gives 101 to 200, exactly
                // the player-cell names.
                ValeurCaseActuelle = Random.Range(1, 101) + 100;
                print("J'attribue au hazard la valeur:" + ValeurCaseActuelle + " a valeurCaseActuelle.");

                bool dejaSortie = false;
                foreach (int val in ValeurDejaSortie)
                {
                    // compteurDeDejat keeps growing across rejected draws and is zeroed only after
                    // an accepted one; when it reaches 98, sequence is set to 5212, an idle value.
                    compteurDeDejat = compteurDeDejat + 1;
                    if (compteurDeDejat == 98)
                    {
                        sequence = 5212;
                    }
                    if (val == ValeurCaseActuelle)
                    {
                        dejaSortie = true;
                        break;
                    }
                }
                if (dejaSortie)
                {
                    print("La case est deja sortie alors je refait");
                    continue;
                }
            }

            compteurDeDejat = 0;
            // DansLeau destroys missed cells and a sinking destroys hit cells, so a null here
            // means the cell is gone.
            GameObject trouvee = GameObject.Find(ValeurCaseActuelle.ToString());
            if (trouvee == null)
            {
                print("Case N'existe pas donc je retire une valeur");
                continue;
            }

            ValeurCaseDeBase = ValeurCaseActuelle;
            SensActuel = 0;
            Direction = 0;
            BateauEnCours = 0;

            CaseDeBase = trouvee;
            CaseActuelle = trouvee;
            ReferenceTag = CaseDeBase.tag;

            print("Je sort avec une valeur ");
            break;
        }
    }

    void DansLeau()
    {
        // Handles a miss on CaseActuelle: it leaves a white cross in its place, destroys the cell
        // so later lookups treat it as gone, counts the shot and ends the computer's turn.
        source.PlayOneShot(ploufordi);
        ValeurDejaSortie.Add(ValeurCaseActuelle);
        CaseVide = Instantiate(croix, CaseActuelle.transform);
        CaseVide.GetComponent<SpriteRenderer>().color = Color.white;
        // The cross is detached before the cell is destroyed, because a child would be destroyed
        // along with it.
        CaseVide.transform.parent = null;
        DestroyImmediate(CaseActuelle);
        NBcoupOrdi = NBcoupOrdi + 1;
        OrdinateurJoue = false;
    }

    void ToucheUnNavire()
    {
        // A cell hit before, queued or met again, is not a new shot.
        if (ValeurDejaSortie.Contains(ValeurCaseActuelle))
        {
            return;
        }
        MessTouch.SetActive(true);
        source.PlayOneShot(blam);
        // Hit cells stay in place and keep their tag until the ship sinks.
        ValeurDejaSortie.Add(ValeurCaseActuelle);
        CaseExplosion = Instantiate(boum, CaseActuelle.transform);
        // Moves the explosion one unit along -z from the cell.
        CaseExplosion.transform.position = new Vector3(CaseExplosion.transform.position.x, CaseExplosion.transform.position.y, CaseExplosion.transform.position.z - 1);
        // Detached so the explosion survives when the hit cells are destroyed on sinking.
        CaseExplosion.transform.parent = null;
        NBcoupOrdi = NBcoupOrdi + 1;
    }

    /// <summary>
    /// Picks a random neighbour of the base cell that is on the board and has not been shot, or that
    /// is a hit cell of the traced ship still afloat. Names follow chf order, so ±10 changes column
    /// and ±1 changes row. For example, 110 + 1 = 111 is the top of the next column, and the
    /// % 10 == 1 test rejects it.
    /// </summary>
    void DonneUnSens()
    {
        print("Je donne un sens a la recherche");
        while (true)
        {
            // Each try starts again from the base, so a rejected direction does not shift the next
            // one; the loop ends only on a usable cell.
            ValeurCaseActuelle = ValeurCaseDeBase;
            SensActuel = Random.Range(1, 5);

            if (SensActuel == 1)
            {
                ValeurCaseActuelle = ValeurCaseActuelle - 10;
                // C#'s % keeps the sign, so this is negative only when the step left the board
                // below 101.
                if ((ValeurCaseActuelle - 100) % 10 < 0)
                {
                    continue;
                }
            }
            if (SensActuel == 2)
            {
                ValeurCaseActuelle = ValeurCaseActuelle + 1;
                if (ValeurCaseActuelle % 10 == 1)
                {
                    continue;
                }
            }
            if (SensActuel == 3)
            {
                ValeurCaseActuelle = ValeurCaseActuelle + 10;
                // Moving +10 past the last column: 191 + 10 = 201.
                if (ValeurCaseActuelle > 200)
                {
                    continue;
                }
            }
            if (SensActuel == 4)
            {
                ValeurCaseActuelle = ValeurCaseActuelle - 1;
                // Moving up from a top cell: 111 - 1 = 110 is the bottom of the previous column.
                if (ValeurCaseActuelle % 10 == 0)
                {
                    continue;
                }
            }

            bool dejaSortie = false;
            foreach (int val in ValeurDejaSortie)
            {
                if (val == ValeurCaseActuelle)
                {
                    dejaSortie = true;
                    break;
                }
            }
            GameObject voisine = GameObject.Find(ValeurCaseActuelle.ToString());
            if (dejaSortie && (voisine == null || voisine.tag != ReferenceTag))
            {
                continue;
            }
            // Find returns null both for a destroyed missed cell and for numbers off the board
            // such as 100.
            if (voisine == null)
            {
                print("Case N'existe pas donc je retire une valeur");
                continue;
            }

            CaseActuelle = voisine;
            break;
        }
    }

    /// <summary>
    /// Moves ValeurCaseActuelle one cell along SensActuel. When the next cell is off the board or
    /// already gone, it goes back to the base, turns round and steps from the base the other way in
    /// the same call: directions 1 and 2 fall into the 3 and 4 blocks below, while 3 and 4 use
    /// continue to reach 1 and 2. For example, base 145 heading in direction 3 with 165 missed goes
    /// back to 145 and yields 135.
    /// </summary>
    void ContinueSens()
    {
        while (true)
        {
            if (SensActuel == 1)
            {
                ValeurCaseActuelle = ValeurCaseActuelle - 10;
                if ((ValeurCaseActuelle - 100) % 10 < 0 || ValeurCaseActuelle < 1 || GameObject.Find(ValeurCaseActuelle.ToString()) == null)
                {
                    ValeurCaseActuelle = ValeurCaseDeBase;
                    CaseActuelle = GameObject.Find(ValeurCaseActuelle.ToString());
                    SensActuel = 3;
                }
            }
            if (SensActuel == 2)
            {
                ValeurCaseActuelle = ValeurCaseActuelle + 1;
                if (ValeurCaseActuelle % 10 == 1 || GameObject.Find(ValeurCaseActuelle.ToString()) == null)
                {
                    ValeurCaseActuelle = ValeurCaseDeBase;
                    CaseActuelle = GameObject.Find(ValeurCaseActuelle.ToString());
                    SensActuel = 4;
                }
            }
            if (SensActuel == 3)
            {
                ValeurCaseActuelle = ValeurCaseActuelle + 10;
                if (ValeurCaseActuelle > 200 || GameObject.Find(ValeurCaseActuelle.ToString()) == null)
                {
                    ValeurCaseActuelle = ValeurCaseDeBase;
                    CaseActuelle = GameObject.Find(ValeurCaseActuelle.ToString());
                    SensActuel = 1;
                    continue;
                }
            }
            if (SensActuel == 4)
            {
                ValeurCaseActuelle = ValeurCaseActuelle - 1;
                if (ValeurCaseActuelle % 10 == 0 || GameObject.Find(ValeurCaseActuelle.ToString()) == null)
                {
                    ValeurCaseActuelle = ValeurCaseDeBase;
                    CaseActuelle = GameObject.Find(ValeurCaseActuelle.ToString());
                    SensActuel = 2;
                    continue;
                }
            }
            CaseActuelle = GameObject.Find(ValeurCaseActuelle.ToString());
            break;
        }
    }

    /// <summary>
    /// Turns the search to the opposite direction and puts the cursor back on the base, so the next
    /// ContinueSens steps from the first hit the other way.
    /// </summary>
    void InverseSens()
    {
        if (SensActuel == 1)
        {
            SensActuel = 3;
        }
        else if (SensActuel == 2)
        {
            SensActuel = 4;
        }
        else if (SensActuel == 3)
        {
            SensActuel = 1;
        }
        else if (SensActuel == 4)
        {
            SensActuel = 2;
        }
        ValeurCaseActuelle = ValeurCaseDeBase;
        CaseActuelle = GameObject.Find(ValeurCaseActuelle.ToString());
    }

    /// <summary>
    /// Counts the computer ships still present by looking for any cell named with each code, so a
    /// ship counts as present while any of its cells keeps that name. A drop since the last step
    /// plays the sinking sound, and a count of zero ends the game as a player win.
    /// </summary>
    void ResultJoueur()
    {
        NEwNB = ca;
        if (GameObject.Find("5"))
        {
            cas5 = 1;
        }
        if (GameObject.Find("4"))
        {
            cas4 = 1;
        }
        if (GameObject.Find("3"))
        {
            cas3 = 1;
        }
        if (GameObject.Find("2"))
        {
            cas2 = 1;
        }
        if (GameObject.Find("1"))
        {
            cas1 = 1;
        }

        ca = cas1 + cas2 + cas3 + cas4 + cas5;

        reste.GetComponent<TextMesh>().text = "Encore " + ca + " Navire(s) / There are " + ca + " ships";
        if (NEwNB != ca)
        {
            source.PlayOneShot(toutpeter);
        }
        if (ca == 0)
        {
            sequence = 1000;
            choixseq = 1000;
            reste.GetComponent<TextMesh>().text = "Bravo tu as gagné(e) en " + surcase.nbcoupsjoueur.ToString() + " coups.\nYou have destroyed my fleet in " + surcase.nbcoupsjoueur.ToString() + " shots";
            affichage.SetActive(true);
            winner.SetActive(true);
            perdu.SetActive(false);
            boutonquit.SetActive(true);
            BoutonRejoue.SetActive(true);
            boutonplay.SetActive(false);
            textwin.GetComponent<Text>().text = "Bravo tu as gagné(e) en " + surcase.nbcoupsjoueur.ToString() + " coups.\nYou have destroyed my fleet in " + surcase.nbcoupsjoueur.ToString() + " shots";
        }

        // This runs after Verifietirjoueur in every FixedUpdate, so the shot value is left at
        // 1002, which names none of the board cells drawn here.
        surcase.choix = 1002;
        cas1 = 0;
        cas2 = 0;
        cas3 = 0;
        cas4 = 0;
        cas5 = 0;
    }

    /// <summary>
    /// Plays feedback for the player's shot held in surcase.choix: a cell named "0" is water and
    /// gets a splash, any ship code gets the explosion sound, and choix goes back to 486. If no
    /// object has that name, choix is left unchanged.
    /// </summary>
    void Verifietirjoueur()
    {
        if (surcase.choix != 486)
        {
            GameObject cible = GameObject.Find(surcase.choix.ToString());
            if (cible == null)
            {
                return;
            }
            verifletir = cible;
        }
        // Reached only when a matching cell was found, so verifletir is that cell.
        if (surcase.choix != 486)
        {
            if (verifletir.name == "0")
            {
                source.PlayOneShot(ploufjoueur);
                surcase.choix = 486;
            }
            if (verifletir.name != "0")
            {
                source.PlayOneShot(blam);
                surcase.choix = 486;
            }
        }
    }

    // ----------------------------------------------------------------------
    //  PLACEMENT DES BATEAUX
    // ----------------------------------------------------------------------
    void Initialisation()
    {
        // Allocates empty 10 × 10 grids; Plateaux later replaces the fleet grids with its own
        // arrays.
        GrilleJoueur = new int[10, 10, 2];
        GrilleOrdinateur = new int[10, 10, 2];
        GrNomOrdi = new string[10, 10];
        GrNomJoueur = new string[10, 10];
        GrilleTemporairePhysique = new int[10, 10, 2];
        GrNomTemporaire = new string[10, 10];
        ContCase = new int[10, 10, 2];
    }

    /// <summary>
    /// Builds one fleet per pass, the player's when m is 1 and the computer's when m is 2. Within a
    /// pass, i runs over ship lengths 2 to 5, and each failed placement (off the board or
    /// overlapping) does i-- so the for loop retries the same length from a new random start. After
    /// the first length-3 ship, c3 and one more i-- add a second one, giving lengths 2, 3, 3, 4, 5
    /// coded "1" to "5".
    /// </summary>
    void Plateaux()
    {
        int izi, lila, vert;
        bool Place;
        bool c3;
        for (int m = 1; m <= 2; m++)
        {
            // New arrays on each pass, because the finished ones are stored by reference below and
            // must not be overwritten by the next fleet.
            GrNomTemporaire = new string[10, 10];
            ContCase = new int[10, 10, 2];
            c3 = false;
            for (int i = 2; i <= 5; i++)
            {
                izi = Random.Range(0, 10);
                lila = Random.Range(0, 10);
                vert = Random.Range(0, 2);
                Place = true;
                // Starts are kept so that izi + i stays at most 10 (or lila + i for vertical ships).
                if (vert == 0 && izi + i > 10)
                {
                    i--;
                }
                else if (vert == 1 && lila + i > 10)
                {
                    i--;
                }
                else
                {
                    for (int o3 = 0; o3 <= i - 1; o3++)
                    {
                        if (vert == 0)
                        {
                            // Both layers are checked, so a cell taken in either orientation
                            // blocks the ship, though ships may still lie side by side.
                            if (ContCase[izi + o3, lila, 0] != 0 || ContCase[izi + o3, lila, 1] != 0)
                            {
                                Place = false;
                                i--;
                                break;
                            }
                        }
                        if (vert == 1)
                        {
                            if (ContCase[izi, lila + o3, 0] != 0 || ContCase[izi, lila + o3, 1] != 0)
                            {
                                Place = false;
                                i--;
                                break;
                            }
                        }
                    }
                    if (Place)
                    {
                        for (int o4 = 0; o4 <= i - 1; o4++)
                        {
                            if (i == 2)
                            {
                                indic = "1";
                            }
                            if (i == 3 && !c3)
                            {
                                indic = "2";
                            }
                            if (i == 3 && c3)
                            {
                                indic = "3";
                            }
                            if (i == 4)
                            {
                                indic = "4";
                            }
                            if (i == 5)
                            {
                                indic = "5";
                            }
                            // vert is also the layer index: horizontal ships fill layer 0 along
                            // the column index and vertical ones fill layer 1 along the row index.
                            if (vert == 0)
                            {
                                ContCase[izi + o4, lila, vert] = i;
                                GrNomTemporaire[izi + o4, lila] = indic;
                            }
                            if (vert == 1)
                            {
                                ContCase[izi, lila + o4, vert] = i;
                                GrNomTemporaire[izi, lila + o4] = indic;
                            }
                        }
                        // Repeats length 3 once, and c3 switches that ship's code to "3".
                        if (!c3 && i == 3)
                        {
                            i--;
                            c3 = true;
                        }
                    }
                }
            }
            if (m == 1)
            {
                GrilleJoueur = ContCase;
                GrNomJoueur = GrNomTemporaire;
            }
            if (m == 2)
            {
                GrilleOrdinateur = ContCase;
                GrNomOrdi = GrNomTemporaire;
            }
        }
    }

    void DessineGrille()
    {
        // Creates one scene object per cell, with column izi placed along x and row lila drawn
        // downward.
        for (int izi = 0; izi <= 9; izi++)
        {
            for (int lila = 0; lila <= 9; lila++)
            {
                // chf runs from 1 to 100 over the player pass, so names go from 101 to 200 in
                // column order: izi 1 and lila 0 give chf 11 and the name 111.
                chf = chf + 1;
                // Player board: the tag carries the ship code for the computer's targeting, and
                // the color shows the player's own ships.
                if (!Plateau2)
                {
                    t = Instantiate(Vide, new Vector3(izi * 0.8f + 7.6f, 1.5f + -lila * 0.8f, 0f), Quaternion.identity);
                    t.name = "" + (chf + 100);
                    if (GrNomJoueur[izi, lila] != null)
                    {
                        t.tag = GrNomJoueur[izi, lila];
                        ColorBoat = t.GetComponent<SpriteRenderer>().material;
                        if (t.tag == "1")
                        {
                            ColorBoat.color = Color.cyan;
                        }
                        if (t.tag == "2")
                        {
                            ColorBoat.color = Color.blue;
                        }
                        if (t.tag == "3")
                        {
                            ColorBoat.color = Color.green;
                        }
                        if (t.tag == "4")
                        {
                            ColorBoat.color = Color.red;
                        }
                        if (t.tag == "5")
                        {
                            ColorBoat.color = Color.yellow;
                        }
                    }
                }
                // Computer board: the name carries the ship code, or "0" for water, which is what
                // Verifietirjoueur and ResultJoueur read.
                if (Plateau2)
                {
                    t = Instantiate(Contacteur, new Vector3(izi * 1.2f - 5f, 5f + -lila * 1.2f, 0f), Quaternion.identity);
                    t.name = "0";
                    if (GrNomOrdi[izi, lila] != null)
                    {
                        t.name = GrNomOrdi[izi, lila];
                    }
                }
            }
        }
        // Makes the next call draw the computer board, and zeroes chf, which the computer board
        // does not use.
        Plateau2 = true;
        chf = 0;
    }
}
