// Plain stand-in for the game: only what the mod, its example and its tests use.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using RimWorld;
using Verse;

namespace Verse
{
    public enum Gender { None, Male, Female }

    public class Def { public string defName; }

    public class ThingDef : Def { }

    public class JobDef : Def { public Type driverClass; }

    public class WorkGiverDef : Def { public Type giverClass; }

    public class LifeStageDef { public bool milkable; }

    public class Pawn_AgeTracker { public LifeStageDef CurLifeStage = new LifeStageDef(); }

    public class CompProperties { public Type compClass; }

    public class Thing { public ThingDef def; public int stackCount; }

    public class Pawn
    {
        public Gender gender;
        public Pawn_AgeTracker ageTracker = new Pawn_AgeTracker();
        public List<object> comps = new List<object>();
        public List<Thing> carried = new List<Thing>();
        public Pawn(params CompProperties[] props)
        {
            foreach (var p in props)
            {
                var comp = (CompHasGatherableBodyResource)Activator.CreateInstance(p.compClass);
                comp.parent = this;
                comp.props = p;
                comps.Add(comp);
            }
        }
    }

    public static class Extensions
    {
        public static T TryGetComp<T>(this Pawn pawn) => pawn.comps.OfType<T>().FirstOrDefault();
        /// <summary>
        /// Gives the key back unchanged; RimWorld's Translate looks it up in the active language's
        /// keyed strings.
        /// </summary>
        public static string Translate(this string key) => key;
        public static string ToStringPercent(this float f) => f.ToString("0%");
    }

    public static class DefDatabase
    {
        public static List<Def> AllDefs = new List<Def>();
        public static void LoadMod(string folder)
        {
            var types = Directory.GetFiles(folder + "/Assemblies", "*.dll").SelectMany(dll => Assembly.LoadFrom(dll).GetTypes()).ToList();
            foreach (var e in Directory.GetFiles(folder + "/Defs", "*.xml").SelectMany(xml => XElement.Load(xml).Elements()))
            {
                var def = (Def)Activator.CreateInstance(Type.GetType("Verse." + e.Name.LocalName));
                foreach (var child in e.Elements())
                {
                    var field = def.GetType().GetField(child.Name.LocalName);
                    field?.SetValue(def, field.FieldType == typeof(Type) ? types.First(t => t.FullName == child.Value) : (object)child.Value);
                }
                AllDefs.Add(def);
            }
            foreach (var field in types.Where(t => t.IsDefined(typeof(DefOf))).SelectMany(t => t.GetFields()))
            {
                field.SetValue(null, AllDefs.First(d => d.defName == field.Name));
            }
        }
    }
}

namespace RimWorld
{
    public class DefOf : Attribute { }

    public class Job
    {
        public JobDef def;
        public Pawn targetA;
        public JobDriver_GatherAnimalBodyResources MakeDriver(Pawn pawn)
        {
            var driver = (JobDriver_GatherAnimalBodyResources)Activator.CreateInstance(def.driverClass);
            driver.pawn = pawn;
            driver.job = this;
            return driver;
        }
    }

    public abstract class WorkGiver_GatherAnimalBodyResources
    {
        protected abstract JobDef JobDef { get; }
        protected abstract CompHasGatherableBodyResource GetComp(Pawn animal);
        /// <summary>
        /// Checks only ActiveAndFull; RimWorld's HasJobOnThing also checks the animal's faction,
        /// downed state and whether the pawn can reserve it.
        /// </summary>
        public Job JobOnThing(Pawn animal) => GetComp(animal)?.ActiveAndFull == true ? new Job { def = JobDef, targetA = animal } : null;
    }

    public abstract class JobDriver_GatherAnimalBodyResources
    {
        public Pawn pawn;
        public Job job;
        public bool done;
        float progress;
        protected abstract float WorkTotal { get; }
        protected abstract CompHasGatherableBodyResource GetComp(Pawn animal);
        public void Tick()
        {
            if (++progress >= WorkTotal)
            {
                GetComp(job.targetA).Gathered(pawn);
                done = true;
            }
        }
    }

    public abstract class CompHasGatherableBodyResource
    {
        public Pawn parent;
        public CompProperties props;
        public float Fullness;
        protected abstract int GatherResourcesIntervalDays { get; }
        protected abstract int ResourceAmount { get; }
        protected abstract ThingDef ResourceDef { get; }
        protected abstract string SaveKey { get; }
        protected virtual bool Active => true;
        public bool ActiveAndFull => Active && Fullness >= 1f;
        public void CompTick()
        {
            if (Active)
            {
                Fullness = Math.Min(1f, Fullness + 1f / (GatherResourcesIntervalDays * 60000f));
            }
        }
        public void Gathered(Pawn doer)
        {
            // Always gives the doer the full rounded amount to carry; RimWorld's Gathered first
            // rolls the doer's gather-yield stat and places the product on the map nearby.
            doer.carried.Add(new Thing { def = ResourceDef, stackCount = (int)Math.Round(ResourceAmount * Fullness) });
            Fullness = 0f;
        }
        public virtual string CompInspectStringExtra() => null;
    }
}
