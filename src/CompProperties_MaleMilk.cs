/*
 * Holds the product settings set in XML and binds MaleProduct as the comp class.
 */
using Verse;

namespace MaleHave
{
    public class CompProperties_MaleMilk : CompProperties
    {
        public ThingDef productDef;
        public int productAmount = 1;
        /// <summary>
        /// Gender filter: 0 None, 1 Male, 2 Female, any other value allows every gender.
        /// </summary>
        public int Gendel = 1;
        public int Cycle = 1;        
        public CompProperties_MaleMilk()
        {
            compClass = typeof(MaleProduct);
        }
    }
}
