/*
 * Checks that the core and decoders localisation classes resolve to non-empty English texts, with
 * the placeholders their callers pass to string.Format. Also checks that settings serialised
 * through the System.Text.Json source-generated SettingsContext come back with the values set.
 */
using System.Linq;
using System.Reflection;
using System.Text.Json;
using Fentelin.Decoders;
using Fentelin.Settings;
using Xunit;

namespace Fentelin.Tests;

/// <summary>Jobs 26, 27 and 28: the string resources and the settings context.</summary>
public class LibrariesTests
{
    /// <summary>
    /// Reads every static string property of a resource class by reflection, public or not, and
    /// returns their values.
    /// </summary>
    static string?[] Texts(System.Type resource) =>
        resource.GetProperties(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(p => p.PropertyType == typeof(string) && p.Name != "_") // "_" reads the empty key
                .Select(p => (string?)p.GetValue(null))
                .ToArray();

    [Fact]
    public void Core_strings_resolve_to_their_English_text()
    {
        // The exact count fails on any string added to or removed from the core resources.
        Assert.Equal(191, Texts(typeof(Localization.Core)).Length);
        Assert.All(Texts(typeof(Localization.Core)), t => Assert.False(string.IsNullOrEmpty(t)));
        Assert.Equal("Image without headers is 6144 bytes long",
                     string.Format(Localization.Core.Image_without_headers_is_0_bytes_long, 6144));
    }

    [Fact]
    public void Decoders_strings_resolve_with_the_placeholders_the_decoders_pass()
    {
        // The decoders' count is only a lower bound, so adding strings doesn't fail this test.
        Assert.True(Texts(typeof(Decoders.Localization)).Length >= 879);
        Assert.All(Texts(typeof(Decoders.Localization)), t => Assert.False(string.IsNullOrEmpty(t)));
        Assert.Equal("Disc has 2 layers", string.Format(Decoders.Localization.Disc_has_0_layers, 2));
    }

    [Fact]
    public void Settings_with_statistics_survive_a_round_trip_through_the_context()
    {
        var settings = new DicSettings
        {
            GdprCompliance = 1,
            ShareReports   = true,
            Stats          = new StatsSettings { CommandStats = true, MediaStats = true }
        };

        // Both directions use the same generated type info, DicSettings from
        // SettingsContext.Default.
        DicSettings? back =
            JsonSerializer.Deserialize(JsonSerializer.Serialize(settings, SettingsContext.Default.DicSettings),
                                       SettingsContext.Default.DicSettings);

        Assert.NotNull(back);
        Assert.Equal(1UL, back.GdprCompliance);
        Assert.True(back.ShareReports);
        Assert.True(back.Stats!.CommandStats && back.Stats.MediaStats);
        // DeviceStats was never set, so it comes back with its default false.
        Assert.False(back.Stats.DeviceStats);
    }
}
