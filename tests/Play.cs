using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the game as the start joins it: its scene builders and typed commands.</summary>
static class Play
{
    public static StringWriter Log;
    public static e_spawn Spawner;
    public static PowerUp_spawn Pickups;

    /// <summary>Loads a scene with a fresh PlayerPrefs file of the test's own, and runs one frame.</summary>
    public static void Start(string scene, int unlock = 0, params (string key, int value)[] prefs)
    {
        Engine.Reset();
        Engine.PrefsPath = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid() + ".txt");
        UnityEngine.Random.InitState(7);
        Log = new StringWriter();
        Console.SetOut(Log);
        gameStores.bulletUpgrade = gameStores.missileUpgrade = gameStores.powerUpgrade = gameStores.sheildUpgrade = 0;
        foreach (var (key, value) in prefs) PlayerPrefs.SetInt(key, value);
        Scenes.Register(unlock);
        Engine.Load(scene);
        Do("run 1");
    }

    /// <summary>A level with the chosen plane, its spawner taken out so that only the test's objects come.</summary>
    public static GameObject Level(int plane, int level, params (string key, int value)[] prefs)
    {
        GameController.PlaneNo = plane;
        levelSelction.k = level;
        Start("level0" + level, 0, prefs);
        Spawner = Find<e_spawn>();
        Pickups = Find<PowerUp_spawn>();
        UnityEngine.Object.Destroy(GameObject.Find("Spawner"));
        Do("run 1");
        return Plane;
    }

    public static GameObject Plane => GameObject.FindWithTag("P_planeTag") ?? GameObject.FindWithTag("P_planeTag02");
    public static GameObject Enemy => Spawner.e_Plane01;
    public static GameObject EnemyMissile => Enemy.GetComponent<e_Shooting>().Bullet_Go;

    public static void Do(params string[] commands)
    {
        foreach (string command in commands) Assert.True(Program.Execute(command), command);
    }

    /// <summary>Runs the commands; the last of them loads the scene.</summary>
    public static void Loads(string scene, params string[] commands)
    {
        Do(commands);
        Assert.Equal(scene, Application.loadedLevelName);
    }

    public static bool Drew(string name, string text = null) =>
        Engine.Drawn.Any(d => d.Name == name && (text == null || d.Text?.Trim() == text));

    public static GameObject[] All(string prefab) => Engine.Live().Where(g => g.name == prefab + "(Clone)").ToArray();

    public static T Find<T>() => Engine.Live().Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null);

    public static GameObject Spawn(GameObject prefab, Vector3 at) =>
        (GameObject)UnityEngine.Object.Instantiate(prefab, at, Quaternion.identity);

    public static GameObject Spawn(GameObject prefab, GameObject at) => Spawn(prefab, at.transform.position);

    /// <summary>Lands this many of the plane's shots on the target in one frame.</summary>
    public static void Hit(GameObject target, int shots)
    {
        GameObject shot = GameController.PlaneNo == 1 ? Plane.GetComponent<PlaneMove02>().shot : Plane.GetComponent<PlaneMove>().shot;
        for (int n = 0; n < shots; n++) Spawn(shot, target);
        Do("run 1");
    }

    public static void Call(object target, string method) =>
        target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, null);

    public static object Field(object target, string field) =>
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
}
