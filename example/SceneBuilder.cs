using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds a controller's scene in code, as the editor would have, with blank placeholder art:
/// every scene object gets a SpriteRenderer, a TextMesh and a Text, and a name marked * starts
/// hidden. Only the fields that the controller's code uses are set. Every scene also has the
/// start screen: the presentation panel, the Play button (depart) and the Quit button (exit).
/// </summary>
public static class SceneBuilder
{
    const string Bataille = "vide Contacteur croix TouchenavCase explo||micro|PloufJoueur PloufOrdi ToucheSound CouleSound";

    // controller: prefabs | scene objects | sound source | clips
    static readonly Dictionary<string, string> Scenes = new Dictionary<string, string>
    {
        ["DeglingosBoat"] = "Vide Contacteur croix boum|reste Indicateur textwin boutonplay boutonquit perdu* affichage* winner* MessTouch* MessCoule* infoordigagne* BoutonRejoue*|source|ploufordi blam toutpeter ploufjoueur boomj",
        ["Definitf"] = "Vide Contacteur boum croix|NavireReste resteadeglinguer Gagne*||",
        ["BrirarelPlayDeglingos"] = "Vide Contacteur boum croix|NavireReste resteadeglinguer gagneur Gagne*||",
        ["bataille"] = Bataille,
        ["BatailleNavalePricipale"] = Bataille,
    };

    public static ICollection<string> Controllers => Scenes.Keys;

    public static void Build(string controller)
    {
        string[] parts = Scenes[controller].Split('|');
        Component game = new GameObject(controller).AddComponent(Type.GetType(controller + ", Assembly-CSharp"));
        foreach (string name in Names(parts[0]))
        {
            GameObject prefab = Engine.Asset(name);
            prefab.AddComponent<SpriteRenderer>();
            if (name == "Contacteur")
            {
                prefab.AddComponent<surcase>();
            }
            Set(game, name, prefab);
        }
        Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
        foreach (string name in Names(parts[1] + " presentation boutonplay boutonquit"))
        {
            string plain = name.TrimEnd('*');
            if (!objects.ContainsKey(plain))
            {
                objects[plain] = SceneObject(plain, !name.EndsWith("*"));
                game.GetType().GetField(plain)?.SetValue(game, objects[plain]);
            }
        }
        foreach (string name in Names(parts[3]))
        {
            Set(game, name, AudioClip.Create(name, 1, 1, 44100, false));
        }
        if (parts[2] != "")
        {
            Set(game, parts[2], game.gameObject.AddComponent<AudioSource>());
        }

        objects["presentation"].GetComponent<Text>().text = "Bataille navale : play pour jouer, quit pour sortir";
        Button(objects["boutonplay"], "[play]").AddComponent<depart>().presentation = objects["presentation"];
        Button(objects["boutonquit"], "[quit]").AddComponent<exit>();
        if (objects.ContainsKey("BoutonRejoue"))
        {
            Button(objects["BoutonRejoue"], "[rejoue]").AddComponent<rejoue>();
        }
    }

    static string[] Names(string list) => list.Split(' ', StringSplitOptions.RemoveEmptyEntries);

    static void Set(Component game, string field, object value)
    {
        game.GetType().GetField(field).SetValue(game, value);
    }

    static GameObject SceneObject(string name, bool active)
    {
        GameObject o = new GameObject(name);
        o.AddComponent<SpriteRenderer>();
        o.AddComponent<TextMesh>();
        o.AddComponent<Text>();
        o.SetActive(active);
        return o;
    }

    static GameObject Button(GameObject o, string label)
    {
        o.AddComponent<Button>();
        o.GetComponent<Text>().text = label;
        return o;
    }
}
