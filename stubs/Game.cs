// A plain stand-in for the game, which can't be had here: only the members that the mod calls.
using System.Collections.Generic;
using Verse;

namespace Verse
{
    public class StaticConstructorOnStartupAttribute : System.Attribute { }

    public class RaceProperties
    {
        public bool Animal, IsMechanoid;
    }

    public class PawnKindDef
    {
        public string defName;
        public RaceProperties RaceProps;
    }

    public static class DefDatabase<T>
    {
        public static readonly List<T> AllDefs = new();
    }

    public class DefMap<K, V> : Dictionary<K, V>
    {
    }

    public class Pawn
    {
        public RimWorld.Faction Faction;
    }
}

namespace RimWorld
{
    public class Faction
    {
        public static Faction OfPlayer { get; } = new();
    }

    public class TrainableDef
    {
        public int steps;
    }

    public static class TrainableDefOf
    {
        public static TrainableDef Tameness = new() { steps = 1 };
    }

    public static class ScenPart_StartingAnimal
    {
        // The game's own choice, which the mod replaces.
        public static IEnumerable<PawnKindDef> RandomPets() => [];

        public static float PetWeight(PawnKindDef kind) => 0f;
    }

    public class Pawn_TrainingTracker
    {
        public Pawn pawn;
        DefMap<TrainableDef, int> steps = new();
        DefMap<TrainableDef, bool> learned = new();

        // Tameness lapses on each rare tick.
        public void TrainingTrackerTickRare()
        {
            steps[TrainableDefOf.Tameness] = 0;
            learned[TrainableDefOf.Tameness] = false;
        }

        public int GetSteps(TrainableDef def) => steps[def];

        public bool HasLearned(TrainableDef def) => learned[def];
    }
}
