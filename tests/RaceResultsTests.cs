/*
 * Runs the start with its arguments, captures all console output, and compares it with the
 * expected rows, player position, win-panel flag and scene loads.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

public class RaceResultsTests
{
    //What the start prints, less the scale lines that BindPlayerScore logs
    static string Run(params string[] args)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        Example.Main(args);
        // Vector3 is a record struct, so its printed form begins with "Vector3".
        return string.Join("\n", output.ToString().Split('\n').Where(line => !line.StartsWith("Vector3")));
    }

    [Fact]
    public void ShowsEachRaceResults()
    {
        Assert.StartsWith("1 Red\n2 Blue\n3 Green\nPlayer position: 2, win panel shown: False\n1 Blue\n2 Red\n"
            + "Player position: 1, win panel shown: True\n1 Green\nPlayer position: 1, win panel shown: True\n"
            + "Player position: 1, win panel shown: True\nResults", Run("Blue", "Red,Blue,Green", "Blue,Red", "Green", ""));
    }

    [Fact]
    public void ButtonsCloseAndLoadScenes()
    {
        // With only a player name there are no races, so just the button lines print.
        Assert.Equal("Results window shown: False\nLoading scene Level_001\nLoading scene MainMenu\n", Run("Blue"));
    }
}
