/*
 * Player update hook that, after the original update, adds 0.01 to the run speed factor every
 * frame and logs the new value.
 */
using UnityEngine;

namespace TemplateMod;

public class SlugcatOutWithSeeuagain
{
    void PlayerOnUpdate(On.Player.orig_Update orig, Player self, bool eu)
    {
        orig(self, eu);

        // The increase accumulates, so 60 frames raise a factor of 1.0 to 1.6.
        self.slugcatStats.runspeedFac += 0.01f;
        Debug.Log($"Player {self.playerState.playerNumber} feels like zooming.");
        Debug.Log($"Player {self.playerState.playerNumber}'s run speed: {self.slugcatStats.runspeedFac}");
    }
}
