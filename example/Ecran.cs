using System;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// What the screen would show: the active non-empty texts, then both boards, a character a cell:
/// '.' a cell, its colour's initial for a coloured ship cell, 'x' a miss mark, '*' a hit mark, and
/// a blank where nothing is left.
/// </summary>
public static class Ecran
{
    // Where the scripts draw the boards: x = column * step + x0, y = y0 - row * step.
    const float JoueurX = 7.6f, JoueurY = 1.5f, JoueurPas = 0.8f, OrdiX = -5f, OrdiY = 5f, OrdiPas = 1.2f;

    public static string Texte()
    {
        StringBuilder ecran = new StringBuilder();
        char[,] joueur = new char[10, 10], ordi = new char[10, 10];
        foreach (GameObject o in Engine.SceneObjects)
        {
            if (!o.activeInHierarchy)
            {
                continue;
            }
            foreach (string texte in new[] { o.GetComponent<TextMesh>()?.text, o.GetComponent<Text>()?.text })
            {
                if (!string.IsNullOrEmpty(texte))
                {
                    ecran.AppendLine(texte);
                }
            }
            char signe = Signe(o);
            if (signe != ' ')
            {
                Poser(joueur, o, JoueurX, JoueurY, JoueurPas, signe);
                Poser(ordi, o, OrdiX, OrdiY, OrdiPas, signe);
            }
        }
        ecran.AppendLine("   vous         ordinateur");
        ecran.AppendLine("   0123456789   0123456789");
        for (int ligne = 0; ligne < 10; ligne++)
        {
            ecran.Append(ligne).Append("  ");
            for (int colonne = 0; colonne < 10; colonne++)
            {
                ecran.Append(joueur[colonne, ligne] == '\0' ? ' ' : joueur[colonne, ligne]);
            }
            ecran.Append(' ').Append(ligne).Append(' ');
            for (int colonne = 0; colonne < 10; colonne++)
            {
                ecran.Append(ordi[colonne, ligne] == '\0' ? ' ' : ordi[colonne, ligne]);
            }
            ecran.AppendLine();
        }
        return ecran.ToString();
    }

    /// <summary>The cell of the computer's board at that column and row, or null.</summary>
    public static GameObject CaseOrdi(int colonne, int ligne)
    {
        foreach (GameObject o in Engine.SceneObjects)
        {
            if (o.activeInHierarchy && o.GetComponent<surcase>() != null && Place(o, OrdiX, OrdiY, OrdiPas) == (colonne, ligne))
            {
                return o;
            }
        }
        return null;
    }

    static char Signe(GameObject o)
    {
        if (o.name.StartsWith("croix"))
        {
            return 'x';
        }
        if (o.name.StartsWith("boum") || o.name.StartsWith("explo") || o.name.StartsWith("TouchenavCase"))
        {
            return '*';
        }
        if (!int.TryParse(o.name, out _))
        {
            return ' ';
        }
        Color c = o.GetComponent<SpriteRenderer>().material.color;
        return c.Equals(Color.cyan) ? 'c' : c.Equals(Color.blue) ? 'b' : c.Equals(Color.green) ? 'g' : c.Equals(Color.red) ? 'r' : c.Equals(Color.yellow) ? 'y' : '.';
    }

    /// <summary>A mark drawn over a cell wins over it, and a hit over a miss.</summary>
    static void Poser(char[,] plateau, GameObject o, float x0, float y0, float pas, char signe)
    {
        (int colonne, int ligne) = Place(o, x0, y0, pas);
        if (colonne >= 0 && (plateau[colonne, ligne] == '\0' || Rang(signe) > Rang(plateau[colonne, ligne])))
        {
            plateau[colonne, ligne] = signe;
        }
    }

    static int Rang(char signe) => signe == '*' ? 3 : signe == 'x' ? 2 : 1;

    static (int, int) Place(GameObject o, float x0, float y0, float pas)
    {
        Vector3 p = o.transform.position;
        float colonne = (p.x - x0) / pas, ligne = (y0 - p.y) / pas;
        int c = (int)MathF.Round(colonne), l = (int)MathF.Round(ligne);
        bool dedans = c >= 0 && c < 10 && l >= 0 && l < 10 && MathF.Abs(colonne - c) < 0.05f && MathF.Abs(ligne - l) < 0.05f;
        return dedans ? (c, l) : (-1, -1);
    }
}
