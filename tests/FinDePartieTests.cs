using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Whole seeded games, played to the end each controller shows.</summary>
public class FinDePartieTests
{
    /// <summary>The player's win as the controller shows it, or null.</summary>
    static string VictoireJoueur(string controleur)
    {
        switch (controleur)
        {
            case "DeglingosBoat":
                return GameObject.Find("winner") ? GameObject.Find("textwin").GetComponent<Text>().text : null;
            case "Definitf":
            case "BrirarelPlayDeglingos":
                string gagne = Partie.Texte("Gagne");
                return gagne != null && !gagne.StartsWith("J'ai") ? gagne : null;
            default:
                return Partie.Console.ToString().Contains("vous avez gagné") ? "vous avez gagné" : null;
        }
    }

    /// <summary>The computer's win as the controller shows it, or null.</summary>
    static string VictoireOrdi(string controleur)
    {
        if (controleur == "DeglingosBoat")
        {
            return GameObject.Find("infoordigagne")?.GetComponent<Text>().text;
        }
        string gagne = Partie.Texte("Gagne");
        return gagne != null && gagne.StartsWith("J'ai") && !GameObject.Find("resteadeglinguer") ? gagne : null;
    }

    [Theory]
    [InlineData("DeglingosBoat", 5, true, "Bravo tu as gagné(e) en 17 coups.")]
    [InlineData("Definitf", 5, true, "Vous avez gagné.")]
    [InlineData("BrirarelPlayDeglingos", 1, false, "Vous avez gagné.")]
    [InlineData("bataille", 5, true, "vous avez gagné")]
    [InlineData("BatailleNavalePricipale", 5, false, "vous avez gagné")]
    public void ThePlayersWinShowsWhenTheLastComputerShipSinks(string controleur, int graine, bool naviresDabord, string victoire)
    {
        Partie.Nouvelle(controleur, graine);
        Partie.Play();
        List<GameObject> cases = Partie.CasesOrdi(naviresDabord);
        Partie.Borne(() =>
        {
            foreach (GameObject cellule in cases.TakeWhile(c => cases.Any(o => o && !Partie.Eau(o))))
            {
                Assert.Null(VictoireJoueur(controleur));
                Partie.Tir(cellule);
            }
        });
        Engine.Run(0.5f);
        Assert.StartsWith(victoire, VictoireJoueur(controleur));
        Assert.Null(VictoireOrdi(controleur));
        Assert.Empty(Partie.Exceptions);
    }

    /// <summary>No blank on the player's board: every cell taken off it shows a miss or a hit mark.</summary>
    static void ChaqueCaseMarquee()
    {
        string[] ecran = Ecran.Texte().Split('\n');
        int haut = System.Array.FindIndex(ecran, l => l.StartsWith("   0123456789"));
        Assert.All(ecran.Skip(haut + 1).Take(10), l => Assert.DoesNotContain(' ', l.Substring(3, 10)));
    }

    [Theory]
    [InlineData("DeglingosBoat", 84, "J'ai coulé votre flotte en ")]
    [InlineData("Definitf", 42, "J'ai gagné.")] // a random draw on a cell already gone
    [InlineData("Definitf", 49, "J'ai gagné.")] // a queued cell whose ship has sunk since, a hit cell met again
    [InlineData("BrirarelPlayDeglingos", 21, "J'ai Gagné.")] // a random draw on an odd cell
    [InlineData("BrirarelPlayDeglingos", 30, "J'ai Gagné.")] // a base whose only neighbour left lies in the last ship's direction
    public void TheComputersWinShowsOnceEveryPlayerShipIsSunkAndNotBefore(string controleur, int graine, string victoire)
    {
        Partie.Nouvelle(controleur, graine);
        Partie.Play();
        Partie.Borne(() =>
        {
            foreach (GameObject eau in Partie.CasesOrdi(false).Where(Partie.Eau).TakeWhile(e => VictoireOrdi(controleur) == null))
            {
                Partie.Tir(eau);
                Engine.Run(1f);
                Assert.True(VictoireOrdi(controleur) == null || Partie.NaviresJoueur() == 0, "a win shown with ships afloat");
            }
        });
        Assert.Equal(0, Partie.NaviresJoueur());
        Assert.StartsWith(victoire, VictoireOrdi(controleur));
        int tirs = Partie.Marques();
        Engine.Run(2f);
        Assert.Equal(tirs, Partie.Marques());
        ChaqueCaseMarquee();
        Assert.Empty(Partie.Exceptions);
    }

