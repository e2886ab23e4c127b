/*
 * RimWorld's DefOf loader fills Harvest with the JobDef of matching defName.
 */
using RimWorld;
using Verse;

namespace MaleHave
{
    [DefOf]
    public static class JobDefOf_MaleHave
    {
        public static JobDef Harvest;
    }
}
