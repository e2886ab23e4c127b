/*
 * Tracks a pawn's fullness toward a gatherable product for the work giver and job driver in this
 * namespace. The base class raises fullness over Props.Cycle days while Active holds, and
 * gathering yields Props.productAmount of Props.productDef.
 */
using RimWorld;
using Verse;

namespace MaleHave
{
    public class MaleProduct : CompHasGatherableBodyResource
    {

        protected override int GatherResourcesIntervalDays => Props.Cycle;
        protected override int ResourceAmount => Props.productAmount;
        protected override ThingDef ResourceDef => Props.productDef;

        public CompProperties_MaleMilk Props
        {
            get
            {
                // The cast throws if the comp was given other properties.
                return (CompProperties_MaleMilk)this.props; 
            }
        }

        /// <summary>
        /// Fullness is saved under this key, and the same text is also the translation key in the
        /// inspect string.
        /// </summary>
        protected override string SaveKey => "产出进度";

        protected override bool Active
        {
            get
            {
                if (!base.Active)
                {
                    return false;
                }
                var pawn = this.parent as Pawn;
                // Gendel picks the required gender. A null parent passes every check, and any
                // value outside 0 to 2 only requires a milkable life stage.
                if (Props.Gendel == 0)
                {
                    return (pawn == null || pawn.gender == Gender.None) && (pawn == null || pawn.ageTracker.CurLifeStage.milkable);
                }
                else if (Props.Gendel == 1)
                {
                    return (pawn == null || pawn.gender == Gender.Male) && (pawn == null || pawn.ageTracker.CurLifeStage.milkable);
                }
                else if (Props.Gendel == 2)
                {
                    return (pawn == null || pawn.gender == Gender.Female) && (pawn == null || pawn.ageTracker.CurLifeStage.milkable);
                }
                else
                {
                    return (pawn == null || pawn.ageTracker.CurLifeStage.milkable);
                }
            }
        }

        public override string CompInspectStringExtra()
        {
            // Inactive pawns show no progress line.
            if (!this.Active)
            {
                return null;
            }

            return "产出进度".Translate() + ": " + this.Fullness.ToStringPercent();
        }
    }
}
