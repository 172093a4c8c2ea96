/*
 * xUnit tests drive the scene through Host.Play commands and check what the scripts do to
 * positions, colours, removed objects and quitting. Before each test, the constructor clears the
 * blocks' static counts and key flags, resets the other statics and reloads the scene, because
 * static fields survive a scene load. Parallel runs are disabled because every test shares the
 * static state of Host and the engine classes. Helpers look objects up by name to read their
 * renderer colour or compare their position.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    public GameTests()
    {
        case_1n.count = case_2n.count = case_3n.count = 0;
        case_1n.key_1 = case_2n.key_2 = case_3n.key_3 = false;
        Anarch.anarch_test = true;
        moov_lift.selected = 0;
        Host.Load();
    }

    /// <summary>
    /// Runs each command in order and joins their outputs, so one assertion can match text from
    /// several commands.
    /// </summary>
    static string Play(params string[] lines) => string.Concat(lines.Select(Host.Play));

    static Color Colour(string name) => GameObject.Find(name).GetComponent<Renderer>().material.color;

    static void At(string name, float x, float y, float z)
    {
        var position = GameObject.Find(name).transform.position;
        // Rounding to three places absorbs float error from rotations and repeated small moves.
        Assert.Equal((x, y, z), (Math.Round(position.x, 3), Math.Round(position.y, 3), Math.Round(position.z, 3)));
    }

    [Fact]
    public void CameraMovesAndTurns()
    {
        Play("hold W 10", "hold S 5", "hold Space 10", "hold LeftShift 2", "hold A 45", "hold W 10");
        At("Main Camera", 0, 3, -30.5f);
        Play("hold D 45", "hold W 10");
        At("Main Camera", 0, 3, -29.5f);
    }

    [Fact]
    public void TOpensTheStart()
    {
        Assert.Contains("startcase is gone\nstartwall is gone\nhelp_2 is gone\n", Play("hold T"));
    }

    [Fact]
    public void TPlaysTheMusic()
    {
        Assert.False(GameObject.Find("game").GetComponent<AudioSource>().isPlaying);
        Assert.StartsWith("game at (0.00, 0.00, 0.00) music playing\n", Play("hold T"));
    }

    [Fact]
    public void TStartsOneBoxASecond()
    {
        // After T is held for two frames and 57 frames of waiting, no clone exists. 123 more
        // frames bring the total to 182 frames after the load frame, by which point three clones
        // must stand at height 60, within 40 of the centre on x and z.
        Play("hold T 2", "wait 0.95");
        Assert.Null(GameObject.Find("box(Clone)"));
        Play("wait 2.05");
        var boxes = GameObject.FindObjectsOfType<GameObject>().Where(g => g.name == "box(Clone)").Select(g => g.transform.position).ToList();
        Assert.Equal(3, boxes.Count);
        Assert.All(boxes, p => Assert.True(p.y == 60 && Math.Abs(p.x) <= 40 && Math.Abs(p.z) <= 40));
    }

    [Fact]
    public void HitsCycleEachBlocksColourAndKeyBackToTheFirstOnTheFourth()
    {
        Cycle("case_1", () => case_1n.key_1, Color.blue, Color.red);
        Cycle("case_2", () => case_2n.key_2, Color.green, Color.cyan);
        Cycle("case_3", () => case_3n.key_3, Color.magenta, Color.grey);
    }

    static void Cycle(string block, Func<bool> key, Color first, Color third)
    {
        Assert.Equal(Color.black, Colour(block));
        // Four hits take the colour through first, yellow, third and back to first. The key flag
        // is true only at yellow.
        foreach (var colour in new[] { first, Color.yellow, third, first })
        {
            Play("hit " + block);
            Assert.Equal(colour, Colour(block));
            Assert.Equal(colour.Equals(Color.yellow), key());
        }
    }

    [Fact]
    public void PadIsBlueAndGoesOnlyWhenAllThreeBlocksAreYellow()
    {
        Assert.Equal(Color.blue, Colour("pad"));
        // Two hits each bring case_1 and case_2 to yellow, and one hit brings case_3 to its first
        // colour. The sixth hit makes all three yellow and removes the pad.
        Play("hit case_1", "hit case_1", "hit case_2", "hit case_2", "hit case_3");
        Assert.NotNull(GameObject.Find("pad"));
        Assert.EndsWith("pad is gone\n", Play("hit case_3"));
    }

    [Fact]
    public void DoorPartsAreBlueAtStart()
    {
        Assert.All(Enumerable.Range(1, 10), i => Assert.Equal(Color.blue, Colour("door_" + i)));
    }

    [Fact]
    public void ClickingTheFakeDoorRemovesIt()
    {
        Assert.Equal("fake_door is gone\n", Play("click fake_door"));
    }

    [Fact]
    public void ClickingALiftSelectsItAndUpDownMoveIt()
    {
        Play("hold UpArrow", "click lift_1");
        Assert.Equal(Color.green, Colour("lift_1"));
        Play("hold UpArrow 10", "hold DownArrow 2");
        At("lift_1", 15, 1, 20);
    }

    [Fact]
    public void ClickingThePlatformTakesControlFromTheLiftsAndTheArrowsMoveItAlongItsOwnAxes()
    {
        // Turning the platform 90 degrees makes its own axes differ from the world's. Five net
        // frames right and five net frames up end with x and z each 0.5 from the start, while
        // lift_1 stays put.
        GameObject.Find("platform").transform.Rotate(Vector3.up, 90);
        Play("click lift_1", "click platform");
        Assert.Equal(new[] { Color.green, Color.white, Color.white }, new[] { "platform", "lift_1", "lift_2" }.Select(Colour));
        Play("hold RightArrow 10", "hold LeftArrow 5", "hold UpArrow 10", "hold DownArrow 5");
        At("platform", 20.5f, 0, 20.5f);
        At("lift_1", 15, 0, 20);
    }

    [Fact]
    public void RReloadsTheSceneWithItsStaticsReset()
    {
        Play("hold T", "click lift_1", "hit case_1", "hit case_1", "hit case_2", "hit case_2", "hit case_3", "hit case_3");
        var old = GameObject.Find("case_1");
        // R, then six frames of waiting, reloads the scene, so case_1 becomes another object. A
        // single hit later turning it blue shows its count started again from zero.
        Play("hold R", "wait 0.1");
        Assert.NotSame(old, GameObject.Find("case_1"));
        Assert.NotNull(GameObject.Find("startwall"));
        Assert.NotNull(GameObject.Find("pad"));
        Assert.Equal(Color.white, Colour("lift_1"));
        Play("hit case_1", "hold T", "wait 1");
        Assert.Equal(Color.blue, Colour("case_1"));
        Assert.NotNull(GameObject.Find("box(Clone)"));
    }

    [Fact]
    public void EscapeOrTheCameraAtTheExitQuits()
    {
        // An untagged camera entering the exit leaves the game running, while a tagged one quits.
        // Host.Load then clears quit before Escape is tried.
        GameObject.Find("Main Camera").tag = "Untagged";
        Play("enter exit");
        Assert.False(Host.quit);
        GameObject.Find("Main Camera").tag = "MainCamera";
        Play("enter exit");
        Assert.True(Host.quit);
        Host.Load();
        Play("hold Escape");
        Assert.True(Host.quit);
    }
}
