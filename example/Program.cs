/*
 * Drives a text version of the game. The first argument names the controller, and an unknown name
 * prints the list and exits with code 2. Each input line queues at most one click, either on a
 * named button found by GameObject.Find or on a computer-board cell found through Ecran.CaseOrdi.
 * Queued clicks only act during the frames of Engine.Run. The loop ends when input runs out or
 * when Application.quitting sets fini.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

// The start: builds the named controller's scene, then reads lines (play, quit, rejoue, "C R" or
// an empty line), runs two seconds of game time after each and prints the screen.
string controleur = args.Length > 0 ? args[0] : "DeglingosBoat";
if (!SceneBuilder.Controllers.Contains(controleur))
{
    Console.Error.WriteLine("Controleurs : " + string.Join(", ", SceneBuilder.Controllers));
    return 2;
}
Dictionary<string, string> boutons = new Dictionary<string, string> { ["play"] = "boutonplay", ["quit"] = "boutonquit", ["rejoue"] = "BoutonRejoue" };
bool fini = false;
Application.quitting += () => fini = true;
Engine.Open(controleur, SceneBuilder.Build);
// One frame runs each active behaviour's Start, so the first screen shows the scene after its
// setup.
Engine.Frame();
Console.Write(Ecran.Texte());
string ligne;
while (!fini && (ligne = Console.ReadLine()) != null)
{
    string[] mots = ligne.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    // Only a single word that is a key of boutons counts, and it maps to the scene object's name.
    if (mots.Length == 1 && boutons.TryGetValue(mots[0], out string bouton))
    {
        GameObject cible = GameObject.Find(bouton);
        if (cible == null)
        {
            Console.WriteLine("Pas de bouton " + mots[0] + " a l'ecran.");
        }
        else
        {
            Engine.Click(cible);
        }
    }
    else if (mots.Length == 2 && int.TryParse(mots[0], out int colonne) && int.TryParse(mots[1], out int rang))
    {
        GameObject cible = Ecran.CaseOrdi(colonne, rang);
        if (cible == null)
        {
            Console.WriteLine("Rien a cette place.");
        }
        else
        {
            Engine.Click(cible);
        }
    }
    else if (mots.Length > 0)
    {
        Console.WriteLine("Tapez play, quit, rejoue, C R (colonne et ligne, 0-9) ou une ligne vide.");
    }
    Engine.Run(2f);
    // Once the application has quit, the screen is not printed again.
    if (!fini)
    {
        Console.Write(Ecran.Texte());
    }
}
return 0;
