using System.Collections.Generic;
using UnityEngine;

//Voici la logique d'IA de l'ordinateur. C'est lui qui fait les calculs
public class BrirarelPlayDeglingos : MonoBehaviour
{
    public int ca = 5;
    public int[,,] GrilleJoueur;
    public int[,,] GrilleOrdinateur;
    public int[,,] GrilleTemporairePhysique;
    public int[,,] ContCase;
    public string[,] GrNomJoueur;
    public string[,] GrNomOrdi;
    public string[,] GrNomTemporaire;
    public string indic;
    public string info;
    public int chf, chf1;
    public int cas1, cas2, cas3, cas4, cas5;
    public int NbNavire = 5;
    public int test, touche;
    public bool Plateau2, Player, dejafait, premierbout, secondbout, bases;
    public GameObject t, t1, Vide, Contacteur, boum, croix, gagneur;
    Material ColorBoat;
    public GameObject NavireReste;
    public int sequence, sens, Sensdavant, bouclage;
    public static bool OrdinateurJoue;
    public static float temps;
    public List <GameObject> navireencours;
    public List <int> CaseATraiter;
    public List <int> ValeurDejaSortie;
    public int direction, ValeurCaseActuelle, ValeurCaseDeBase, BateauCoule;
    public GameObject CaseVide, CaseDebase, CaseExplosion, CaseActuelle;
    public int SensActuel, SensDeBase, SensContraire, Bateauencours;
    public GameObject Gagne, resteadeglinguer;
    public string Recherche;
    private void Start()
    {
        Initialisation();
        Plateaux();
        DessineGrille();
        DessineGrille();
        sequence = 0;
        Sensdavant = 10;
    }
    /// <summary>
    /// State machine on sequence. 0 chooses the next step, 3 waits, 2 plays one shot, -1 is busy,
    /// 100 is the win, and 200 stops after too many retries.
    /// </summary>
    void FixedUpdate()
    {
        gagneur.SetActive(false);
        ResultJoueur();
        // The wait only advances while OrdinateurJoue is true. After one second it moves to 2,
        // where joue runs.
        if (sequence == 3 && OrdinateurJoue == true)
            {
                AppelPause(2);//Temporisation entre les deux jeux
            }
        if(sequence == 200)
            {
                OrdinateurJoue = false;
                print("danger bouclage");
            }
        if (sequence == 0)
        {
            // Zero ships left means every player ship was sunk, so the state goes to the win
            // display.
            if (NbNavire == 0)
            {
                sequence = 100;
            }
            else
            {
                sequence = 3;
            }
            OrdinateurJoue = false;
            }
        if (OrdinateurJoue == true && sequence == 2)
            {
                joue(); //On vient appeler la logique du jeu si c'est a l'ordinateur de jouer
            }
        if (sequence == 100)
        {
            Gagne.SetActive(true);
            resteadeglinguer.SetActive(false);
            Gagne.SetActive(true);
            Gagne.GetComponent<TextMesh>().text = "J'ai Gagné.";
        }
    }
    /// <summary>
    /// Same direction rules as DonneUnSens, but it keeps a direction when the neighbour has the
    /// base ship's tag.
    /// </summary>
    void Sensrecherche()
    {
        
        print("Je donne un sens a la recherche");
        redo1:
        ValeurCaseActuelle = ValeurCaseDeBase;
        SensActuel = Random.Range(1, 5);//On tire au hazard
        if (SensActuel == 1)
        {
            sens = -10; //Si on part au nord on fait des cases de moins 
            // Same % 10 check as in DonneUnSens. A negative result means base - 10 falls below
            // 101.
            if ((ValeurCaseActuelle + sens - 100) % 10 < 0)
            {
                goto redo1;//Verification que valeurcaseActuelle-10 existe si pas on refait 
            }
 
        }
        if (SensActuel == 2)
        {
            sens = 1; //A l'est on augmente les case
            if ((ValeurCaseActuelle + sens) % 10 == 1)
            {
                goto redo1;//Verifcation de la case+1 afin de voir si la case si on ne va pas sur la bordure droite de la grille on refait
            }
        }
        if (SensActuel == 3)
        {
            sens = 10; //Au sud on  augmente de 10 par case. Genre 110 111 112 113...
            if (ValeurCaseActuelle + sens > 200)
            {
                goto redo1; //Si on depasse 200 on refait
            }
        }
        if (SensActuel == 4)
        {
            sens = -1; //preparation ouest. 110 109 108 107 Les valeurs correspondent  aux names des cases
            if ((ValeurCaseActuelle +sens) % 10 == 0)
            {
                goto redo1; //Etonnant mais c'est la verification 
            }
        }
        //Si le sens est definit  
        if (GameObject.Find((ValeurCaseActuelle +sens).ToString()) != null) //on verifie l'existance  de la case en l'instanciant dans name
        {
            CaseActuelle = GameObject.Find((ValeurCaseActuelle + sens).ToString());
            if(CaseActuelle.tag == CaseDebase.tag)
            {
                goto skip;//Si le sens recherche a comme tag la meme valeur alors on la garde
            }
        }
        foreach(var item in ValeurDejaSortie)
        {
            if (item == ValeurCaseActuelle + sens)
            {
                goto redo1;//Si on a deja teste cette valeur on prend en compte en la sortant
            }
        }
        if (GameObject.Find((ValeurCaseActuelle + sens).ToString()) == null)
        {
            print("Case N'existe pas donc je retire une valeur");
            goto redo1;//Si la case n'existe pas on recalcule un sens
        }
        skip:
        ;
    }
    void verifiecase()
    {

        if (bases == false)
        {
            Sensrecherche();//On recherche le sens dans le quel il faut aller après avoir touche un bateau en diagonale
            if (CaseActuelle.tag == "Untagged")
            {
                DansLeau();//On teste si la case est dans l'eau
            }
            if (CaseActuelle.tag == CaseDebase.tag)
            {
                ToucheUnNavire();//Si on touche un navire on  prends en compte
                ValeurCaseActuelle = ValeurCaseActuelle + sens;//Et on va dans le sens on trouve
            }
           else if (CaseActuelle.tag != "Untagged")// si on touche autre chose que debase
            {
                ContinueSens();//On ajoute à sa valeur une ou dix pour aller dans le sens qu'on a initie.
            }
        }
    }
    void joue()
    {
        // Set first so FixedUpdate cannot enter joue again before the shot is finished. Every
        // return puts it back to 0.
        sequence = -1;
        // ValeurCaseDeBase 0 means no ship is being followed, so a fresh cell is chosen.
        if(ValeurCaseDeBase == 0)
        {
            AttributionValeurCase();
            // The cap stops the computer: CaseActuelle is then the last cell shot, not a new one.
            if(sequence == 200)
            {
                return;
            }
            if(CaseActuelle.tag == "Untagged")
            {
                DansLeau(); //Si c'est dans l'eau on place une croix
                ValeurCaseDeBase = 0;
                sequence = 0;
                return;
            }
            // The first hit on a ship becomes the base cell. The base cell is never counted in
            // touche.
            if(Recherche != "Untagged"  && premierbout == false)
            {
                premierbout = true;
                print("J'en tiens un");
                ToucheUnNavire();//Si je touche un navire juste j'en garde la valeur
                sequence = 0;
                return;
            }
        }
        // One hit so far, so a random valid neighbour of the base cell is tried.
        if(premierbout == true && secondbout == false)
        {
            print("Je suis dans le premierbout a true et secondbouta false");
            DonneUnSens();//J'attribue une valeur case sensee
            if (ValeurCaseDeBase == 0)
            {
                sequence = 0;
                return;
            }
            print("La case suivante sera:" + ValeurCaseActuelle);

            if(CaseActuelle.tag == "Untagged")
            {
               DansLeau();//Point d'eau on place une croix et on quitte
                secondbout = false;
                sequence = 0;
                return;
            }
            else
            {
                print("touche le navire en:" + ValeurCaseActuelle);
                ToucheUnNavire();//On sait que les autres cas sont exclu on a touche une case
            }   
            // A hit on a different ship is queued in CaseATraiter. The search then returns to the
            // base cell, and AttributionValeurCase shoots the queued cell later.
            if(CaseDebase.tag != CaseActuelle.tag)
            {
                print("le navire n'est pas le meme");
                CaseATraiter.Add(ValeurCaseActuelle);//On a touche un navire qui n'est pas le m eme on le met en attente
                ValeurCaseActuelle = ValeurCaseDeBase;
                secondbout = false;
                sequence = 0;
                return;
            }
            if(CaseActuelle.tag == CaseDebase.tag)
            {
                touche = touche + 1;
                navireencours.Add(CaseActuelle);
                // Tag "1" is the two-cell ship. The base cell plus this neighbour sink it at once.
                if (CaseActuelle.tag == "1")
                {//On a touche le navire. Si c'etait le sous marin alors on reinitialise tout.
                    NbNavire = NbNavire - 1;
                    foreach (var item in navireencours)
                    {//On a detruit le navire complet
                        DestroyImmediate(item);
                    }
                    DestroyImmediate(CaseDebase);
                    navireencours = new List<GameObject>();//Reset de la liste
                    ValeurCaseDeBase = 0;//On reset la case debase
                    ValeurCaseActuelle = 0;
                    touche = 0;
                    premierbout = false;
                    secondbout = false;
                    CaseDebase = null;
                    CaseActuelle = null;
                    sequence = 0;//Retour a la boucle de bataille
                    return;
                }
                secondbout = true;
                ContinueSens();//On continue dans le meme sens car on a touche un navire
                sequence = 0;
                return;
            }
        }//On a teste le premierbout et le second bout et on a pu troue un navire en eau profonde. 
        if (premierbout == true && secondbout == true)
        {
            // A units digit of 0 after stepping by -1 means the last step left the run of ten. The
            // search restarts from the base cell's neighbour in the opposite direction.
            if (SensActuel == 4 && ValeurCaseActuelle % 10 == 0)
            {//Pour eviter de passer a -1. Comme on va tojours au -... Il faut qu'on inverse a partir d'un stade
                print("Aprespremierbout&2iemebout la case ndepassela grille -1");
                ValeurCaseActuelle = ValeurCaseDeBase;
                InverseSens();
                ContinueSens();//La case de base est deja comptee, on part de sa voisine
            }
            // A missing name means the cell was already shot and destroyed, or it is outside
            // 101..200. In both cases the search turns around.
            if (GameObject.Find(ValeurCaseActuelle.ToString()) == null)
            {
                print("La case n'existe pas donc j'inverse");
                ValeurCaseActuelle = ValeurCaseDeBase;
                InverseSens();
                ContinueSens();//La case de base est deja comptee, on part de sa voisine
            }
            CaseActuelle = GameObject.Find(ValeurCaseActuelle.ToString());//On recupere la case actuelle 
            print("je vais tester tag");
            if (CaseDebase.tag == CaseActuelle.tag)
            {//Si memes tags, on a touche le navire on doit le retrouver
                print("tag identique");
                ToucheUnNavire();//On l'enregistre
                navireencours.Add(CaseActuelle);//Memorisation des cases qui suivent
                touche = touche + 1;//incrementation du nombre de cases touchees. Pour verification si bateau detruit
            }else if (CaseDebase.tag != CaseActuelle.tag && CaseActuelle.tag == "Untagged")
            {//Si pas le meme tag alors on inverse le sens
                DansLeau();
                InverseSens();
                ContinueSens();
                sequence = 0;
                return;//Il faut retourner a la boucle
            }else if (CaseDebase.tag != CaseActuelle.tag)
            {//Un autre navire: on le met en attente et on inverse le sens
                ToucheUnNavire();
                CaseATraiter.Add(ValeurCaseActuelle);
                InverseSens();
                ContinueSens();
                sequence = 0;
                return;
            }
            print("Je verifie si complet avec touche a:"+ touche);
            // touche counts hits beyond the base cell, so a ship of length L sinks at touche = L -
            // 1. Tag "2" is length 3 and sinks at touche 2. Tags "3", "4" and "5" have lengths 3,
            // 4 and 5 and sink at touche 2, 3 and 4.
            if ((touche == int.Parse(CaseDebase.tag) && int.Parse(CaseDebase.tag) <= 2) || (touche + 1 == int.Parse(CaseDebase.tag) && int.Parse(CaseDebase.tag) >= 3))
            {
                print("navire detruit");
                NbNavire = NbNavire - 1;
                // Hit cells are kept until the ship sinks and are destroyed only then. Until then,
                // Find still returns them during the direction search.
                foreach (var item in navireencours)
                {//On a detruit un navire il faut tout remettre ou on en est
                    DestroyImmediate(item);
                }
                DestroyImmediate(CaseDebase);
                navireencours = new List<GameObject>();
                ValeurCaseDeBase = 0;
                ValeurCaseActuelle = 0;
                touche = 0;
                premierbout = false;
                secondbout = false;
                CaseDebase = null;
                CaseActuelle = null;
                sequence = 0;
                return;//Il faut retourner a la boucle
            }
            else
            {
                ContinueSens();//On test la valeur en continuant dans le sens choisi au hazard 
                sequence = 0;
                return;
            }
        }
    }
    /// <summary>
    /// Picks the next shot. Queued cells come first, otherwise a random cell is drawn.
    /// </summary>
    void AttributionValeurCase()
    {
        bouclage = 0;
        redo:
        bouclage = bouclage + 1;
        // bouclage counts the draws of this call. At 200 the state machine stops the computer's
        // play.
        if (bouclage >= 200)
        {
            bouclage = 0;
            sequence = 200;//On a eu un bouclage. Il faut ressortir
            return;
        }
        if(CaseATraiter.Count>0)
        {
            ValeurCaseActuelle = CaseATraiter[0];
            print("J'attribue une case qui est stocke dans la liste a traiter soit la valeur:"+ValeurCaseActuelle);
            CaseATraiter.Remove(ValeurCaseActuelle);
        }
        else
        {//On prends une case au hazard
            // The draw gives 101 to 200, every cell of the player's board.
            ValeurCaseActuelle = Random.Range(1, 101) ;
            ValeurCaseActuelle = ValeurCaseActuelle + 100;
            print("J'attribue au hazard la valeur:" + ValeurCaseActuelle + " a valeurCaseActuelle.");

            //Verification 
            foreach (int item in ValeurDejaSortie)
            {
                if (item == ValeurCaseActuelle)
                {
                    print("La case est deja sortie alors je refait");
                    goto redo;//Si case deja sortie il faut refaire
                }
            }
            if (GameObject.Find(ValeurCaseActuelle.ToString()) == null)
            {
                print("Case N'existe pas donc je retire une valeur");
                goto redo; //Si la case n'existe pas on refait
            }
        }
        ValeurCaseDeBase = ValeurCaseActuelle; //Si pas on commence le traitement de la case debase
        sens = 0;
        direction = 0;
        SensActuel = 0;//Le sens d'un navire precedent n'exclut rien pour la nouvelle case de base
        Bateauencours = 1;
        CaseDebase = GameObject.Find(ValeurCaseActuelle.ToString());
        CaseActuelle = GameObject.Find(ValeurCaseActuelle.ToString());
        Recherche = CaseDebase.tag;//Recupere le tag pour en faire replique
    }

