/*
 * Runs the intro scene in half-second slices, checking which letter shows and that level 2 loads
 * after two rounds.
 */
using UnityEngine;
using Xunit;
using static Scene;

public class IntroTests
{
    [Fact]
    public void Intro_shows_each_letter_for_a_second_twice_then_loads_level_2()
    {
        Enter(1);
        Many<MeshRenderer>("y", "b", "p", "m");
        Add<script_2>("intro");

        // Starting half a second in, each check falls mid-second, so eight checks cover two rounds
        // of y, b, p and m.
        Host.Run(0.5);
        for (int round = 0; round < 2; round++)
            foreach (string letter in new[] { "y", "b", "p", "m" })
            {
                Host.Run(0.5);
                Assert.Equal(new[] { letter == "y", letter == "b", letter == "p", letter == "m" },
                    new[] { Shown("y"), Shown("b"), Shown("p"), Shown("m") });
                Host.Run(0.5);
            }
        // At 8.5 s the level is still 1; the next 0.1 s must load level 2.
        Assert.Equal(1, Application.loadedLevel);
        Host.Run(0.1);
        Assert.Equal(2, Application.loadedLevel);
    }
}
