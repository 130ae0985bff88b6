// A plain stand-in for the host game's assemblies: only the members that the mod calls.
using System;
using Mafi.Collections;

namespace Mafi
{
    public static class Log
    {
        public static void Info(string message) => Console.WriteLine(message);
    }

    public record struct MechPower(int Mw)
    {
        public static MechPower FromMw(int mw) => new(mw);
    }

    public record struct Duration(int Seconds);

    // Plain static methods: the mod calls them as simple names through `using static`.
    public static class MechPowerExtensions
    {
        public static MechPower MwMech(int mw) => new(mw);
    }

    public static class DurationExtensions
    {
        public static Duration Seconds(int seconds) => new(seconds);
    }

    public struct VersionSlim
    {
    }
}

namespace Mafi.Collections
{
    public class Dict<TKey, TValue> : System.Collections.Generic.Dictionary<TKey, TValue>
    {
    }
}

namespace Mafi.Core.Mods
{
    public interface IModData
    {
        void RegisterData(ProtoRegistrator registrator);
    }

    public class ModManifest
    {
    }

    public class ModJsonConfig : Dict<string, object>
    {
        public int GetInt(string key) => Convert.ToInt32(this[key]);
    }

    public abstract class DataOnlyMod
    {
        protected DataOnlyMod(ModManifest manifest)
        {
        }

        public ModJsonConfig JsonConfig { get; } = new();

        public abstract void RegisterPrototypes(ProtoRegistrator registrator);

        public virtual void MigrateJsonConfig(VersionSlim savedVersion, Dict<string, object> savedValues)
        {
        }
    }

    public class ProtosDb : Dict<string, object>
    {
        public T GetOrThrow<T>(string id) => (T) this[id];
    }

    public class ProtoRegistrator
    {
        public DataOnlyMod ActiveMod;
        public ProtosDb PrototypesDb = new();

        public void RegisterData<T>() where T : IModData, new() => new T().RegisterData(this);
    }
}

namespace Mafi.Core.Factory.MechanicalPower
{
    public static class ShaftManager
    {
        public static MechPower MAX_SHAFT_THROUGHPUT;
    }

    public record struct ShaftInertiaProtoParam(MechPower Power, Duration Duration);
}

namespace Mafi.Base
{
    public static class Ids
    {
        public static class Machines
        {
            public const string Flywheel = "Flywheel";
        }
    }
}

namespace Mafi.Base.Prototypes.Machines.PowerGenerators
{
    public class FlyWheelEntityProto
    {
        public Dict<Type, object> Params = new();

        public void AddOrReplaceParam(object param) => Params[param.GetType()] = param;
    }
}
