// The host program: loads MainScene on the engine stand-in and plays it from typed commands.
using System;
using System.Globalization;
using UnityEngine;

EngineHost.LoadScene(MainScene.Build);
string line;
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0)
        continue;
    string problem = null;
    float number = 0;
    bool hasNumber = words.Length > 2 && float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out number);
    switch (words[0])
    {
        case "quit":
            return;
        case "show":
            Console.Write(EngineHost.ScreenText());
            break;
        case "tap" when words.Length == 2 || (words.Length == 3 && hasNumber):
            problem = EngineHost.Tap(words.Length == 3 ? words[1] + "#" + words[2] : words[1]);
            break;
        case "drag" when words.Length == 3 && hasNumber:
            problem = EngineHost.Drag(words[1], number);
            break;
        case "collide" when words.Length == 3 || (words.Length == 4 && int.TryParse(words[3], out _)):
            for (int i = words.Length == 4 ? int.Parse(words[3]) : 1; i > 0 && problem == null; i--)
                problem = EngineHost.Collide(words[1], words[2]);
            break;
        case "wait" when words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds):
            EngineHost.Wait(seconds);
            break;
        default:
            problem = "unknown command: " + line.Trim() + " (show, tap PATH [N], drag PATH VALUE, collide PATH_A PATH_B [TIMES], wait SECONDS, quit)";
            break;
    }
    if (problem != null)
        Console.WriteLine(problem);
}