    /// <summary>
    /// Maps 1 to 3 and 2 to 4 and back, then restarts from the base cell.
    /// </summary>
    void InverseSens()
    {
        print("J'inverse le sens  de recherche");
        if (SensActuel == 1)
        {
            print("inverse le sens 1 en sens 3");
            SensActuel = 3;
        }
        else if (SensActuel == 2)
        {
            print("inverse le sens 2 en sens 3");
            SensActuel = 4;
        }
        else if (SensActuel == 3)
        {
            print("inverse le sens 3 en sens 1");
            SensActuel = 1;
        }
        else if (SensActuel == 4)
        {
            print("inverse le sens 4 en sens 2");
            SensActuel = 2;
        }
        print("Sortie de l'inverse avec une valeau case a " + ValeurCaseActuelle + " pourune case de  base a " + ValeurCaseDeBase );
        ValeurCaseActuelle = ValeurCaseDeBase;//On repart de la valeur case de base et on respecte le nouveau sens choisi
        CaseActuelle = CaseDebase;
    }
    /// <summary>
    /// The steps match the naming. 1 is -10, 2 is +1, 3 is +10 and 4 is -1.
    /// </summary>
    void ContinueSens()
    {
        if (SensActuel == 1)
        {
            ValeurCaseActuelle = ValeurCaseActuelle - 10;
        }
        if (SensActuel == 2)
        {
            ValeurCaseActuelle = ValeurCaseActuelle + 1;
        }
        if (SensActuel == 3)
        {
            ValeurCaseActuelle = ValeurCaseActuelle + 10;
        }
        if (SensActuel == 4)
        {
            ValeurCaseActuelle = ValeurCaseActuelle - 1;
        }
    }

