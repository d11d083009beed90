// The host's part that a Unity scene holds: a builder for each scene that the scripts load, with
// its objects, prefabs, layers and field values. Missing art gets a blank placeholder.
using System.Reflection;
using UnityEngine;

public static class Scenes
{
    /// <summary>The player's planes, shots, missiles, shield and wingmen; each layer ignores itself.</summary>
    public const int PlayerLayer = 8, EnemyLayer = 9;

    /// <summary>Gives the engine a builder for every scene; unlock above 0 puts testingLevels into levelSelection.</summary>
    public static void Register(int unlock = 0)
    {
        // Turns off only these two self pairs, so a player shot passes through the player's own
        // plane and an enemy bullet through other enemies, while player against enemy, and
        // anything against the layer-0 pickups, still collide.
        Physics2D.IgnoreLayerCollision(PlayerLayer, PlayerLayer);
        Physics2D.IgnoreLayerCollision(EnemyLayer, EnemyLayer);
        // Each builder runs inside Engine.Load when that name is loaded, so every load makes fresh
        // objects and nothing carries over from the last scene.
        Engine.Scenes["level_Menu"] = () => Add<MenuGuiScript>(new GameObject("Menu"));
        Engine.Scenes["playerSelection"] = () => Add<planeSelction01>(new GameObject("PlaneSelection"));
        Engine.Scenes["store"] = () => Add<gameStores>(new GameObject("Store"));
        Engine.Scenes["levelSelection"] = () =>
        {
            var selection = new GameObject("LevelSelection");
            Add<levelSelction>(selection);
            // The lambda captures unlock, so the value from the command line holds for every later
            // load of levelSelection.
            if (unlock > 0) Add<testingLevels>(selection).levelUnlockForTest = unlock;
        };
        // level01 to level09 all map to the same builder, so each of the nine levels starts with
        // the same objects.
        for (int n = 1; n <= 9; n++) Engine.Scenes["level0" + n] = Level;
    }

