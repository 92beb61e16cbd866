using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

// Runs the example program on typed commands, as a player would, and returns the lines it printed,
// split at each `show`: element 0 holds what came before the first show.
static class Example {

	public const string ToLevels = "click PLAY\nclick Construction\nclick LEVELS\n";
	public const string Level1 = ToLevels + "click 1\n";

	public static string[][] Run (string commands) {
		ProcessStartInfo start = new ProcessStartInfo ("dotnet", Path.Combine (AppContext.BaseDirectory, "example.dll")) {
			RedirectStandardInput = true,
			RedirectStandardOutput = true
		};
		using (Process example = Process.Start (start)) {
			example.StandardInput.Write (commands);
			example.StandardInput.Close ();
			string output = example.StandardOutput.ReadToEnd ();
			example.WaitForExit ();
			return ("\n" + output).Split ("\nscene ").Select (part => part.Split ('\n', StringSplitOptions.RemoveEmptyEntries)).ToArray ();
		}
	}
}
