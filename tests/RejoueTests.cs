/*
 * Plays a seeded DeglingosBoat game to a win, clicks the replay button and checks that a second
 * game starts from scratch. In the second game the boards are full, the player's fleet is drawn
 * again, the end-screen objects are gone and the shot count restarts.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RejoueTests
{
    /// <summary>
    /// Builds the player's fleet as the names and tags of the numbered cells above 100 that carry a
    /// tag, so one placement can be told from the next.
    /// </summary>
    static string Flotte() => string.Join(" ", Engine.SceneObjects.Where(o => int.TryParse(o.name, out int n) && n > 100 && o.tag != "Untagged").Select(o => o.name + o.tag));

    static void GagnerEnJouantLesNavires()
    {
        foreach (GameObject navire in Partie.CasesOrdi(true).Where(o => !Partie.Eau(o)))
        {
            Partie.Tir(navire);
        }
        Engine.Run(0.5f);
    }

    [Fact]
    public void ReplayStartsANewGameWithFreshFleetsAndCounts()
    {
        Partie.Nouvelle("DeglingosBoat", 5);
        string premiereFlotte = Flotte();
        Partie.Play();
        Partie.Tir(Partie.CasesOrdi(false)[0]);
        GagnerEnJouantLesNavires();
        // The 18 shots are the opening miss plus the 17 aimed at ships; the second game has no
        // miss and ends at 17.
        Assert.StartsWith("Bravo tu as gagné(e) en 18 coups.", GameObject.Find("textwin").GetComponent<Text>().text);

        Partie.Tir(GameObject.Find("BoutonRejoue"));
        Assert.Equal(100, Partie.CasesOrdi(false).Count);
        Assert.Equal(100, Engine.SceneObjects.Count(o => int.TryParse(o.name, out int n) && n > 100));
        Assert.NotEqual(premiereFlotte, Flotte());
        foreach (string fin in new[] { "perdu", "affichage", "winner", "infoordigagne", "BoutonRejoue" })
        {
            Assert.Null(GameObject.Find(fin));
        }
        Assert.NotNull(GameObject.Find("presentation"));

        Partie.Play();
        GagnerEnJouantLesNavires();
        Assert.StartsWith("Bravo tu as gagné(e) en 17 coups.", GameObject.Find("textwin").GetComponent<Text>().text);
        Assert.Empty(Partie.Exceptions);
    }
}
