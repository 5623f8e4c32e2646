// The start: does the engine's part for the game's scripts and runs them from typed lines.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;

MonoBehaviour script = null;
// This only empties the scene and records the name, so the check at the end of the first pass
// builds 0Main.
Application.LoadLevel("0Main");
// The first pass uses an empty line, so it runs no command but still builds and prints the main
// scene. The loop ends at end of input or after Quit.
for (string line = ""; line != null && !Application.quit; line = Console.ReadLine()) {
    try {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length > 0) Run(words);
    }
    catch (Exception e) {
        // Invoke wraps a script's exception in TargetInvocationException, so the inner exception
        // carries the script's own message.
        Console.WriteLine("error: " + (e.InnerException ?? e).Message);
    }
    // Application.LoadLevel empties the scene: build and start the new one.
    if (GameObject.scene.Count == 0) script = Scenes.Start(Application.loadedLevelName);
    Console.WriteLine($"{Application.loadedLevelName}: volume {AudioListener.volume}, UnicornLock {PlayerPrefs.GetInt("UnicornLock")}, "
        + $"UnicornLast {PlayerPrefs.GetInt("UnicornLast")}, ads shown {Advertisement.shown}, active: "
        + string.Join(" ", GameObject.scene.Where(o => o.activeSelf).Select(o => o.name)));
    if (script is Levels shown) Console.WriteLine("border " + shown.border.anchoredPosition);
    if (Application.openedURL != null) Console.WriteLine("opened " + Application.openedURL);
    if (Application.quit) Console.WriteLine("quit");
    Application.openedURL = null;
}

void Run(string[] words) {
    if (Enum.TryParse(words[0], out KeyCode key)) {
        // The key is down for this frame only.
        Input.pressed = key;
        script.gameObject.SendMessage("Update");
        Input.pressed = null;
    }
    else if (script is Levels levels && words[0] == "GoLevel" && !levels.levelButtons[int.Parse(words[1]) - 1].interactable) {
        // Buttons count from 1, so GoLevel 3 checks levelButtons[2]. A locked level is not called.
        Console.WriteLine($"level {words[1]} is locked");
    }
    else {
        // Each later word is parsed as an int argument, so only public methods with int parameters
        // can be typed. A wrong name, count or word throws, and the loop prints it.
        object result = (script.GetType().GetMethod(words[0]) ?? throw new MissingMethodException(script.GetType().Name, words[0]))
            .Invoke(script, words.Skip(1).Select(w => (object)int.Parse(w)).ToArray());
        // Void methods give null and print nothing.
        if (result != null) Console.WriteLine(result);
    }
}
