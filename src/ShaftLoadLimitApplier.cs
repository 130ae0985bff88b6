/*
 * Overwrites ShaftManager's public static MAX_SHAFT_THROUGHPUT through reflection with the
 * configured megawatts, then logs the value.
 */
using System.Reflection;
using Mafi;
using Mafi.Core.Factory.MechanicalPower;

namespace ConfigurableMechanicalPower;

internal static class ShaftLoadLimitApplier
{
    public static void Apply(int shaftLoadLimitMw)
    {
        FieldInfo field = typeof(ShaftManager)
            .GetField("MAX_SHAFT_THROUGHPUT", BindingFlags.Static | BindingFlags.Public);

        // The target is null because the field is static.
        field.SetValue(null, MechPower.FromMw(shaftLoadLimitMw));
        Log.Info($"ConfigurableMechanicalPower: shaft load limit set to {shaftLoadLimitMw} MW");
    }
}
