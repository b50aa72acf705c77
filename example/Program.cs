/*
 * Drives a small scene from text commands, one line at a time. Each line becomes an action (an
 * Escape press, the player dying, the level ending, or quitting while the pause overlay is shown)
 * that runs only in the first of ten simulated frames. After the frames, one status line reports
 * pause state, time scale and transition fill. The loop stops once a quit is requested or input
 * runs out, and then every scene object is destroyed.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        Run(Console.In, Console.Out);
    }

    public static void Run(TextReader reader, TextWriter writer)
    {
        // Both fields are static, so they are reset here; otherwise a pause or quit left over from
        // an earlier Run in the same process would freeze time or skip the loop.
        Time.timeScale = 1f;
        Application.quitRequested = false;
        // Indices matter below: scene[4] holds the pause menu, and its activeSelf is what the
        // status line prints as paused.
        GameObject[] scene = { new GameObject(), new GameObject(), new GameObject(), new GameObject(), new GameObject() };
        GameManager gameManager = scene[0].AddComponent<GameManager>();
        NewDoggoMovement doggo = scene[1].AddComponent<NewDoggoMovement>();
        scene[2].AddComponent<DoggoOrdersInputReader>();
        Image transition = scene[3].AddComponent<Image>();
        scene[3].AddComponent<UITransitionScreen>();
        UIPauseMenu pauseMenu = scene[4].AddComponent<UIPauseMenu>();
        string line;
        while (!Application.quitRequested && (line = reader.ReadLine()) != null)
        {
            // Any other line, including an empty one, maps to null, so those ten frames only let
            // time pass.
            Action input = line switch
            {
                "pause" => () => Input.keyDown = KeyCode.Escape,
                "die" => doggo.Die,
                "end" => gameManager.EndLevel,
                "quit" => () => { if (scene[4].activeSelf) pauseMenu.QuitGame(); },
                _ => null,
            };
            // Each line is 10 × 0.1 = 1 s of unscaled time; Frame multiplies it by timeScale, so
            // at 0 coroutines see no time pass.
            for (int frame = 0; frame < 10; frame++) Time.Frame(0.1f, frame == 0 ? input : null);
            // Invariant keeps '.' as the decimal point in any culture, so a fill of 1 prints as
            // "1.0".
            writer.WriteLine(FormattableString.Invariant($"paused={scene[4].activeSelf} timeScale={Time.timeScale} fill={transition.fillAmount:0.0}"));
        }
        foreach (GameObject gameObject in scene) GameObject.Destroy(gameObject);
    }
}
