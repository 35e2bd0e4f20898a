/*
 * Runs the plugin outside the game: it enables the plugin and runs mod init, then over two
 * sessions moves one player's first body chunk to each given height (three defaults otherwise),
 * updates the player, and shuts the game down.
 */
using System;

// Does what the loader and the game would.
new SlugcatOutWithSeeuagain.SlugcatOutWithSeeuagain().OnEnable();
new RainWorld().OnModsInit();
RainWorldGame game = new();
Player slugcat = new() { room = new() { game = game } };
BodyChunk chunk = slugcat.bodyChunks[0];
chunk.restrictInRoomRange = chunk.defaultRestrictInRoomRange = 1000;
for (int session = 1; session <= 2; session++)
{
    new GameSession(game);
    foreach (string height in args.Length > 0 ? args : new[] { "100", "-200", "-400" })
    {
        Console.WriteLine($"{session}: {height}");
        chunk.pos.y = float.Parse(height);
        slugcat.Update(false);
    }
    game.ShutDownProcess();
}
