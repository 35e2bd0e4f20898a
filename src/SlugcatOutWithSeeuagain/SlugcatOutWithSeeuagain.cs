/*
 * Plays a HUD sound once per creature when a player falls below a threshold near the room bottom.
 * The sound is skipped if the room has qualifying water, if the creature can fly and is active, or
 * if arena out-of-bounds protection is on. A shared list of ID-and-type keys records who has
 * already triggered it. The list is emptied whenever a game session is constructed and when the
 * game shuts down, so the sound can play again in a new session.
 */
using System.Collections.Generic;
using BepInEx;
using UnityEngine;

namespace SlugcatOutWithSeeuagain;

[BepInPlugin("AlnoLor.SlugcatOutWithSeeuagain", "Slugcat Out With See U Again", "1.0.0")]
public class SlugcatOutWithSeeuagain : BaseUnityPlugin
{
    /// <summary>
    /// Stays null until LoadResources registers the sound after mods init.
    /// </summary>
    public static SoundID seeuagain;
    public static List<string> played = new List<string>();
    
    public void OnEnable()
    {
        // WrapInit keeps LoadResources to a single run even if OnModsInit fires again.
        On.RainWorld.OnModsInit += Extras.WrapInit(LoadResources);
        On.Player.Update += PlayerOnUpdate;
        On.RainWorldGame.ShutDownProcess += RainWorldGameOnShutDownProcess;
        On.GameSession.ctor += GameSessionOnctor;
    }

    void LoadResources(RainWorld rainWorld)
    {
        seeuagain = new SoundID("seeuagain2", true);
    }
    
    void PlayerOnUpdate(On.Player.orig_Update orig, Player self, bool eu)
    {
        // Combining ID and type means each creature triggers the sound at most once until played
        // is cleared.
        string id = $"{self.abstractCreature.ID}_{self.abstractCreature.type}";
        // Threshold sits one unit above the negated room range; with the default range it is
        // floored at -100 when wall climbing, else -300.
        float threshold = -self.bodyChunks[0].restrictInRoomRange + 1f;
        if (self != null && self.bodyChunks[0].restrictInRoomRange == self.bodyChunks[0].defaultRestrictInRoomRange)
        {
            if (self.bodyMode == Player.BodyModeIndex.WallClimb)
            {
                threshold = Mathf.Max(threshold, -100);
            }
            else
            {
                threshold = Mathf.Max(threshold, -300);
            }
        }
        // Water counts as safe: the sound is skipped when the water is not inverted and its
        // default level is at least -10.
        if (!played.Contains(id) && self.bodyChunks[0].pos.y < threshold && !(self.room.water && !self.room.waterInverted && self.room.defaultWaterLevel >= -10) && 
            !(self.Template.canFly && !self.Stunned && !self.dead ) &&
            !(self != null && self.room.game.IsArenaSession && self.room.game.GetArenaGameSession.chMeta != null && self.room.game.GetArenaGameSession.chMeta.oobProtect))
        {
            self.PlayHUDSound(seeuagain);
            played.Add(id);
        }
        
        // The check runs before the original update, so it sees the state left by earlier frames.
        orig(self, eu);
    }
    
    void RainWorldGameOnShutDownProcess(On.RainWorldGame.orig_ShutDownProcess orig, RainWorldGame self)
    {
        orig(self);
        played.Clear();
    }
    
    void GameSessionOnctor(On.GameSession.orig_ctor orig, GameSession self, RainWorldGame game)
    {
        orig(self, game);
        played.Clear();
    }
}
