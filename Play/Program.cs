using System;

namespace Play
{
    public static class Program
    {
        /// <summary>Starts the game, then runs the commands read from standard input, one a line.</summary>
        public static int Main()
        {
            Player player = new Player();
            Console.Write(player.Start());
            string line;
            while (!player.Quit && (line = Console.ReadLine()) != null)
                Console.Write(player.Run(line));
            if (!player.Quit) Console.Write(player.Run("quit"));
            return 0;
        }
    }
}
