/*
 * Hands out the Harvest job for animals with a MaleProduct comp, reusing the base class's target
 * checks.
 */
using RimWorld;
using Verse;

namespace MaleHave
{
    public class WorkGiver_MaleHave : WorkGiver_GatherAnimalBodyResources
    {
        protected override JobDef JobDef
        {
            get
            {
                return JobDefOf_MaleHave.Harvest;
            }
        }
        /// <summary>
        /// This must find the same comp as the job driver's lookup.
        /// </summary>
        protected override CompHasGatherableBodyResource GetComp(Pawn animal)
        {
            return animal.TryGetComp<MaleProduct>();
        }
    }
}
