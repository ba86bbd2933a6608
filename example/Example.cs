/*
 * Fills the def database with pawn kinds from the arguments and runs the mod's startup class
 * constructors. It then prints each random pet with its weight, and the tameness state that a
 * player pawn and a non-player pawn keep after a rare tick.
 */
#:project ../src/RandomPetUnlocked.csproj
#:property PublishAot=false
// Plays the game's part. Arguments: pawn kinds as name[:animal][:mech].
using System.Runtime.CompilerServices;
using RimWorld;
using Verse;

foreach (var arg in args)
{
    var flags = arg.Split(':');
    // A bare name leaves RaceProps null, while "cat:animal" gives Animal true and IsMechanoid
    // false.
    DefDatabase<PawnKindDef>.AllDefs.Add(new PawnKindDef
    {
        defName = flags[0],
        RaceProps = flags.Length > 1 ? new() { Animal = flags.Contains("animal"), IsMechanoid = flags.Contains("mech") } : null
    });
}
foreach (var type in typeof(RandomPetUnlocked.RandomPetUnlocked_Init).Assembly.GetTypes())
{
    // This loop runs after the def loop, so the defs are already registered when these
    // constructors run.
    if (type.IsDefined(typeof(StaticConstructorOnStartupAttribute), false))
        RuntimeHelpers.RunClassConstructor(type.TypeHandle);
}
foreach (var kind in ScenPart_StartingAnimal.RandomPets())
    Console.WriteLine($"pet {kind.defName} weight {ScenPart_StartingAnimal.PetWeight(kind)}");
foreach (var faction in new[] { Faction.OfPlayer, new Faction() })
{
    var tracker = new Pawn_TrainingTracker { pawn = new Pawn { Faction = faction } };
    tracker.TrainingTrackerTickRare();
    Console.WriteLine($"{(faction == Faction.OfPlayer ? "player" : "other")} tameness steps {tracker.GetSteps(TrainableDefOf.Tameness)} learned {tracker.HasLearned(TrainableDefOf.Tameness)}");
}
