// The start: the scene table that the scene files would hold, the options, then the player on the
// menu scene, reading the typed commands from standard input.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		Dictionary<string, Type[]> scenes = new Dictionary<string, Type[]>();
		scenes["main"] = new Type[] { typeof(Main), typeof(GoogleMobileAdsDemoScript) };
		scenes["info"] = new Type[] { typeof(Info) };
		scenes["parameters"] = new Type[] { typeof(Parameters), typeof(Mistake) };
		scenes["level1"] = new Type[] { typeof(GameController) };

		RuntimePlatform platform = RuntimePlatform.Android;
		SystemLanguage language = SystemLanguage.English;
		for (int i = 0; i < args.Length; i += 2)
		{
			bool known = i + 1 < args.Length
				&& ((args[i] == "--platform" && Enum.TryParse(args[i + 1], out platform))
				|| (args[i] == "--language" && Enum.TryParse(args[i + 1], out language)));
			if (!known)
			{
				Console.Error.WriteLine("usage: [--platform " + string.Join("|", Enum.GetNames(typeof(RuntimePlatform)))
					+ "] [--language " + string.Join("|", Enum.GetNames(typeof(SystemLanguage))) + "]");
				return 2;
			}
		}
		Application.platform = platform;
		Application.systemLanguage = language;

		Player.Run(scenes, "main", Console.In);
		return 0;
	}
}
