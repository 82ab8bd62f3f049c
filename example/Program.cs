// Starts at the title and reads one button handler name a line, until the end of input or the
// clear scene, printing what each press changed on the screen.
using System;
using System.Collections.Generic;

Engine engine = new Engine();
Print(engine.LoadScene("TitleScene"));
string line;
while (engine.sceneName != "ClearScene" && (line = Console.ReadLine()) != null)
{
    if (line.Trim().Length > 0)
    {
        Console.WriteLine("> " + line.Trim());
        Print(engine.Press(line.Trim()));
    }
}

static void Print(List<string> changes)
{
    changes.ForEach(change => Console.WriteLine("  " + change));
}
