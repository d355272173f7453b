/*
 * Runs Program.Main with Console.Out redirected to a StringWriter, restoring the real writer in
 * finally even if Main throws, then requires exactly these five lines after trimming and splitting
 * on Environment.NewLine.
 */
using System;
using System.IO;
using Xunit;

public class ExampleTests : SceneTest
{
    [Fact]
    public void TheExampleRunsEntersTriggersDiesAndRespawnsAtTheCheckpoint()
    {
        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        try { Program.Main(); }
        finally { Console.SetOut(console); }

        Assert.Equal(new[]
        {
            "accel on ice: 60",
            "player speed: 10",
            "door before death: (0.00, 4.00, 50.00)",
            "door after death: (0.00, 0.00, 50.00)",
            "player after respawn: (0.00, 0.00, 30.00)",
        }, output.ToString().Trim().Split(Environment.NewLine));
    }
}
