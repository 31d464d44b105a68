/*
 * Runs the entry point on a copy of this test assembly, then checks the rewritten generic
 * parameters and the signature. Bad arguments must map to the expected exit codes.
 */
using IronRebuilder.Attributes;
using Mono.Cecil;
using System.IO;
using Xunit;

namespace IronRebuilder.Tests;

public class ProgramTests
{
    /// <summary>
    /// Only TEnum is marked, so only it should gain the Enum constraint.
    /// </summary>
    private static void Marked<[GenericEnum] TEnum, TOther>()
    {
    }

    [Fact]
    public void RebuildsAndSigns()
    {
        var copy = Path.GetTempFileName();
        File.Copy(typeof(ProgramTests).Assembly.Location, copy, true);
        // 0 is ExitCodes.Sucess.
        Assert.Equal(0, Program.Main(["-f", copy, "-s", "key.snk"]));
        using var assembly = AssemblyDefinition.ReadAssembly(copy);
        // Methods[0] relies on Marked being the first method declared here.
        var parameters = assembly.MainModule.GetType(typeof(ProgramTests).FullName).Methods[0].GenericParameters;
        Assert.Equal("System.Enum", Assert.Single(parameters[0].Constraints).ConstraintType.FullName);
        Assert.Empty(parameters[0].CustomAttributes);
        Assert.Empty(parameters[1].Constraints);
        Assert.True(assembly.Name.HasPublicKey);
    }

    /// <summary>
    /// No arguments should give 2, InvalidArgument, and a missing file should give 1, Fail.
    /// </summary>
    [Theory]
    [InlineData(2)]
    [InlineData(1, "-f", "missing.dll")]
    public void ReportsMistakes(int expected, params string[] args) => Assert.Equal(expected, Program.Main(args));
}