    /// <summary>
    /// While Definitf follows a ship, each cell it fires at is next to the cell it steps from: a
    /// step past a column's end is rejected, and the new direction starts from the same cell. Seed
    /// 12 meets one on the computer's third shot.
    /// </summary>
    [Fact]
    public void DefinitfStepsFromItsCellAgainAfterARejectedStep()
    {
        Partie.Nouvelle("Definitf", 12);
        Partie.Play();
        for (int tir = 0; tir < 10; tir++)
        {
            Partie.Tir(Ecran.CaseOrdi(tir % 10, tir / 10));
        }
        foreach (Match pas in Regex.Matches(Partie.Console.ToString(), @"valeur qui est:(\d+)[^\n]*\n(?:(?!La case a une valeur)[^\n]*\n)*?La nouvelle Case Actuelle :(\d+)"))
        {
            int depuis = int.Parse(pas.Groups[1].Value) - 101, vers = int.Parse(pas.Groups[2].Value) - 101;
            Assert.True(System.Math.Abs(depuis - vers) == 10 || System.Math.Abs(depuis - vers) == 1 && depuis / 10 == vers / 10, pas.Value);
        }
        Assert.Empty(Partie.Exceptions);
    }

    /// <summary>Each player shot gets one computer shot, until the computer has sunk the fleet.</summary>
    [Theory]
    [InlineData("bataille", 2)]
    [InlineData("BatailleNavalePricipale", 2)]
    [InlineData("Definitf", 42)] // a miss after a hit
    [InlineData("BrirarelPlayDeglingos", 58)] // a ship met while following another, a step past the grid
    public void TheComputerAnswersEachShotUntilTheFleetIsSunk(string controleur, int graine)
    {
        Partie.Nouvelle(controleur, graine);
        Partie.Play();
        Partie.Borne(() =>
        {
            foreach (GameObject eau in Partie.CasesOrdi(false).Where(Partie.Eau).TakeWhile(e => Partie.NaviresJoueur() > 0))
            {
                int tirs = Partie.Marques();
                Partie.Tir(eau);
                for (int attente = 0; attente < 10 && Partie.Marques() == tirs; attente++)
                {
                    Engine.Run(1f);
                }
                Assert.Equal(tirs + 1, Partie.Marques());
            }
        });
        Assert.Equal(0, Partie.NaviresJoueur());
        Assert.Empty(Partie.Exceptions);
    }

    /// <summary>Both length-3 ships are listed by their own cells, even where they touch.</summary>
    [Theory]
    [InlineData("bataille", 94)]
    [InlineData("BatailleNavalePricipale", 21)]
    public void StartListsEachShipByTheCellsDrawnOnTheBoard(string controleur, int graine)
    {
        Partie.Nouvelle(controleur, graine);
        MonoBehaviour jeu = GameObject.Find(controleur).GetComponent<MonoBehaviour>();
        int[] Listes(string nom) => Enumerable.Range(1, 5).SelectMany(i => (int[])jeu.GetType().GetField(nom + i).GetValue(jeu)).OrderBy(n => n).ToArray();
        int[] Navires(bool joueur) => Engine.SceneObjects.Where(o => int.TryParse(o.name, out int n) && n > 1000 == joueur && !Partie.Eau(o))
            .Select(o => int.Parse(o.name)).OrderBy(n => n).ToArray();
        Assert.Equal(Navires(true), Listes("navp"));
        Assert.Equal(Navires(false), Listes("nav"));
    }
}
