/*
 * Builds a scene's objects by scene name, puts them into its script's fields and then starts the
 * script, handing the script back to the caller. 0Main and 1Levels each have their own layout, and
 * any other name gets a GamePositions script with five coins. Every object made here joins
 * GameObject.scene through its constructor, so the caller should empty the scene first.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Builds a scene's objects as the scene file, not written here, holds them, and starts its script.
public static class Scenes {

    public static MonoBehaviour Start(string scene) {
        GameObject o = new GameObject(scene);
        MonoBehaviour script;
        if (scene == "0Main") {
            o.AddComponent<AudioSource>();
            Main main = o.AddComponent<Main>();
            main.soundX = New("SoundX", false);
            New("Ads", true).AddComponent<Ads>();
            script = main;
        }
        else if (scene == "1Levels") {
            o.AddComponent<AudioSource>();
            Levels levels = o.AddComponent<Levels>();
            levels.border = New("Border", true).AddComponent<RectTransform>();
            levels.areas = new[] { New("Area1", true), New("Area2", false) };
            levels.levelButtons = Twelve("Button", true).Select(b => b.AddComponent<Button>()).ToArray();
            levels.levelTexts = Twelve("Text", false);
            levels.locks = Twelve("Lock", false);
            script = levels;
        }
        else {
            GamePositions positions = o.AddComponent<GamePositions>();
            positions.coins = Enumerable.Range(1, 5).Select(i => New("Coin" + i, false)).ToList();
            script = positions;
        }
        // Start runs only after every field is set, so it already sees the buttons, areas and
        // coins. Components without a Start method, such as AudioSource, are skipped.
        o.SendMessage("Start");
        return script;
    }

    private static GameObject New(string name, bool active) {
        GameObject o = new GameObject(name);
        o.SetActive(active);
        return o;
    }
    /// <summary>
    /// Names run from 1, giving Button1 to Button12.
    /// </summary>
    private static GameObject[] Twelve(string name, bool active) =>
        Enumerable.Range(1, 12).Select(i => New(name + i, active)).ToArray();
}
