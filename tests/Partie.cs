using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A game as the example starts it: the scene builder, the frame loop and clicks.</summary>
static class Partie
{
    public static readonly List<string> Exceptions = new List<string>();
    public static StringWriter Console;

    static Partie()
    {
        Application.logMessageReceived += (condition, stackTrace, type) =>
        {
            if (type == LogType.Exception)
            {
                Exceptions.Add(condition + "\n" + stackTrace);
            }
        };
    }

    /// <summary>A new launch: the scripts' statics start from their defaults.</summary>
    public static void Nouvelle(string controleur, int graine)
    {
        foreach (Type type in typeof(surcase).Assembly.GetTypes())
        {
            foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (!f.IsLiteral && !f.IsInitOnly)
                {
                    f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
                }
            }
        }
        Exceptions.Clear();
        System.Console.SetError(Console = new StringWriter());
        UnityEngine.Random.InitState(graine);
        Engine.Open(controleur, SceneBuilder.Build);
        Engine.Frame();
    }

    public static void Play()
    {
        Engine.Click(GameObject.Find("boutonplay"));
        Engine.Run(1.5f);
    }

    public static void Tir(GameObject cible)
    {
        Engine.Click(cible);
        Engine.Run(2f);
    }

    /// <summary>The computer's cells left, ships first or water first.</summary>
    public static List<GameObject> CasesOrdi(bool naviresDabord)
    {
        return Engine.SceneObjects.Where(o => o.GetComponent<surcase>() != null)
            .OrderBy(o => Eau(o) == naviresDabord).ToList();
    }

    public static bool Eau(GameObject cellule) => cellule.name == "0" || cellule.tag == "Vide";

    /// <summary>The player's ship cells still on the board.</summary>
    public static int NaviresJoueur() => Engine.SceneObjects.Count(o => int.TryParse(o.name, out int n) && n > 100 && !Eau(o) && o.tag != "Untagged");

    /// <summary>The computer's shots: the miss and hit marks on the player's board.</summary>
    public static int Marques() => Engine.SceneObjects.Count(o => o.name == "croix(Clone)" || o.name == "boum(Clone)" || o.name == "TouchenavCase(Clone)");

    public static string Texte(string objet) => GameObject.Find(objet)?.GetComponent<TextMesh>().text;

    public static T Controleur<T>() where T : Component => GameObject.Find(typeof(T).Name).GetComponent<T>();

    /// <summary>Runs a whole game within a minute, so that a frozen loop fails the test.</summary>
    public static void Borne(Action jeu)
    {
        Task partie = Task.Run(jeu);
        Assert.True(partie.Wait(TimeSpan.FromMinutes(1)), "the game froze");
        partie.GetAwaiter().GetResult();
    }
}
