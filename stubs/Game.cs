// Plain stand-in for the game, BepInEx, Unity and MonoMod's On. hooks, with only the members called:
// a game method runs the handlers added to its hook, handing each an empty original.
using System;
using UnityEngine;

namespace UnityEngine
{
    public class MonoBehaviour { }
    public struct Vector2 { public float y; }
    public static class Mathf { public static float Max(float a, float b) => Math.Max(a, b); }
    public static class Debug
    {
        /// <summary>
        /// Writes to standard output, which the tests capture; Unity's Debug.Log writes to its own
        /// log instead.
        /// </summary>
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogException(Exception exception) => Log(exception);
    }
}

namespace BepInEx
{
    public class BaseUnityPlugin : MonoBehaviour { }
    public class BepInPlugin : Attribute { public BepInPlugin(string guid, string name, string version) { } }
}

namespace On
{
    public static class RainWorld
    {
        public delegate void hook_OnModsInit(Action<global::RainWorld> orig, global::RainWorld self);
        public static hook_OnModsInit OnModsInit;
    }
    public static class Player
    {
        public delegate void orig_Update(global::Player self, bool eu);
        public static Action<orig_Update, global::Player, bool> Update;
    }
    public static class RainWorldGame
    {
        public delegate void orig_ShutDownProcess(global::RainWorldGame self);
        public static Action<orig_ShutDownProcess, global::RainWorldGame> ShutDownProcess;
    }
    public static class GameSession
    {
        public delegate void orig_ctor(global::GameSession self, global::RainWorldGame game);
        public static Action<orig_ctor, global::GameSession, global::RainWorldGame> ctor;
    }
}

public class SoundID
{
    readonly string name;
    /// <summary>
    /// The register flag is ignored here, whereas the game's extensible enum adds a registered
    /// value to its list.
    /// </summary>
    public SoundID(string name, bool register) => this.name = name;
    public override string ToString() => name;
}

public class RainWorld { public void OnModsInit() => On.RainWorld.OnModsInit?.Invoke(_ => { }, this); }

public class ChallengeMeta { public bool oobProtect; }
public class ArenaGameSession { public ChallengeMeta chMeta; }

public class RainWorldGame
{
    public ArenaGameSession GetArenaGameSession;
    public bool IsArenaSession => GetArenaGameSession != null;
    public void ShutDownProcess() => On.RainWorldGame.ShutDownProcess?.Invoke(_ => { }, this);
}

public class GameSession { public GameSession(RainWorldGame game) => On.GameSession.ctor?.Invoke((_, _) => { }, this, game); }

public class Room { public bool water, waterInverted; public int defaultWaterLevel; public RainWorldGame game; }
public class BodyChunk { public Vector2 pos; public float restrictInRoomRange, defaultRestrictInRoomRange; }
public class AbstractCreature { public int ID; public string type; }
public class CreatureTemplate { public bool canFly; }
public class SlugcatStats { public float runspeedFac; }
public class PlayerState { public int playerNumber; }

public class Player
{
    public enum BodyModeIndex { Stand, WallClimb }
    public BodyChunk[] bodyChunks = { new() };
    public BodyModeIndex bodyMode;
    public AbstractCreature abstractCreature = new();
    public CreatureTemplate Template = new();
    public bool Stunned, dead;
    public Room room;
    public SlugcatStats slugcatStats;
    public PlayerState playerState;
    public void Update(bool eu) => On.Player.Update?.Invoke((_, _) => { }, this, eu);
    /// <summary>
    /// Only logs the sound's name, where the game plays the sound.
    /// </summary>
    public void PlayHUDSound(SoundID soundID) => Debug.Log(soundID);
}
