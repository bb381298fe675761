using System;

/// <summary>
/// Starts the game at a level (dotnet run --project example -- LEVEL) and reads the player's
/// commands, one a line, until the input ends or quit.
/// </summary>
public class Program {

	public static int Main (string[] args) {
		int level;
		if (args.Length != 1 || !int.TryParse (args[0], out level)) {
			Console.Error.WriteLine ("usage: dotnet run --project example -- LEVEL");
			return 2;
		}
		Host host = new Host (level);
		string line;
		while ((line = Console.ReadLine ()) != null && line.Trim () != "quit") {
			if (line.Trim ().Length > 0) {
				Console.WriteLine (host.Run (line));
			}
		}
		return 0;
	}
}
