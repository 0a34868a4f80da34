// Plays Unity's player's part: builds the scenes in code, as their files would, and plays frames.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    /// <summary>
    /// Treats each argument as one step and prints a line of state after it. A whole number plays
    /// that many frames, and "mouse" or "free" sets whether the mouse counts as held. Any other
    /// argument is split at its dots: the first part names the object and the second names the
    /// method sent to it, so "Play.ChangeSc" sends ChangeSc to the object named Play.
    /// </summary>
    public static void Main(string[] args)
    {
        // Scenes are registered as builders, and LoadScene runs one after clearing the scene, so
        // every object created in a builder joins the fresh scene.
        SceneManager.builders["Menu"] = () =>
        {
            new GameObject("MenuCar").AddComponent<MenuCarRotate>();
            new GameObject("Play").AddComponent<ChangeScene>();
        };
        SceneManager.builders["SampleScene"] = BuildRace;
        SceneManager.LoadScene("Menu");
        foreach (var arg in args)
        {
            if (int.TryParse(arg, out int frames)) PlayerLoop.Play(frames);
            else if (arg == "mouse" || arg == "free") Input.mouseHeld = arg == "mouse";
            else GameObject.Find(arg.Split('.')[0]).SendMessage(arg.Split('.')[1]);
            // The speed, points and object count are printed only in SampleScene, because
            // CarMovement.instance and GlobalDb.instance are set by the Awake calls that building
            // that scene triggers.
            var race = SceneManager.active == "SampleScene";
            var car = GameObject.Find(race ? "Car" : "MenuCar").transform;
            Console.WriteLine($"{arg}: {SceneManager.active} t={PlayerLoop.time} car={car.position} heading={car.eulerAngles.y}"
                + (race ? $" speed={CarMovement.instance.rb.velocity.magnitude} points={GlobalDb.instance.points} objects={PlayerLoop.scene.Count}" : ""));
        }
    }

    static void BuildRace()
    {
        var car = new GameObject("Car");
        // A heading of 90 makes forward (sin 90°, 0, cos 90°) = (1, 0, 0), so the car starts
        // driving along +x.
        car.transform.eulerAngles = new Vector3(0, 90, 0);
        // The rigidbody is assigned after CarMovement's Awake has already run, which is enough
        // because only Update reads rb.
        car.AddComponent<CarMovement>().rb = car.AddComponent<Rigidbody>();
        new GameObject("Db").AddComponent<GlobalDb>();
        new GameObject("Camera").AddComponent<CameraController>().car = car;
        var spawner = new GameObject("Spawner").AddComponent<EnemySpawnComponent>();
        // Enemies and the blockade are made as prefabs, so they stay out of the scene and get no
        // Update until Instantiate copies them into it.
        spawner.enemies = new() { new GameObject("PoliceCarWhite", true), new GameObject("PoliceCarBlack", true) };
        spawner.enemiesTimer = new() { 0, 300 };
        spawner.isSpawned = new() { false, false };
        spawner.blockades = new() { new GameObject("Blockade", true) };
        spawner.blockades[0].AddComponent<blockade>();
        new GameObject("Up").AddComponent<MoveUp>();
        new GameObject("Down").AddComponent<MoveDown>();
        new GameObject("Left").AddComponent<buttonScript>().car1 = car;
        var right = new GameObject("Right").AddComponent<buttonScript>();
        right.car1 = car;
        right.btn = 2;
        new GameObject("Restart").AddComponent<restartScene>();
    }
}
