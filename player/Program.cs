// The start: loads the Menu and plays the commands read on stdin, one a line.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Numbers are parsed with the invariant culture, so "0.5" is read the same under any locale. An
/// empty or malformed number throws FormatException, which the catch below turns into the help
/// text.
/// </summary>
public static class Program
{
	const string Help = "commands: tap NAME | wait SECONDS | drag DX | pinch D | move NAME X Y Z | answer yes|no | look | quit";

	public static void Main()
	{
		Host.Start("PlayerPrefs.txt");
		Console.WriteLine(Help);
		string line;
		// Typing quit ends the loop, even with spaces around it, and so does the end of piped
		// input. Either way PlayerPrefs.Save runs afterwards.
		while((line = Console.ReadLine()) != null && line.Trim() != "quit")
		{
			line = line.Trim();
			if(line.Length == 0)
				continue;
			// Piped commands are echoed, so a transcript shows which command produced each block
			// of output.
			if(Console.IsInputRedirected)
				Console.WriteLine("> " + line);
			string command = line.Split(' ')[0];
			// rest keeps its inner spaces, so tap can name elements such as "SATRT MISSION 1".
			// words is used only by move.
			string rest = line.Substring(command.Length).Trim();
			string[] words = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			try
			{
				switch(command)
				{
				case "tap": Host.Tap(rest); break;
				case "wait": Host.Wait(Number(rest)); break;
				case "drag": Host.Drag(Number(rest)); break;
				case "pinch": Host.Pinch(Number(rest)); break;
				// Any answer other than exactly "yes" presses the cancel button.
				case "answer": Host.Answer(rest == "yes"); break;
				case "look": Console.WriteLine(Host.Look()); break;
				case "move":
					// The last three words are the coordinates and everything before them is the
					// name: "move Lorry 1 2 3" moves "Lorry" to (1, 2, 3). With fewer than three
					// words the index is negative, the IndexOutOfRangeException is caught, and
					// help is printed.
					Host.Move(string.Join(" ", words.Take(words.Length - 3)), new Vector3(Number(words[words.Length - 3]), Number(words[words.Length - 2]), Number(words[words.Length - 1])));
					break;
				default: Console.WriteLine(Help); break;
				}
			}
			catch(Exception e) when (e is FormatException || e is IndexOutOfRangeException)
			{
				Console.WriteLine(Help);
			}
		}
		PlayerPrefs.Save();
	}

	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }
}
