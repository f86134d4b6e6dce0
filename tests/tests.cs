/*
 * Each test uses reflection to write a stub LVNXGApplication into the helper's private static
 * _mAppInstance, runs one helper job, and compares the console lines the stub prints with the
 * arguments it was given. The last test marks the stored application invalid and expects each job
 * to throw ArgumentNullException without reaching the stub.
 */
#:package xunit.v3@3.2.2
#:project ../src/NationalInstruments.ConversionUtility.Helper
using System.Reflection;
using Xunit;
using NationalInstruments.LVNXG.COMServer.Interfaces;
using NationalInstruments.TestStand.ConversionUtility.Helper;
using static NationalInstruments.TestStand.ConversionUtility.Helper.ConversionUtilityHelper;

public class ConversionUtilityHelperTests
{
    static string Run(LVNXGApplication app, Action call)
    {
        // The static field and Console output are shared by the whole process, so every call sets
        // both again before running the job.
        typeof(ConversionUtilityHelper).GetField("_mAppInstance", BindingFlags.NonPublic | BindingFlags.Static)!.SetValue(null, app);
        var output = new StringWriter();
        Console.SetOut(output);
        call();
        return output.ToString().Trim();
    }

    [Fact]
    public void CreatesProject() =>
        Assert.Equal("CreateProject P", Run(new(), () => Assert.Equal("P", CreateProject("P"))));

    [Fact]
    public void CreatesWrapperVI() =>
        Assert.Equal("CreateWrapperVIandAddToProject P Q N T", Run(new(), () => CreateWrapperVI("P", "Q", "N", "T")));

    [Fact]
    public void SetsBuildTargetsToGLL() =>
        Assert.Equal("UpdateBuildTargetsToGLL P", Run(new(), () => SetBuildTargetsToGLL("P")));

    [Fact]
    public void DropsInvalidApplicationAndAsksComAgain()
    {
        var app = new LVNXGApplication();
        Run(app, () => SetBuildTargetsToGLL("P"));
        // From here on, the same object stays in the field but reports itself invalid.
        app.IsValid = false;
        Assert.Empty(Run(app, () => Assert.Throws<ArgumentNullException>(() => CreateProject("P"))));
        // Run writes the invalid app back into the field, yet the job is still expected to throw
        // instead of printing the stub's line.
        Assert.DoesNotContain("UpdateBuildTargetsToGLL", Run(app, () => Assert.Throws<ArgumentNullException>(() => SetBuildTargetsToGLL("P"))));
    }
}
