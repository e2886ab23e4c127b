/*
 * Tests the male-milk comp on the stub game: a helper ticks a new animal for whole game days, a
 * theory checks which Gendel, gender and milkable settings show progress, and a fact runs the
 * loaded work giver's job through to the carried stack.
 */
#:package xunit.v3@4.0.3
#:project ../src/MaleHave.csproj
using MaleHave;
using RimWorld;
using Verse;
using Xunit;
using static Verse.Gender;

public class MaleHaveTests
{
    static MaleProduct Raise(int gendel, Gender gender, bool milkable, int days)
    {
        var animal = new Pawn(new CompProperties_MaleMilk { Gendel = gendel, Cycle = 2, productAmount = 7 }) { gender = gender };
        animal.ageTracker.CurLifeStage.milkable = milkable;
        var comp = animal.TryGetComp<MaleProduct>();
        for (int tick = 0; tick < days * 60000; tick++)
        {
            comp.CompTick();
        }
        return comp;
    }

    [Theory]
    [InlineData(0, None, true, true)]
    [InlineData(1, Male, true, true)]
    [InlineData(2, Female, true, true)]
    [InlineData(3, Female, true, true)]
    [InlineData(2, Male, true, false)]
    [InlineData(1, Male, false, false)]
    public void ShowsHalfWhenActive(int gendel, Gender gender, bool milkable, bool active)
    {
        // Each row expects one day at Cycle 2 to read 50% when active and to give no text at all
        // when inactive.
        Assert.Equal(active ? "产出进度: 50%" : null, Raise(gendel, gender, milkable, 1).CompInspectStringExtra());
    }

    [Fact]
    public void HandlerGathersWhenFull()
    {
        DefDatabase.LoadMod(AppContext.GetData("EntryPointFileDirectoryPath") + "/..");
        var giver = (WorkGiver_MaleHave)Activator.CreateInstance(DefDatabase.AllDefs.OfType<WorkGiverDef>().Single().giverClass)!;
        Assert.Null(giver.JobOnThing(Raise(1, Male, true, 1).parent));
        var handler = new Pawn();
        var driver = giver.JobOnThing(Raise(1, Male, true, 2).parent)!.MakeDriver(handler);
        // The loop runs 999 ticks and the driver must still be working, so the 1000th tick
        // finishes it; the full comp then yields exactly its productAmount of 7.
        for (int tick = 1; tick < 1000; tick++)
        {
            driver.Tick();
        }
        Assert.False(driver.done);
        driver.Tick();
        Assert.True(driver.done);
        Assert.Equal(7, handler.carried.Single().stackCount);
    }
}
