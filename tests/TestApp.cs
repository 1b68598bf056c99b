using System;
using System.IO;
using System.Runtime.CompilerServices;
using Avalonia;
using Avalonia.Headless;
using Fentelin.Gui;

[assembly: AvaloniaTestApplication(typeof(Fentelin.Tests.TestApp))]

// The tests share the settings, the statistics store and the temporary configuration folder.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Fentelin.Tests;

/// <summary>Starts the program's App headless for the view tests.</summary>
public static class TestApp
{
    /// <summary>Points the user's configuration folder at a temporary one before any test runs.</summary>
    [ModuleInitializer]
    internal static void UseTemporaryConfiguration() =>
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME",
                                           Directory.CreateTempSubdirectory("fentelin-tests").FullName);

    public static AppBuilder BuildAvaloniaApp() =>
        AppBuilder.Configure<App>().UseHeadless(new AvaloniaHeadlessPlatformOptions());
}
