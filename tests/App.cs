using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

// Runs the built program as the README starts it: typed commands in, printed screens out.
static class App
{
	// What the program printed at its start and after each command: the events, then the screen.
	public static List<string> Steps(string options, params string[] commands)
	{
		ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(System.AppContext.BaseDirectory, "Assembly-CSharp.dll") + " " + options);
		start.RedirectStandardInput = true;
		start.RedirectStandardOutput = true;
		using (Process process = Process.Start(start))
		{
			process.StandardInput.Write(string.Join("\n", commands) + "\n");
			process.StandardInput.Close();
			string output = process.StandardOutput.ReadToEnd();
			Assert.True(process.WaitForExit(60000));
			Assert.Equal(0, process.ExitCode);
			List<string> steps = new List<string>();
			bool screen = false;
			foreach (string line in output.TrimEnd('\n').Split('\n'))
			{
				bool control = Regex.IsMatch(line, "^(== |\\d+ )");
				if (steps.Count == 0 || (screen && (!control || line.StartsWith("== "))))
				{
					steps.Add(string.Empty);
				}
				steps[steps.Count - 1] += line + "\n";
				screen = control;
			}
			return steps;
		}
	}
}
