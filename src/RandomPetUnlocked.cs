/*
 * Changes how a scenario picks a random starting pet and keeps player animals' tameness complete.
 * At startup, a static constructor applies the Harmony patches. Two postfixes replace the
 * candidate list and the per-animal weight returned by the scenario part. A third postfix rewrites
 * tameness state after each rare tick of a training tracker.
 */
using System.Collections.Generic;
using System.Linq;
using HarmonyLib;
using Verse;
using RimWorld;

namespace RandomPetUnlocked
{
    [StaticConstructorOnStartup]
    public static class RandomPetUnlocked_Init
    {
        static RandomPetUnlocked_Init()
        {
            var harmony = new Harmony("Lorvenix.AnyAnimalStartingPet");
            // PatchAll applies each [HarmonyPatch] class in this assembly; without it no postfix
            // runs.
            harmony.PatchAll();
        }
    }

    // Replace "pick from list" with "all animals" (still excludes mechanoids)
    [HarmonyPatch(typeof(ScenPart_StartingAnimal), "RandomPets")]
    public static class Patch_ScenPart_StartingAnimal_RandomPets
    {
        public static void Postfix(ref IEnumerable<PawnKindDef> __result)
        {
            // The original result is discarded. RaceProps is checked for null first so defs
            // without race properties don't throw.
            __result = DefDatabase<PawnKindDef>.AllDefs
                .Where(k => k.RaceProps != null && k.RaceProps.Animal && !k.RaceProps.IsMechanoid);
        }
    }

    // Give every random pet the same selection weight
    [HarmonyPatch(typeof(ScenPart_StartingAnimal), "PetWeight")]
    public static class Patch_ScenPart_StartingAnimal_PetWeight
    {
        public static void Postfix(ref float __result)
        {
            __result = 1f;
        }
    }

    // Keep taming finished for colony animals
    [HarmonyPatch(typeof(Pawn_TrainingTracker), "TrainingTrackerTickRare")]
    public static class Patch_Pawn_TrainingTracker_TrainingTrackerTickRare
    {
        public static void Postfix(Pawn_TrainingTracker __instance,
            ref DefMap<TrainableDef, int> ___steps,
            ref DefMap<TrainableDef, bool> ___learned)
        {
            // Harmony injects the private fields steps and learned through the triple-underscore
            // parameters. Non-player pawns keep their normal training behaviour.
            if (__instance.pawn != null && __instance.pawn.Faction == Faction.OfPlayer && ___steps != null && ___learned != null)
            {
                // Because this runs after the original tick, any tameness loss applied during that
                // tick is overwritten.
                ___steps[TrainableDefOf.Tameness] = TrainableDefOf.Tameness.steps;
                ___learned[TrainableDefOf.Tameness] = true;
            }
        }
    }
}
