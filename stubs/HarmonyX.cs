// Stand-in for HarmonyX, BepInEx's Harmony: its CreateAndPatchAll on the real Lib.Harmony.
using System;

namespace HarmonyLib
{
    public static class HarmonyX
    {
        extension(Harmony)
        {
            public static Harmony CreateAndPatchAll(Type type)
            {
                var harmony = new Harmony(type.FullName);
                harmony.CreateClassProcessor(type).Patch();
                return harmony;
            }
        }
    }
}
