/*
 * Drives the game through Program.Main with scripted arguments, then checks the statics the
 * scripts leave behind. Each Main call first reloads Menu, which clears the scene and its
 * coroutines, so every test starts from a fresh scene. PlayerLoop.frames is never reset, though,
 * so time keeps growing across calls and across tests. Car reads whichever CarMovement woke last,
 * which is the car from the latest race load.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests
{
    static Transform Car => CarMovement.instance.transform;

    [Fact]
    public void MenuCarSpinsAndPlayLoadsTheRace()
    {
        Program.Main(new[] { "10" });
        // The test expects one degree of spin per frame, so 10 frames give 10°.
        Assert.Equal(10, GameObject.Find("MenuCar").transform.eulerAngles.y, 3);
        Program.Main(new[] { "Play.ChangeSc" });
        Assert.Equal("SampleScene", SceneManager.active);
    }

    [Fact]
    public void CarDrivesAlongXWhilePointsGrowAndTheCameraFollows()
    {
        Program.Main(new[] { "Play.ChangeSc", "10" });
        var x = Car.position.x;
        PlayerLoop.Play(50);
        // 50 frames × 0.02 s × speed 20 move the car 20 units along x, because it faces +x.
        Assert.Equal(x + 20, Car.position.x, 2);
        // Points rise once per frame, so the 10 frames played before plus the 50 here give 60.
        Assert.Equal(60, GlobalDb.instance.points);
        var camera = GameObject.Find("Camera").transform.position;
        Assert.Equal((Car.position.x, 8.050001f, -9.48f), (camera.x, camera.y, camera.z));
    }

    [Fact]
    public void UpAndDownSteerOnlyWhileHeldAndAlive()
    {
        Program.Main(new[] { "Play.ChangeSc", "Down.OnPress", "10", "Down.OnRelease", "10" });
        // Ten held frames add 10° to the starting heading of 90, giving 100. Past 90° the cosine
        // in forward turns negative, so z drops below zero.
        Assert.Equal(100, Car.eulerAngles.y, 3);
        Assert.True(Car.position.z < 0);
        Program.Main(new[] { "Play.ChangeSc", "Up.OnPress", "10" });
        Assert.Equal(80, Car.eulerAngles.y, 3);
        CarMovement.instance.alive = false;
        PlayerLoop.Play(10);
        Assert.Equal(80, Car.eulerAngles.y, 3);
    }

    [Fact]
    public void TurnButtonsTurnEverFasterWhileTheMouseIsHeld()
    {
        Program.Main(new[] { "Play.ChangeSc", "Left.btnClick", "mouse", "10" });
        var first = Car.eulerAngles.y - 90;
        PlayerLoop.Play(10);
        Assert.True(first > 0 && Car.eulerAngles.y - 90 > 2 * first);
        Program.Main(new[] { "Play.ChangeSc", "Right.btnClick", "10", "free", "1", "mouse", "10" });
        Assert.Equal(90 - 2 * first, Car.eulerAngles.y, 3);
    }

    [Fact]
    public void SpawnerSendsWhitePoliceThenBlackAndBlockadesAheadOfTheCar()
    {
        Program.Main(new[] { "Play.ChangeSc", "300" });
        Assert.Contains(PlayerLoop.scene, o => o.name == "PoliceCarWhite(Clone)");
        Assert.DoesNotContain(PlayerLoop.scene, o => o.name == "PoliceCarBlack(Clone)");
        var blockades = 0;
        for (var frame = 0; frame < 5000; frame++)
        {
            var seen = PlayerLoop.scene.Count;
            PlayerLoop.Play(1);
            foreach (var added in PlayerLoop.scene.Skip(seen).Where(o => o.name == "Blockade(Clone)"))
            {
                blockades++;
                // Each new blockade must appear 20 units ahead of the car in x.
                Assert.Equal(Car.position.x + 20, added.transform.position.x, 3);
                Assert.InRange(added.transform.position.z - Car.position.z, -4, 3);
            }
        }
        Assert.True(blockades > 0);
        Assert.Contains(PlayerLoop.scene, o => o.name == "PoliceCarBlack(Clone)");
    }

    [Fact]
    public void RestartReloadsTheRace()
    {
        Program.Main(new[] { "Play.ChangeSc", "100", "Restart.Restart" });
        Assert.Equal(0, GlobalDb.instance.points);
        Assert.Equal(0, Car.position.x);
    }
}
