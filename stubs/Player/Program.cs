// Stand-in for the Unity player: the start. Boots the game, runs 30 frames a second and takes typed commands.
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Player
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			string host = null;
			int port = 0;
			for (int i = 0; i + 1 < args.Length; i++)
			{
				if (args[i] == "--host") host = args[++i];
				else if (args[i] == "--port") port = int.Parse(args[++i]);
			}
			var game = new GameHost();
			game.Boot(host, port);
			if (game.server != null) Console.WriteLine("server stand-in on 127.0.0.1:" + game.server.Port + ", web on 127.0.0.1:" + game.server.HttpPort);
			var lines = new BlockingCollection<string>();
			// Console.ReadLine blocks, so this thread queues lines while the main loop keeps
			// running frames between commands.
			new Thread(() => { string l; while ((l = Console.ReadLine()) != null) lines.Add(l); lines.CompleteAdding(); }) { IsBackground = true }.Start();
			while (!lines.IsCompleted)
			{
				string line;
				if (lines.TryTake(out line))
				{
					if (line.Trim() == "quit") break;
					Console.WriteLine(game.Command(line));
					Console.WriteLine(GameHost.EndMark);
				}
				else game.Frame();
			}
			game.Quit();
			return 0;
		}
	}
}