    /// <summary>Adds a script; its empty GUIStyle, GUISkin and Texture2D fields get blank placeholders named after them.</summary>
    public static T Add<T>(GameObject target) where T : Component
    {
        T script = target.AddComponent<T>();
        // Only public instance fields are checked, and a value the script already set is kept.
        // Value-type fields never match, so only null GUIStyle, GUISkin and Texture2D fields are
        // filled, each named after its field.
        foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            if (field.GetValue(script) != null) continue;
            if (field.FieldType == typeof(GUIStyle)) field.SetValue(script, new GUIStyle { name = field.Name });
            if (field.FieldType == typeof(GUISkin)) field.SetValue(script, new GUISkin { name = field.Name });
            if (field.FieldType == typeof(Texture2D)) field.SetValue(script, new Texture2D(1, 1) { name = field.Name });
        }
        return script;
    }

    /// <summary>
    /// A radius of 0 leaves the prefab without a collider, as with the explosion and the cloud;
    /// Engine.Prefab keeps it from running or being found until Instantiate clones it.
    /// </summary>
    static GameObject Prefab(string name, string tag, int layer, float radius)
    {
        var prefab = Engine.Prefab(new GameObject(name) { tag = tag, layer = layer });
        if (radius > 0) prefab.AddComponent<CircleCollider2D>().radius = radius;
        return prefab;
    }

    /// <summary>
    /// Parents the child before placing it, and returns the Transform because the scripts'
    /// spawn-point fields hold Transforms.
    /// </summary>
    static Transform Child(GameObject parent, string name, float x, float y)
    {
        var child = new GameObject(name);
        child.transform.parent = parent.transform;
        child.transform.position = new Vector3(x, y, 0);
        return child.transform;
    }

    /// <summary>Sets a script's fields by name, as a scene's inspector does.</summary>
    static T Set<T>(T script, params (string field, object value)[] values)
    {
        foreach (var (field, value) in values) typeof(T).GetField(field).SetValue(script, value);
        return script;
    }

    static void Level()
    {
        // Tagged MainCamera so Camera.main finds it; an orthographicSize of 7 makes the view 14
        // world units tall.
        var camera = new GameObject("MainCamera") { tag = "MainCamera" };
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<Camera>().orthographicSize = 7f;
        camera.AddComponent<AudioSource>();

        var explosion = Prefab("Explosion", "Untagged", 0, 0);
        explosion.AddComponent<destroyer>();
        // The Animation's end event sends DestroyGameobject to the explosion's scripts 0.5 s of
        // game time after each clone wakes.
        Set(explosion.AddComponent<Animation>(), ("clipLength", 0.5f), ("endEvent", "DestroyGameobject"));
        var star = Prefab("Star", "Untagged", 0, 0.4f);
        Set(star.AddComponent<star_Invisible>(), ("speed", -2f), ("starScore", 1));
        star.AddComponent<star_Destroy>().destroyAfter = 6f;
        var cloud = Prefab("Cloud", "Untagged", 0, 0);
        cloud.AddComponent<cloudsMovements>();

        // Player shots and missiles share the player's layer and the P_Bullet tag, so they pass
        // through the player's planes and wingmen; enemy bullets below do the same on the enemy
        // layer.
        var shot = Prefab("Shot", "P_Bullet", PlayerLayer, 0.2f);
        shot.AddComponent<bulletShoot>().Speed = 10f;
        var powerShot = Prefab("PowerShot", "P_Bullet", PlayerLayer, 0.25f);
        powerShot.AddComponent<bulletShoot>().Speed = 12f;
        var missile = Prefab("Missile", "P_Bullet", PlayerLayer, 0.2f);
        missile.AddComponent<bullet_Go>().i = 1;
        var shield = Prefab("Shield", "sheilds", PlayerLayer, 1f);
        shield.AddComponent<sheilds>();
        var wingman = Prefab("Wingman", "Untagged", PlayerLayer, 0.4f);
        Set(wingman.AddComponent<enemyMove>(), ("explosion", explosion), ("playerExplosion", explosion));
        wingman.AddComponent<PlayerShooting>().bulletPrefab = shot;

        var shieldPickup = Prefab("ShieldPickup", "powerStay", 0, 0.4f);
        shieldPickup.AddComponent<sheildPower>();
        var powerUp = Prefab("PowerUp", "Untagged", 0, 0.4f);
        powerUp.AddComponent<PowerUp_Collision>();
        var wingmenPickup = Prefab("WingmenPickup", "powerPlanes", 0, 0.4f);
        wingmenPickup.AddComponent<e_PlanesMove>();

        var enemyMissile = Prefab("EnemyMissile", "E_bullet", EnemyLayer, 0.2f);
        enemyMissile.AddComponent<bullet_Go>();
        var enemyBullet = Prefab("EnemyBullet", "E_bullet", EnemyLayer, 0.2f);
        enemyBullet.AddComponent<e_BShoot>().Speed = 4f;
        var enemy = Enemy("Enemy", explosion, star, shieldPickup);
        enemy.AddComponent<e_Shooting>().Bullet_Go = enemyMissile;
        // The big plane gets destroyEnemy worth 100 instead of the e_Movement worth 10 that Enemy
        // gives.
        var bigPlane = Prefab("BigPlane", "E_planeTag", EnemyLayer, 1f);
        Set(bigPlane.AddComponent<destroyEnemy>(), ("Explosion", explosion), ("star", star), ("speed", 1f), ("scoreValue", 100));
        Set(bigPlane.AddComponent<e_CShooting>(), ("e_Bullet", enemyBullet), ("speed", 1.5f));
        var weaver = Enemy("WeavingPlane", explosion, star, shieldPickup);
        Set(weaver.AddComponent<e_XMove>(), ("min", 3f), ("max", -1.5f));
        weaver.AddComponent<e_PlaneShooting>().bulletPrefab = enemyBullet;
        var gunship = Enemy("Gunship", explosion, star, shieldPickup);
        Set(gunship.AddComponent<e_CShooting>(), ("e_Bullet", enemyBullet), ("speed", 2f));

        // Every player plane gets the same field values, and each name must be a public field of
        // T, or Set throws. The Boundary spans x from -3.8 to 3.8 and y from -6.3 to 6, inside the
        // camera's half-height of 7.
        GameObject Plane<T>(string name, string tag) where T : MonoBehaviour
        {
            var plane = Prefab(name, tag, PlayerLayer, 0.5f);
            plane.AddComponent<Rigidbody2D>();
            // The spawn points are placed at world (0, 0.6), (-1, 0) and (1, 0) while the prefab
            // is built.
            Set(plane.AddComponent<T>(), ("speed", 5f), ("fireRate", 0.25f), ("invinceDelay", 2f),
                ("boundary", new Boundary { xMin = -3.8f, xMax = 3.8f, yMin = -6.3f, yMax = 6f }),
                ("Explosion", explosion), ("shot", shot), ("power_B", powerShot), ("sheilder", shield),
                ("Bullet_Go", missile), ("e_plane", wingman), ("shotSpawn", Child(plane, "shotSpawn", 0f, 0.6f)),
                ("planeSpawn", Child(plane, "planeSpawn", -1f, 0f)), ("planeSpawn1", Child(plane, "planeSpawn1", 1f, 0f)));
            return plane;
        }
        var plane1 = Plane<PlaneMove>("Plane1", "P_planeTag");
        plane1.AddComponent<missileSpawn>().Bullet_Go = missile;
        plane1.AddComponent<mouse_Move>();
        var plane2 = Plane<PlaneMove02>("Plane2", "P_planeTag02");
        var move2 = plane2.GetComponent<PlaneMove02>();
        // Plane2 fires from two points, so the shared shotSpawn moves left to x -0.3 and
        // shotSpawn02 mirrors it at 0.3.
        move2.shotSpawn.position = new Vector3(-0.3f, 0.6f, 0);
        move2.shotSpawn02 = Child(plane2, "shotSpawn02", 0.3f, 0.6f);
        var plane3 = Plane<PlaneMove>("Plane3", "P_planeTag");
        plane3.AddComponent<missileSpawn>().Bullet_Go = missile;
        plane3.AddComponent<AccelerameterInput>();

        var controller = new GameObject("GameController") { tag = "GameController" };
        // Add, unlike AddComponent, fills the empty style, skin and texture fields of the
        // controller's scripts with placeholders.
        Set(Add<GameController>(controller), ("f_Plane01", plane1), ("f_Plane02", plane2), ("f_Plane03", plane3),
            ("E_plane04", bigPlane), ("sheildsUp", shieldPickup), ("powerUPPrefab", powerUp));
        Add<GUiScript>(controller);
        Add<GUI_Lives>(controller);
        Add<score_Label>(controller);
        Add<starCount_Label>(controller);
        controller.AddComponent<GUITexture>();
        Add<GUI_LiveScript>(controller);

        var background = new GameObject("Background");
        background.AddComponent<MeshRenderer>();
        background.AddComponent<BGScrolling>();

        var spawner = new GameObject("Spawner");
        // All spawners share one object; e_spawn and clouds_Spawn are both given the basic enemy
        // prefab.
        Set(spawner.AddComponent<e_spawn>(), ("e_Plane01", enemy), ("bigPlane", bigPlane));
        spawner.AddComponent<clouds_Spawn>().e_Plane01 = enemy;
        Set(spawner.AddComponent<shooting_eP>(), ("e_Plane03", weaver), ("e_Plane04", gunship));
        spawner.AddComponent<PowerUp_spawn>().e_Plane01 = wingmenPickup;
        spawner.AddComponent<cloudsMove>().clouds = cloud;
    }

    /// <summary>
    /// Gives each of the three enemy kinds the same e_Movement values; callers add their own
    /// shooting or weaving scripts.
    /// </summary>
    static GameObject Enemy(string name, GameObject explosion, GameObject star, GameObject shieldPickup)
    {
        var enemy = Prefab(name, "E_planeTag", EnemyLayer, 0.5f);
        Set(enemy.AddComponent<e_Movement>(), ("speed", 2f), ("Explosion", explosion), ("star", star),
            ("sheild", shieldPickup), ("scoreValue", 10));
        return enemy;
    }
}
