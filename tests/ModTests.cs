/*
 * Runs the mod's load via GameLoader on setting strings, then checks the static shaft limit and
 * the flywheel's inertia param that result.
 */
using Mafi.Core.Factory.MechanicalPower;
using Xunit;
using static Mafi.MechPowerExtensions;
using static Mafi.DurationExtensions;

namespace ConfigurableMechanicalPower.Tests;

// One class: its tests, which set the static shaft limit, never run in parallel.
public class ModTests
{
    [Fact]
    public void LoadSetsShaftLimitAndFlywheelStorageFromSettings()
    {
        var inertia = GameLoader.Load("shaft_load_limit_mw=12", "flywheel_storage_mw_sec=90");

        Assert.Equal(12, ShaftManager.MAX_SHAFT_THROUGHPUT.Mw);
        // Power is expected at 1 MW, while the 90 from flywheel_storage_mw_sec becomes the
        // duration in seconds.
        Assert.Equal(new ShaftInertiaProtoParam(MwMech(1), Seconds(90)), inertia);
    }

    [Fact]
    public void OldStorageKeyIsCarriedOverOnlyWhenNewKeyIsAbsent()
    {
        Assert.Equal(Seconds(40),
            GameLoader.Load("shaft_load_limit_mw=8", "custom_flywheel_storage_mw_sec=40").Duration);
        // When both keys are given, the new key's 70 wins over the old key's 40.
        Assert.Equal(Seconds(70),
            GameLoader.Load("shaft_load_limit_mw=8", "custom_flywheel_storage_mw_sec=40",
                "flywheel_storage_mw_sec=70").Duration);
    }
}
