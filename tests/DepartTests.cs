/*
 * Plays DeglingosBoat and the two bataille boards through Partie's helpers. Each test starts a
 * seeded game, clicks scene objects and advances the frame loop. It then checks the sounds logged
 * to standard error, the objects found by name, and the counters on surcase or on the controller.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The start screen's buttons, and one exchange of shots with DeglingosBoat.</summary>
public class DepartTests
{
    [Fact]
    public void PlayLetsThePlayerFireOneSecondAfterTheClick()
    {
        Partie.Nouvelle("DeglingosBoat", 1);
        GameObject cellule = Partie.CasesOrdi(false)[0];
        Partie.Tir(cellule);
        // Before Play the click has no effect: the cell still exists, because a Unity object tests
        // true until it is destroyed, and no shot is counted.
        Assert.True(cellule);
        Assert.Equal(0, surcase.nbcoupsjoueur);

        Engine.Click(GameObject.Find("boutonplay"));
        Engine.Run(0.9f);
        // The start screen stays about a second after the click: it is still there at 0.9 seconds
        // and gone by 1.1.
        Assert.NotNull(GameObject.Find("presentation"));
        Engine.Run(0.2f);
        Assert.Null(GameObject.Find("presentation"));

        Partie.Tir(cellule);
        Assert.False(cellule);
        Assert.Equal(1, surcase.nbcoupsjoueur);
        Assert.Empty(Partie.Exceptions);
    }

    [Fact]
    public void QuitPrintsAndQuits()
    {
        bool quitte = false;
        System.Action quand = () => quitte = true;
        Application.quitting += quand;
        Partie.Nouvelle("Definitf", 1);
        Partie.Tir(GameObject.Find("boutonquit"));
        // The handler is removed before the asserts, so a failing assert cannot leave it on the
        // static event for later tests.
        Application.quitting -= quand;
        Assert.True(quitte);
        Assert.Contains("jesort", Partie.Console.ToString());
    }

    [Fact]
    public void DeglingosBoatAnswersAHitAndAMissThenFiresAfterItsPause()
    {
        Partie.Nouvelle("DeglingosBoat", 2);
        Partie.Play();
        GameObject eau = Partie.CasesOrdi(false)[0];
        Engine.Click(eau);
        Engine.Run(1f);
        Assert.Contains("(son) ploufjoueur", Partie.Console.ToString());
        // One second after the shot, the miss has been heard but the computer has not fired yet;
        // its mark appears by 1.4 seconds.
        Assert.Equal(0, Partie.Marques());
        Engine.Run(0.4f);
        Assert.Equal(1, Partie.Marques());

        while (DeglingosBoat.OrdinateurJoue)
        {
            Engine.Run(1f);
        }
        // The log is cleared so the asserts below see only what the shots at the cells named 1
        // produce.
        Partie.Console.GetStringBuilder().Clear();
        foreach (GameObject bout in Partie.CasesOrdi(true).Where(o => o.name == "1"))
        {
            Partie.Tir(bout);
        }
        Assert.Contains("(son) blam", Partie.Console.ToString());
        Assert.Contains("(son) toutpeter", Partie.Console.ToString());
        Assert.StartsWith("Encore 4 Navire(s)", Partie.Texte("reste"));
        // The three shots counted include the opening miss.
        Assert.Equal(3, surcase.nbcoupsjoueur);
        Assert.Empty(Partie.Exceptions);
    }

    [Theory]
    [InlineData("bataille")]
    [InlineData("BatailleNavalePricipale")]
    public void TheBatailleBoardsReportAMissAndASunkShip(string controleur)
    {
        Partie.Nouvelle(controleur, 1);
        Partie.Play();
        Partie.Tir(Partie.CasesOrdi(false)[0]);
        Assert.Contains("(son) PloufJoueur", Partie.Console.ToString());
        MonoBehaviour jeu = GameObject.Find(controleur).GetComponent<MonoBehaviour>();
        // The controller's type is reached only through its object's name, so its miss counter and
        // its ship list nav1 are read by reflection.
        Assert.Equal(1, jeu.GetType().GetField("coupratejoueur").GetValue(jeu));

        foreach (int bout in (int[])jeu.GetType().GetField("nav1").GetValue(jeu))
        {
            Partie.Tir(GameObject.Find(bout.ToString()));
        }
        Assert.Contains("(son) ToucheSound", Partie.Console.ToString());
        // Carriage returns are dropped so that the line break between the two messages matches
        // whatever newline the platform writes.
        Assert.Contains("Nav1 coulé\n(son) CouleSound", Partie.Console.ToString().Replace("\r", ""));
        Assert.Empty(Partie.Exceptions);
    }
}
