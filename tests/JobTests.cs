using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>One test for each job of the game, run through the start's scenes and commands.</summary>
public class JobTests
{
    [Fact]
    public void MainMenuButtonsTryTheInterstitialThenOpenTheirScreens()
    {
        Play.Start("level_Menu");
        Assert.True(Play.Drew("start_Menu"));
        // GUI.Button only reports a click while a frame draws, so each click is followed by a run.
        Play.Do("click help", "run 1");
        Assert.True(Play.Drew("help_window"));
        Assert.False(Play.Drew("start"));
        Play.Do("key Escape", "run 1");
        Assert.True(Play.Drew("start"));
        // Both helpers read non-public fields by reflection: the menu's current interstitial, and
        // the destroyed flag of that interstitial's client.
        object Ad() => Play.Field(Play.Find<MenuGuiScript>(), "interstitial");
        bool Destroyed(object ad) => (bool)Play.Field(Play.Field(ad, "client"), "destroyed");
        object shown = Ad();
        Play.Do("click credit", "run 1");
        Assert.True(Play.Drew("virtual_Window"));
        // Opening the credits must destroy the ad made before and leave a newly made one alive.
        Assert.True(Destroyed(shown) && !Destroyed(Ad()));
        Play.Do("click back", "run 1");
        Assert.True(Play.Drew("start"));
        Play.Loads("store", "click store");
        // Loads leaves the store scene current, so the menu is built again before the next click.
        Play.Start("level_Menu");
        Play.Loads("playerSelection", "click start");
        // Console output goes to Play.Log, and with no ad network the interstitial never loads, so
        // these messages show the failure path.
        Assert.Contains("Interstitial is not ready yet.", Play.Log.ToString());
        Assert.Contains("HandleInterstitialFailedToLoad event received with message: No ad network", Play.Log.ToString());
        Play.Start("level_Menu");
        Play.Do("key Escape");
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void ArrowsChooseThePlaneAndPlayGoesToTheLevels()
    {
        Play.Start("playerSelection");
        // The first plane has no left arrow, each right click raises PlaneNo by one, and at plane
        // 2, the last, the right arrow goes.
        Assert.False(Play.Drew("left"));
        Play.Do("click right", "run 1");
        Assert.Equal(1, GameController.PlaneNo);
        Assert.True(Play.Drew("left") && Play.Drew("right"));
        Play.Do("click right", "run 100");
        Assert.Equal(2, GameController.PlaneNo);
        Assert.False(Play.Drew("right"));
        // After 100 frames the chooser stands at x = -10, checked to one decimal place.
        Assert.Equal(-10f, Play.Find<planeSelction01>().transform.position.x, 1);
        Play.Loads("levelSelection", "click play");
        Play.Start("playerSelection");
        Play.Loads("level_Menu", "key Escape");
    }

    [Fact]
    public void SavedLevelOpensItsLevelsAndAButtonLoadsOne()
    {
        Play.Start("levelSelection");
        // The level list writes SavedLevel on its first frame, even though this test's PlayerPrefs
        // file starts empty.
        Assert.True(PlayerPrefs.HasKey("SavedLevel"));
        Play.Do("run 1");
        Assert.True(Play.Drew("level01"));
        Assert.False(Play.Drew("level02"));
        // With the fresh save only level01 is open, and two other slots draw the locked texture.
        Assert.Equal(2, Engine.Drawn.Count(d => d.Name == "levelLocked"));
        // A save of 5 opens the second page, whose level02 button loads level05 and sets
        // levelSelction.k to 5.
        Play.Start("levelSelection", 0, ("SavedLevel", 5));
        Play.Do("click right", "run 1");
        Assert.True(Play.Drew("spaceLevels") && Play.Drew("level02"));
        Assert.False(Play.Drew("level03"));
        Play.Loads("level05", "click level02");
        Assert.Equal(5, levelSelction.k);
        Play.Start("levelSelection");
        Play.Loads("playerSelection", "key Escape");
        // The unlock number given to Scenes.Register ends up as SavedLevel.
        Play.Start("levelSelection", 9);
        Assert.Equal(9, PlayerPrefs.GetInt("SavedLevel"));
    }

    [Fact]
    public void StoreBuysOnlyWhatTheSavedScoreCovers()
    {
        Play.Start("store", 0, ("storeScore", 12000));
        Assert.True(Play.Drew("font", "5000") && Play.Drew("font", "20000") && Play.Drew("font02", "12000"));
        // From 12000, the 5000 shield leaves 7000, records one shield and raises the next shield
        // price to 10000; the power purchase after it is refused, so score and powerIncrease stay.
        Play.Do("click shield", "run 1");
        Assert.Equal(7000, PlayerPrefs.GetInt("storeScore"));
        Assert.Equal(1, PlayerPrefs.GetInt("sheilding"));
        Assert.Equal(10000, gameStores.sheildUpgrade);
        Play.Do("click power", "run 1");
        Assert.Equal(7000, PlayerPrefs.GetInt("storeScore"));
        Assert.Equal(0, PlayerPrefs.GetInt("powerIncrease"));
        Play.Loads("level_Menu", "click back");
        Play.Start("store");
        Play.Loads("level_Menu", "key Escape");
    }

    [Fact]
    public void ThePlaneFliesInsideItsBoundaryAndFiresAtItsRate()
    {
        GameObject plane = Play.Level(0, 1);
        Assert.Equal("Plane1(Clone)", plane.name);
        // Fifty frames of Fire1 give four Shot clones, which pins the fire rate.
        Play.Do("hold Fire1", "run 50", "release Fire1");
        Assert.Equal(4, Play.All("Shot").Length);
        // 150 frames at full input reach the boundary corner (3.8, 6), and a last frame with no
        // input shows the plane stays there.
        Play.Do("axis Horizontal 1", "axis Vertical 1", "run 150", "axis Horizontal 0", "axis Vertical 0", "run 1");
        Assert.Equal(3.8f, plane.transform.position.x, 2);
        Assert.Equal(6f, plane.transform.position.y, 2);
        // The second plane, facing an enemy placed at (3, 5), must have two Missile clones after
        // 30 frames.
        Play.Level(1, 1);
        Play.Spawn(Play.Enemy, new Vector3(3, 5, 0));
        Play.Do("run 30");
        Assert.Equal(2, Play.All("Missile").Length);
    }

    [Fact]
    public void EnemiesComeFromTheSpawnersLeaveAtTheEdgeAndDieForScore()
    {
        GameController.PlaneNo = 0;
        levelSelction.k = 1;
        Play.Start("level01");
        // With the spawner kept, 300 frames must bring every listed kind of object and at least
        // one of the two larger enemy types.
        Play.Do("run 300");
        foreach (string kind in new[] { "Enemy", "Cloud", "WingmenPickup", "EnemyBullet" })
            Assert.NotEmpty(Play.All(kind));
        Assert.NotEmpty(Play.All("WeavingPlane").Concat(Play.All("Gunship")));
        Assert.Equal(6f / 5f, GameObject.Find("Background").GetComponent<MeshRenderer>().material.mainTextureOffset.y, 1);

        Play.Level(0, 1);
        GameObject low = Play.Spawn(Play.Enemy, new Vector3(2, -6.9f, 0));
        GameObject enemy = Play.Spawn(Play.Enemy, new Vector3(0, 3, 0));
        Play.Do("run 5");
        Assert.False(low);
        // One shot kills a plain enemy for 10 points, leaving one Explosion and one Star; the
        // explosion clears within 25 frames.
        Play.Hit(enemy, 1);
        Assert.False(enemy);
        Assert.Equal(10, GameController.score);
        Assert.Single(Play.All("Explosion"));
        Assert.Single(Play.All("Star"));
        Play.Do("run 25");
        Assert.Empty(Play.All("Explosion"));
    }

    [Fact]
    public void PickupsAddAStarPowerAShieldAndWingmen()
    {
        GameObject plane = Play.Level(0, 1);
        // Each pickup is spawned on the plane's position, so the next frame's trigger check
        // collects it.
        Play.Spawn(Play.Enemy.GetComponent<e_Movement>().star, plane);
        Play.Do("run 1");
        Assert.Equal(1, GameController.star);
        Play.Spawn(GameController.powerUp, plane);
        // After the power pickup, one frame of fire gives three shots.
        Play.Do("run 1", "hold Fire1", "run 1", "release Fire1");
        Assert.Equal(3, Play.All("Shot").Length);
        Play.Spawn(GameController.sheilding, plane);
        Play.Do("run 1", "axis Horizontal 1", "run 10");
        GameObject shield = Play.All("Shield").Single();
        // The shield keeps the plane's x while the plane moves.
        Assert.Equal(plane.transform.position.x, shield.transform.position.x, 3);
        Play.Spawn(Play.Pickups.e_Plane01, plane);
        Play.Do("run 1");
        Assert.Equal(2, Play.All("Wingman").Length);
    }

    [Fact]
    public void HitsCostLivesThePlaneComesBackAndTheLastLifeEndsTheGame()
    {
        GameObject plane = Play.Level(1, 2);
        // An enemy spawned onto the plane at the start of this level costs no life.
        Play.Spawn(Play.Enemy, plane);
        Play.Do("run 1");
        Assert.Equal(3, GameController.lives);
        // On each pass a missile on the plane takes a life and destroys the plane; 45 frames later
        // no plane exists, and 10 frames after that one returns unless the lives have reached 0.
        for (int life = 2; life >= 0; life--)
        {
            Play.Do("run 100");
            Play.Spawn(Play.EnemyMissile, plane);
            Play.Do("run 1");
            Assert.Equal(life, GameController.lives);
            Assert.False(plane);
            Play.Do("run 45");
            Assert.Null(Play.Plane);
            Play.Do("run 10");
            plane = Play.Plane;
            Assert.Equal(life > 0, plane != null);
        }
        // The last life ends the game: timeScale drops to 0 and the game-over screen is drawn.
        Assert.True(GameController.gameOver);
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Play.Drew("sample") && Play.Drew("displayScore"));
        GameObject controller = GameObject.Find("GameController");
        Play.Loads("level02", "click restart");
        Assert.False(controller);
        Play.Do("run 1");
        // gameOver is set by hand so that the next frame draws the button leading to the menu.
        GameController.gameOver = true;
        Play.Loads("level_Menu", "run 1", "click main_Menu");
    }

