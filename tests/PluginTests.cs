/*
 * Checks the plugin through the stubbed hooks. Each case builds a player at a height, runs one
 * Update with console output captured, and reports whether the sound name was logged. Assertions
 * cover one play per creature ID, resets on shutdown or a new session, the height cutoff, and the
 * silent cases.
 */
using System;
using System.IO;
using Xunit;

namespace SlugcatOutWithSeeuagain;

public class PluginTests
{
    static readonly RainWorldGame Game = new();

    // Hooks are static: enable once, as the loader does.
    static PluginTests()
    {
        new SlugcatOutWithSeeuagain().OnEnable();
        new RainWorld().OnModsInit();
    }

    /// <summary>
    /// xUnit builds a new instance for each test, so each test starts in a fresh session on the
    /// shared game and does not see IDs that earlier tests played.
    /// </summary>
    public PluginTests() => new GameSession(Game);

    static bool Plays(int id, Action<Player> setUp = null, float y = -350)
    {
        Player player = new() { room = new() { game = Game }, abstractCreature = { ID = id } };
        BodyChunk chunk = player.bodyChunks[0];
        chunk.restrictInRoomRange = chunk.defaultRestrictInRoomRange = 1000;
        chunk.pos.y = y;
        setUp?.Invoke(player);
        StringWriter log = new();
        Console.SetOut(log);
        player.Update(false);
        // The stub's PlayHUDSound logs through Debug.Log to the console, so the captured text
        // shows whether the sound played.
        return log.ToString().Contains("seeuagain2");
    }

    [Fact]
    public void ModsInitRegistersSoundOnce()
    {
        SoundID sound = SlugcatOutWithSeeuagain.seeuagain;
        new RainWorld().OnModsInit();
        Assert.Same(sound, SlugcatOutWithSeeuagain.seeuagain);
    }

    [Fact]
    public void FallingOutPlaysOnceACreature()
    {
        Assert.True(Plays(1));
        // The same ID in the same session stays silent on a second fall.
        Assert.False(Plays(1));
        Assert.True(Plays(2));
    }

    [Fact]
    public void ShutdownAndNewSessionPlayAgain()
    {
        Plays(1);
        Game.ShutDownProcess();
        Assert.True(Plays(1));
        new GameSession(Game);
        Assert.True(Plays(1));
    }

    [Fact]
    public void ThresholdFloorsOnlyTheDefaultRange()
    {
        Assert.False(Plays(1, y: -299));
        Assert.True(Plays(2, p => p.bodyMode = Player.BodyModeIndex.WallClimb, -150));
        Assert.False(Plays(3, p => p.bodyChunks[0].restrictInRoomRange = 500, -400));
    }

    [Fact]
    public void SilentInWaterFlyingOrProtectedChallenge()
    {
        Assert.False(Plays(1, p => p.room.water = true));
        Assert.False(Plays(1, p => p.Template.canFly = true));
        Assert.True(Plays(1, p => p.Template.canFly = p.dead = true));
        Assert.False(Plays(2, p => p.room.game = new() { GetArenaGameSession = new() { chMeta = new() { oobProtect = true } } }));
    }
}
