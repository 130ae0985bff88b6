// Does the game's part of loading the mod, with saved settings given as key=value arguments.
using System;
using ConfigurableMechanicalPower;
using Mafi.Base;
using Mafi.Base.Prototypes.Machines.PowerGenerators;
using Mafi.Core.Factory.MechanicalPower;
using Mafi.Core.Mods;

var inertia = GameLoader.Load(args);
Console.WriteLine($"Shaft limit: {ShaftManager.MAX_SHAFT_THROUGHPUT.Mw} MW");
Console.WriteLine($"Flywheel inertia: {inertia.Power.Mw} MW for {inertia.Duration.Seconds} s");

public static class GameLoader
{
    // Returns the vanilla flywheel's inertia param after the mod's load.
    public static ShaftInertiaProtoParam Load(params string[] savedSettings)
    {
        var mod = new ConfigurableMechanicalPowerMod(new ModManifest());
        foreach (string setting in savedSettings)
        {
            var pair = setting.Split('=');
            mod.JsonConfig[pair[0]] = pair[1];
        }
        // Migrated in place, so the mod reads the migrated config.
        mod.MigrateJsonConfig(default, mod.JsonConfig);

        var flywheel = new FlyWheelEntityProto();
        var registrator = new ProtoRegistrator { ActiveMod = mod };
        registrator.PrototypesDb.Add(Ids.Machines.Flywheel, flywheel);

        mod.RegisterPrototypes(registrator);
        return (ShaftInertiaProtoParam) flywheel.Params[typeof(ShaftInertiaProtoParam)];
    }
}
