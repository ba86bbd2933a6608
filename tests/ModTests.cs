/*
 * Runs the mod's initializer once through the static constructor. The tests then check which kinds
 * come out as random pets and at what weight, and which pawns keep tameness after a rare tick.
 */
using System.Runtime.CompilerServices;
using RandomPetUnlocked;
using RimWorld;
using Verse;
using Xunit;

public class ModTests
{
    static ModTests() => RuntimeHelpers.RunClassConstructor(typeof(RandomPetUnlocked_Init).TypeHandle);

    [Fact]
    public void RandomPetsAreAllAnimalKindsOfWeightOne()
    {
        var cat = new PawnKindDef { RaceProps = new() { Animal = true } };
        // Only cat is a non-mechanoid animal, and the other three cover a mechanoid animal, a
        // non-animal and null RaceProps.
        DefDatabase<PawnKindDef>.AllDefs.AddRange(new[] { cat, new PawnKindDef { RaceProps = new() { Animal = true, IsMechanoid = true } },
            new PawnKindDef { RaceProps = new() }, new PawnKindDef() });
        Assert.Equal(new[] { cat }, ScenPart_StartingAnimal.RandomPets());
        Assert.Equal(1f, ScenPart_StartingAnimal.PetWeight(cat));
    }

    [Fact]
    public void OnlyPlayerAnimalsKeepTamenessComplete()
    {
        foreach (var pawn in new[] { new Pawn { Faction = Faction.OfPlayer }, new Pawn { Faction = new() }, null })
        {
            var tracker = new Pawn_TrainingTracker { pawn = pawn };
            tracker.TrainingTrackerTickRare();
            // A null pawn counts as non-player, so the test expects zero steps and nothing
            // learned.
            var player = pawn?.Faction == Faction.OfPlayer;
            Assert.Equal(player ? TrainableDefOf.Tameness.steps : 0, tracker.GetSteps(TrainableDefOf.Tameness));
            Assert.Equal(player, tracker.HasLearned(TrainableDefOf.Tameness));
        }
    }
}
