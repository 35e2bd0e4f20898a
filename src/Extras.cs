/*
 * Wraps a one-time loader as an OnModsInit hook: the original runs first, then the loader runs at
 * most once per process, and exceptions are logged.
 */
using System;
using UnityEngine;

internal static class Extras
{
    static bool _initialized;
    public static On.RainWorld.hook_OnModsInit WrapInit(Action<RainWorld> loadResources) =>
        (orig, self) =>
        {
            orig(self);
            try
            {
                if (!_initialized)
                {
                    // Set before the loader call, so a loader that throws is not retried on later
                    // OnModsInit calls.
                    _initialized = true;
                    loadResources(self);
                }
            }
            catch (Exception ex)
            {
                UnityEngine.Debug.LogException(ex);
            }
        };
}
