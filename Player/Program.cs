/*
 * Runs the console player. A leading --content-open switch sets GamePlayer.ContentOpen and is
 * dropped. The server addresses then come from arguments, else BuildDefine's environment values,
 * else local defaults. Input lines go to GamePlayer.Command, with a 0.1-second Wait after start
 * and after each command, until input ends or Command returns false.
 */
using System;
using System.Linq;

namespace NoblessePlayer
{
	public static class Program
	{
		// usage: Noblesse.Player [--content-open] [http://127.0.0.1:20080/] [127.0.0.1:29901], then commands on standard input
		public static int Main(string[] args)
		{
			GamePlayer.ContentOpen = args.Length > 0 && args[0] == "--content-open";
			if (GamePlayer.ContentOpen)
				args = args.Skip(1).ToArray();
			string server = args.Length > 0 ? args[0] : BuildDefine.LocalServer ?? "http://127.0.0.1:20080/";
			string chat = args.Length > 1 ? args[1] : BuildDefine.LocalChatServer ?? "127.0.0.1:29901";
			GamePlayer.Start(server, chat);
			GamePlayer.Wait(0.1f);
			string line;
			while ((line = Console.ReadLine()) != null && GamePlayer.Command(line, Console.Out))
			{
				GamePlayer.Wait(0.1f);
			}
			return 0;
		}
	}
}
