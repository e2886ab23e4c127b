/*
 * Script run of the mod: ticks a male animal with the male-milk comp for one game day, prints its
 * inspect text, then has a handler finish the gather job and prints the carried stack.
 */
#:project ../src/MaleHave.csproj
using MaleHave;
using RimWorld;
using Verse;

DefDatabase.LoadMod(".");
var animal = new Pawn(new CompProperties_MaleMilk { productDef = new ThingDef { defName = "Milk" }, productAmount = 10 }) { gender = Gender.Male };
animal.ageTracker.CurLifeStage.milkable = true;
var comp = animal.TryGetComp<MaleProduct>();
for (int tick = 0; tick < 60000; tick++)
{
    comp.CompTick();
}
Console.WriteLine(comp.CompInspectStringExtra());
var handler = new Pawn();
var driver = new WorkGiver_MaleHave().JobOnThing(animal).MakeDriver(handler);
while (!driver.done)
{
    driver.Tick();
}
Console.WriteLine($"Gathered: {handler.carried[0].stackCount} {handler.carried[0].def.defName}");