    [Fact]
    public void TheLastBigPlaneWinsTheLevelAndBanksItsScoreOnce()
    {
        Play.Level(0, 1, ("storeScore", 500));
        // With bigPlanes set to 2, 14 shots bring down the big plane, complete becomes 1 and
        // SavedLevel moves to 2.
        GameController.bigPlanes = 2;
        Play.Hit(Play.Spawn(Play.Spawner.bigPlane, new Vector3(0, 3, 0)), 14);
        Assert.Equal(1, GameController.complete);
        Assert.Equal(2, PlayerPrefs.GetInt("SavedLevel"));
        // levelCompleted turns true between 45 and 55 frames after the win, and storeScore rises
        // from 500 to 600.
        Play.Do("run 45");
        Assert.False(GameController.levelCompleted);
        Play.Do("run 10");
        Assert.True(GameController.levelCompleted);
        Play.Do("run 5");
        Assert.True(Play.Drew("levelComplete"));
        Assert.Equal(600, PlayerPrefs.GetInt("storeScore"));
        Play.Loads("level01", "click restart");
        Play.Do("run 1");
        // levelCompleted is set by hand so that the next frame draws the next button.
        GameController.levelCompleted = true;
        Play.Loads("levelSelection", "run 1", "click next");
    }

    [Fact]
    public void TheHudShowsScoreStarsAndTheLivesLeft()
    {
        Play.Level(0, 1);
        Assert.True(Play.Drew("live3") && Play.Drew("fontSize", "Score: 0") && Play.Drew("count", "0"));
        // livesTexture must be the last thing the HUD draws in its first frame.
        Assert.Equal("livesTexture", Engine.Drawn.Last().Name);
        GameController.score = 40;
        GameController.star = 3;
        // Each frame draws exactly one lives texture, named for the lives left; livesTexture is
        // filtered out because it shares the prefix.
        foreach (int lives in new[] { 2, 1, 0 })
        {
            GameController.lives = lives;
            Play.Do("run 1");
            Assert.Equal(new[] { "live" + lives }, Engine.Drawn.Where(d => d.Name.StartsWith("live") && d.Name != "livesTexture").Select(d => d.Name));
        }
        Assert.True(Play.Drew("fontSize", "Score: 40") && Play.Drew("count", "3"));
    }

