/*
 * Reads two integers from the mod's JSON config while prototypes are registered. The shaft load
 * limit goes to ShaftLoadLimitApplier, and the flywheel storage value replaces the vanilla
 * flywheel's inertia parameter.
 */
using Mafi;
using Mafi.Base.Prototypes.Machines.PowerGenerators;
using Mafi.Core.Factory.MechanicalPower;
using Mafi.Core.Mods;
using static Mafi.MechPowerExtensions;
using static Mafi.DurationExtensions;

namespace ConfigurableMechanicalPower;

internal class ConfigurableMechanicalPowerData : IModData
{
    public void RegisterData(ProtoRegistrator registrator)
    {
        var mod = (ConfigurableMechanicalPowerMod) registrator.ActiveMod;
        int shaftLoadLimitMw = mod.JsonConfig.GetInt("shaft_load_limit_mw");
        int flywheelStorageMwSec = mod.JsonConfig.GetInt("flywheel_storage_mw_sec");

        // The shaft limit is set before the flywheel lookup, so it is already applied if
        // GetOrThrow throws.
        ShaftLoadLimitApplier.Apply(shaftLoadLimitMw);
        ApplyVanillaFlywheelStorage(registrator, flywheelStorageMwSec);
    }

    private static void ApplyVanillaFlywheelStorage(ProtoRegistrator registrator, int storageMwSec)
    {
        var vanillaFlywheel = registrator.PrototypesDb
            .GetOrThrow<FlyWheelEntityProto>(Mafi.Base.Ids.Machines.Flywheel);

        // Replaces any existing inertia parameter with 1 MW over the configured seconds; for
        // example, 300 gives Seconds(300), which is logged as 300 MW-seconds.
        vanillaFlywheel.AddOrReplaceParam(
            new ShaftInertiaProtoParam(
                MwMech(1),
                Seconds(storageMwSec)
            )
        );
        Log.Info($"ConfigurableMechanicalPower: vanilla flywheel storage set to {storageMwSec} MW-seconds");
    }
}
