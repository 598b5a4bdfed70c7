// The start: does the engine's part for scene 0 and hands typed clicks to the scripts.
using System;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

// Baslat must run first, because loading scene 0 fills the static fields that the loop reads.
Sahne.Baslat();
string satir;
// The loop ends when ReadLine returns null at the end of input.
while ((satir = Console.ReadLine()) != null)
{
    satir = satir.Trim();
    // Any input other than "r" or 1 to 9 is ignored, but the board is still printed.
    if (satir == "r")
    {
        Sahne.reset.ResetGame();
    }
    else if (int.TryParse(satir, out int kare) && kare >= 1 && kare <= 9)
    {
        // Input "5" clicks kareler[4].
        Sahne.kareler[kare - 1].OnClick();
    }

    // The loop prints one row each for i = 0, 3 and 6, so "X" in the first square alone prints
    // "X..".
    for (int i = 0; i < 9; i += 3)
    {
        Console.WriteLine(Kare(i) + Kare(i + 1) + Kare(i + 2));
    }
    Console.WriteLine(Sahne.gameManager.kacincioyuncu.text);
}

static string Kare(int i)
{
    string text = Sahne.kareler[i].text.text;
    // An empty square prints "." so it still takes up its column.
    return text == "" ? "." : text;
}

// Scene 0, as the Unity scene holds it
public static class Sahne
{
    public static GameManager gameManager;
    public static KareState[] kareler;
    public static Reset reset;

    public static void Baslat()
    {
        // Kur is registered before LoadScene, because LoadScene looks up layouts[0] and the
        // dictionary throws if the key is missing.
        SceneManager.layouts[0] = Kur;
        SceneManager.LoadScene(0);
    }

    static void Kur()
    {
        // Each new GameObject joins the loaded scene, so LoadScene calls the private Awake of
        // every script made here after Kur returns.
        GameObject gamemanagerobjesi = new GameObject();
        gameManager = gamemanagerobjesi.AddComponent<GameManager>();
        gameManager.kacincioyuncu = new TMP_Text { text = "SIRA BIRINCI OYUNCUDA" };

        GameObject[] kareObjeleri = new GameObject[9];
        kareler = new KareState[9];
        for (int i = 0; i < 9; i++)
        {
            kareObjeleri[i] = new GameObject();
            kareler[i] = kareObjeleri[i].AddComponent<KareState>();
            // All nine squares share the one manager object.
            kareler[i].gamemanagerobjesi_ = gamemanagerobjesi;
            kareler[i].text = new TMP_Text();
        }
        // The square objects go into the manager's fields in board order, from index 0 to 8.
        gameManager.karebir = kareObjeleri[0];
        gameManager.kareiki = kareObjeleri[1];
        gameManager.kareüç = kareObjeleri[2];
        gameManager.karedört = kareObjeleri[3];
        gameManager.karebeş = kareObjeleri[4];
        gameManager.karealtı = kareObjeleri[5];
        gameManager.kareyedi = kareObjeleri[6];
        gameManager.karesekiz = kareObjeleri[7];
        gameManager.karedokuz = kareObjeleri[8];

        // Reset button
        reset = new GameObject().AddComponent<Reset>();
    }
}