    [Fact]
    public void PauseFreezesTheGameMutesItAndOffersResumeMenuAndRestart()
    {
        Play.Level(0, 3);
        // Level 3 tries a Chartboost interstitial at the start and finds no ad.
        Assert.Contains("Chartboost: no interstitial shown at Default: NoAdFound", Play.Log.ToString());
        AudioSource sound = GameObject.Find("MainCamera").GetComponent<AudioSource>();
        Play.Do("click pause", "run 1");
        // While paused, Time.time stands still over ten frames and the camera's AudioSource is
        // disabled.
        float time = Time.time;
        Play.Do("run 10");
        Assert.Equal(time, Time.time);
        Assert.False(sound.enabled);
        Assert.True(Play.Drew("popUp") && Play.Drew("resume") && Play.Drew("menu") && Play.Drew("restart_G"));
        Play.Do("click resume", "run 1");
        Assert.Equal(1f, Time.timeScale);
        Assert.True(sound.enabled);
        Play.Loads("level03", "click restart");
        // Restart builds a new scene, so the old AudioSource reads as destroyed.
        Assert.False(sound);
        Play.Loads("level_Menu", "run 1", "click pause", "run 1", "click menu");

        // A bare pause_script with no level around it: a pause click followed by a restart click
        // must log both.
        Engine.Reset();
        Scenes.Add<pause_script>(new GameObject("PauseHost"));
        Play.Do("run 1", "click pause", "click restart");
        Assert.Contains("paused", Play.Log.ToString());
        Assert.Contains("restart", Play.Log.ToString());
    }
}
