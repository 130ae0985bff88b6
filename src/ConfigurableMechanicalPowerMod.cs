/*
 * A data-only mod that logs on construction, passes prototype registration to
 * ConfigurableMechanicalPowerData and renames an older saved config key.
 */
using Mafi;
using Mafi.Collections;
using Mafi.Core.Mods;

namespace ConfigurableMechanicalPower;

public sealed class ConfigurableMechanicalPowerMod : DataOnlyMod
{
    public ConfigurableMechanicalPowerMod(ModManifest manifest) : base(manifest)
    {
        Log.Info("ConfigurableMechanicalPower: loaded");
    }

    public override void RegisterPrototypes(ProtoRegistrator registrator)
    {
        registrator.RegisterData<ConfigurableMechanicalPowerData>();
    }

    public override void MigrateJsonConfig(VersionSlim savedVersion, Dict<string, object> savedValues)
    {
        // Copies the old value only when the new key is absent, so a saved new value wins, and the
        // old key is kept.
        if (savedValues.ContainsKey("custom_flywheel_storage_mw_sec")
            && !savedValues.ContainsKey("flywheel_storage_mw_sec"))
        {
            savedValues["flywheel_storage_mw_sec"] = savedValues["custom_flywheel_storage_mw_sec"];
        }
    }
}