    void DonneUnSens()
    {
        print("Je donne un sens a la recherche");
        // The last direction tried is excluded, so a miss is not repeated in the same direction.
        // The starting value of 10 excludes nothing.
        Sensdavant = SensActuel;
        bouclage = 0;
        redo1:
        bouclage = bouclage + 1;
        // A base with no neighbour left to fire at is given up, and joue draws a new cell next
        // turn.
        if (bouclage >= 200)
        {
            ValeurCaseDeBase = 0;
            premierbout = false;
            return;
        }
        ValeurCaseActuelle = ValeurCaseDeBase;
        SensActuel = Random.Range(1, 5);//On tire le sens au hasard
        if (SensActuel == 1)
        {
            ValeurCaseActuelle = ValeurCaseActuelle - 10;
            // C#'s % keeps the sign, so this is negative only when the cell is below 100. For
            // example base 105 gives 95, 95 - 100 = -5, and the draw is rejected. Base 110 gives
            // 100, which passes here but then fails the Find check.
            if ((ValeurCaseActuelle - 100) % 10 < 0)
            {
                goto redo1;//Verification la case n'existe pas on refait une case Ex 115
            }

        }
        if (SensActuel == 2)
        {
            ValeurCaseActuelle = ValeurCaseActuelle + 1;
            // A units digit of 1 after +1 means the base ended in 0, the last cell of its run.
            if (ValeurCaseActuelle % 10 == 1)
            {
                goto redo1;//Si on va sur la bordure gauche de la grille on refait ex 111
            }
        }
        if (SensActuel == 3)
        {
            ValeurCaseActuelle = ValeurCaseActuelle + 10;
            if (ValeurCaseActuelle > 200)
            {
                goto redo1;//Si la case existe pas
            }
        }
        if (SensActuel == 4)
        {
            ValeurCaseActuelle = ValeurCaseActuelle - 1;
            // A units digit of 0 after -1 means the base ended in 1, the first cell of its run.
            if (ValeurCaseActuelle % 10 == 0)
            {
                goto redo1; //Case existe pas
            }
        }
        if (Sensdavant == SensActuel)
        {
            goto redo1; //Si le sens choisi est le meme c'est un peu absurde que de le refaire car on sait qu'il touche pas
        }
        foreach (var item in ValeurDejaSortie)
        {
            if (item == ValeurCaseActuelle)
            {
                goto redo1; // Si la valeur a deja passe on sais qu'on la touchera pas on refais
            }
        }
        //Si le sens est definit  
        if (GameObject.Find(ValeurCaseActuelle.ToString()) == null)
        {
            print("Case N'existe pas donc je retire une valeur");
            goto redo1;// si elle existe pas on refait donne un sens
        }
        CaseActuelle = GameObject.Find(ValeurCaseActuelle.ToString());//on detecte la case dont le name a pour valeur le sens choisi
    }
    /// <summary>
    /// The cross is created under the cell to take its position and is then detached.
    /// DestroyImmediate on the cell would otherwise destroy the cross with it. Destroying the cell
    /// makes later Find calls fail, so it is never shot again.
    /// </summary>
    void DansLeau()
    {//Place des croix sur les cases c'est un dessin
        ValeurDejaSortie.Add(ValeurCaseActuelle);//On memorise les cases qui ont deja ete testees pour ne pas les refaire
        CaseVide = Instantiate(croix, CaseActuelle.transform);
        CaseVide.transform.parent = null;
        DestroyImmediate(CaseActuelle);
        ValeurCaseActuelle = ValeurCaseDeBase;
        CaseActuelle = CaseDebase;
    }
    void ToucheUnNavire()
    {
        ValeurDejaSortie.Add(ValeurCaseActuelle);//on memorise les cases deja traitee pour eviter de les refaire.
        
        CaseExplosion = Instantiate(boum, CaseActuelle.transform);//On dessine une explosion pour avoir un rendu visuel de la partie
        // Moved 1 towards the camera so the explosion draws in front of the cell.
        CaseExplosion.transform.position = new Vector3(CaseExplosion.transform.position.x, CaseExplosion.transform.position.y, CaseExplosion.transform.position.z - 1f);
        CaseExplosion.transform.parent = null;
    }
    //Les temporisations
    void AppelPause(int seq)
    {
        
        // Called from FixedUpdate, so deltaTime is the fixed step. temps is static and is shared
        // by every instance.
        temps += Time.deltaTime;
        if(temps >= 1)
        {
            sequence = seq;
            temps = 0;
        }
    }
    void ResultOrdi()
    {//Savoir si il reste des navires encore en vie chez l'ordi
        if(BateauCoule>=5)
        {
            resteadeglinguer.SetActive(false);
            Gagne.SetActive(true);
            Gagne.GetComponent<TextMesh>().text = "J'ai gagné.";

            sequence = 15;
            OrdinateurJoue = true;
            Player = false;
            SequenceFinale();
        }
    }
    void ResultJoueur()
    {//savoir si il reste des navires du coter du joueur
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
        NavireReste.GetComponent<TextMesh>().text = "Il reste " + ca + " Navires a dezinguer";
        if(ca == 0)
        {
            sequence = -1;
            Player = true;
            SequenceFinale();//lapin couru
        }
        // The flags are cleared after counting, so each call recounts from scratch.
        cas1 = cas2 = cas3 = cas4 = cas5 = 0;
    }
    void SequenceFinale()
    {
        resteadeglinguer.SetActive(false);
        Gagne.SetActive(true);
        if (Player)
        {
            Gagne.GetComponent<TextMesh>().text = "Vous avez gagné.";
        }
    }
    //-----------------------------------------
    //Initialisation en remplacement des guihcut
void Initialisation()
    {
        // Each grid is 10 by 10. The third index of the int grids is the placement layer, 0 for
        // ships along the first index and 1 for ships along the second.
        GrilleJoueur = new int[10, 10, 2];
        GrilleOrdinateur = new int[10, 10, 2];
        GrNomOrdi = new string[10, 10];
        GrNomJoueur = new string[10, 10];
        GrilleTemporairePhysique = new int[10, 10, 2];
        GrNomTemporaire = new string[10, 10];
        ContCase = new int[10, 10, 2];
    }
    /// <summary>
    /// Builds two random fleets, the first for the player and the second for the computer. Each
    /// fleet has ships of lengths 2, 3, 3, 4 and 5.
    /// </summary>
    void Plateaux()
    {
        int r, Randomi, Randomj;
        bool Place, Double = false;
        // ContCase and GrNomTemporaire are new arrays on each pass. The grids stored for pass 1
        // are therefore not overwritten by pass 2.
        for (int i = 1; i <= 2; i++)//Cette fonction boucle 2 fois une fois pour 
                                    //le joueur et une fois pour l'ordinateur
        {
            GrNomTemporaire = new string[10, 10];
            ContCase = new int[10, 10, 2];
            Double = false;
            // k is the ship length. Any rejected placement does k = k - 1 so the loop increment
            // retries the same length with new random coordinates.
            for (int k = 2; k <= 5; k++)
            {//Mode par cumule pour savoir si on a deja place certain cas.
                Randomi = Random.Range(0, 10);//Premiere case en 
                Randomj = Random.Range(0, 10);//i & j
                r = Random.Range(0, 2);//Horizontal ou vertical
                Place = true;
                // The ship covers indexes Randomi to Randomi+k-1, so Randomi + k may be at most
                // 10.
                if (r == 0 && Randomi + k > 10) //Pour eviter le debordement
                {
                    k = k - 1;
                }
                else
                {

                    if (r == 1 && Randomj + k > 10)
                    {
                        k = k - 1;
                    }
                    //On est libre on peut commencer
                    else
                    {
                        // Both layers are checked, so a cell taken by a ship in either orientation
                        // blocks the placement.
                        for (int g = 0; g <= k - 1; g++)
                        {//Premier test
                            if (r == 0)
                            {
                                if (ContCase[Randomi + g, Randomj, 0] != 0
                                    || ContCase[Randomi + g, Randomj, 1] != 0)
                                {
                                    Place = false;
                                    k = k - 1;
                                    goto skip;
                                }
                            }
                            if (r == 1)
                            {
                                if (ContCase[Randomi, Randomj + g, 0] != 0
                                    || ContCase[Randomi, Randomj + g, 1] != 0)
                                {
                                    Place = false;
                                    k = k - 1;
                                    goto skip;
                                }
                            }

                        }
                        //Premier test fait on continue le bateau 
                        if (Place == true)
                        {//Case libre donc on  les place 
                            // The labels written are "1" for length 2, "2" for the first length 3,
                            // "3" for the second length 3, "4" for length 4 and "5" for length 5.
                            // These labels later become cell tags and names, and the sunk test
                            // parses them.
                            for (int n = 0; n <= k - 1; n++)
                            {
                                if (k == 2)
                                {
                                    indic = "1";
                                }
                                if (k == 3 && Double == false)
                                {
                                    indic = "2";
                                }
                                if (k == 3 && Double == true)
                                {
                                    indic = "3";
                                }
                                if (k == 4)
                                {
                                    indic = "4";
                                }
                                if (k == 5)
                                {
                                    indic = "5";
                                }

                                if (r == 0)//Horizontal
                                {
                                    ContCase[Randomi + n, Randomj, r] = k;
                                    GrNomTemporaire[Randomi + n, Randomj] = indic;
                                }
                                if (r == 1)
                                {
                                    ContCase[Randomi, Randomj + n, r] = k;
                                    GrNomTemporaire[Randomi, Randomj + n] = indic;
                                }
                            }
                        }
                        // After the first length-3 ship, k is stepped back so the loop places a
                        // second length-3 ship. Double marks it so it gets label "3".
                        if (Double == false && k == 3)
                        {
                            k = k - 1;
                            Double = true;
                        }

                    }
                }
                // Target of the overlap rejections. It skips the labelling so a partly overlapping
                // ship is never written.
                skip:;
            }



            if (i == 1)
            {
                GrilleJoueur = ContCase;
                GrNomJoueur = GrNomTemporaire;

            }
            if (i == 2)
            {
                GrilleOrdinateur = ContCase;
                GrNomOrdi = GrNomTemporaire;
            }
        }
    }
    /// <summary>
    /// The first call draws the player grid and the second call draws the computer grid. Plateau2
    /// is flipped at the end, so the call order decides which grid is which.
    /// </summary>
    void DessineGrille()
    {
        for (int i = 0; i <= 9; i++)
        {
            for (int j = 0; j <= 9; j++)
            {

                // chf counts cells in the order i then j, so a cell name is 100 + i*10 + j + 1. For
                // example (0,0) is 101, (0,9) is 110, (1,0) is 111 and (9,9) is 200. A step of 1
                // moves along j and a step of 10 moves along i. A units digit of 1 is the first
                // cell of a run of ten and 0 is the last.
                chf = chf + 1;
                if (Plateau2 == false)
                {
                    t = Instantiate(Vide, new Vector3(i * 0.8f + 7.6f,
                        1.5f + -j * 0.8f, 0),
                        Quaternion.identity);
                    t.name = (chf + 100).ToString();
                    if (GrNomJoueur[i, j] != null)
                    {
                        // Only player cells get a ship tag. The AI finds cells by name and
                        // compares tags to tell water ("Untagged") from a ship and one ship from
                        // another.
                        t.tag = GrNomJoueur[i, j];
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
                if (Plateau2 == true)
                {
                    t = Instantiate(Contacteur, new Vector3(i * 1.2f - 5
                        , 5 + -j * 1.2f, 0),
                        Quaternion.identity);
                    // Computer cells are named by ship label, or "0" for water.
                    // GameObject.Find("1") to Find("5") in ResultJoueur relies on this naming.
                    t.name = "0";
                    if (GrNomOrdi[i, j] != null)
                    {
                        t.name = GrNomOrdi[i, j];
                    }
                }
            }
        }
        Plateau2 = true;
        // chf is reset so the next call numbers its cells from 101 again.
        chf = 0;
    }
}
