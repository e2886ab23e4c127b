/*
 * Drives the Harvest job with the base gathering logic, changing only the work amount and which
 * comp is harvested.
 */
using RimWorld;
using Verse;

namespace MaleHave
{
    public class JobDriver_MaleHave : JobDriver_GatherAnimalBodyResources
    {
        protected override float WorkTotal
        {
            get
            {
                return 1000f;
            }
        }
        protected override CompHasGatherableBodyResource GetComp(Pawn animal)
        {
            return animal.TryGetComp<MaleProduct>();
        }
    }
}
