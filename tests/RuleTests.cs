/*
 * Tests that drive the game through the Play helper: each starts a scene or level, sometimes with
 * seeded PlayerPrefs, sends input and frame commands, then checks drawn sprites, tagged objects,
 * PlayerPrefs and static fields on GameController and gameStores. Static upgrade and counter
 * values are set after Play.Level or Play.Start has run, so the level start comes before them. The
 * expected numbers are exact frame counts, prices and positions, so any change to timing or
 * pricing code shows up here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules that the jobs rest on.</summary>
public class RuleTests
{
    [Fact]
    public void StorePricesFollowTheSavedLevelsAndAClickPaysTheShownPriceBelowTheCap()
    {
        // Checks that the shield, bullet, missile and power prices match the given values, then
        // clicks each button in turn with one frame after each click.
        void ClickEachShowing(params int[] prices)
        {
            Assert.Equal(prices, new[] { gameStores.sheildUpgrade, gameStores.bulletUpgrade, gameStores.missileUpgrade, gameStores.powerUpgrade });
            Play.Do("click shield", "run 1", "click bullet", "run 1", "click missiles", "run 1", "click power", "run 1");
        }
        // Spends 15000 + 20000 + 60000 + 80000 = 175000 from the seeded 200000, which leaves the
        // 25000 checked below. After its purchase, the missile price reads 75000.
        Play.Start("store", 0, ("sheilding", 2), ("bulletsShoot", 1), ("missilesShoot", 3), ("powerIncrease", 3), ("storeScore", 200000));
        ClickEachShowing(15000, 20000, 60000, 80000);
        Assert.Equal(25000, PlayerPrefs.GetInt("storeScore"));
        Assert.Equal(75000, gameStores.missileUpgrade);
        Assert.True(Play.Drew("font02", "25000"));
        // These saved levels take no money: the score stays 200000 and bulletsShoot stays at 7.
        Play.Start("store", 0, ("sheilding", 5), ("bulletsShoot", 7), ("missilesShoot", 4), ("powerIncrease", 4), ("storeScore", 200000));
        ClickEachShowing(30000, 60000, 75000, 100000);
        Assert.Equal(200000, PlayerPrefs.GetInt("storeScore"));
        Assert.Equal(7, PlayerPrefs.GetInt("bulletsShoot"));
    }

    [Fact]
    public void EveryPageShowsItsLevelsUpToTheSavedOneAndTheArrowsStopAtTheEnds()
    {
        // A saved level of 9 unlocks all three pages of three levels, so no page draws a locked
        // icon.
        Play.Start("levelSelection", 0, ("SavedLevel", 9));
        foreach (string page in new[] { "skyLevels", "spaceLevels", "earthLevels" })
        {
            Play.Do("run 2");
            Assert.True(Play.Drew(page) && Play.Drew("level01") && Play.Drew("level02") && Play.Drew("level03"));
            Assert.False(Play.Drew("levelLocked"));
            // The left arrow is hidden only on the first page, and the right arrow only on the
            // last.
            Assert.Equal(page != "skyLevels", Play.Drew("left"));
            Assert.Equal(page != "earthLevels", Play.Drew("right"));
            if (page != "earthLevels") Play.Do("click right");
        }
        // On the third page, level03 loads level09, so each page shifts the level number by three.
        Play.Loads("level09", "click level03");
        Play.Start("levelSelection", 0, ("SavedLevel", 12));
        Play.Do("run 1");
        Assert.False(Play.Drew("level02"));
    }

    [Fact]
    public void EachLevelGroupNeedsItsOwnCountOfBigPlaneKills()
    {
        // Each tuple gives a level, the big-plane kills already counted, and whether one more kill
        // completes it. Level 2 needs more than 4 kills, while levels 5 and 9 finish at 5 and 7.
        foreach (var (level, killsBefore, wins) in new[] { (2, 3, false), (5, 4, true), (9, 6, true) })
        {
            Play.Level(0, level);
            GameController.bigPlanes = killsBefore;
            GameObject big = Play.Spawn(Play.Spawner.bigPlane, new Vector3(0, 3, 0));
            // Thirteen hits leave a big plane alive and the fourteenth destroys it.
            Play.Hit(big, 13);
            Assert.True(big);
            Play.Hit(big, 1);
            Assert.False(big);
            Assert.Equal(wins ? level : 0, GameController.complete);
        }
        // The saved level still reads 1 after these completions.
        Assert.Equal(1, PlayerPrefs.GetInt("SavedLevel"));
    }

    [Fact]
    public void ABigPlaneKillSometimesDropsAPowerUp()
    {
        Play.Level(0, 1);
        for (int kill = 0; kill < 40; kill++)
            Play.Hit(Play.Spawn(Play.Spawner.bigPlane, new Vector3(0, 3, 0)), 14);
        // The drop is random, so the test only checks a loose band of power-ups after 40 kills.
        Assert.InRange(Play.All("PowerUp").Length, 2, 12);
    }

    [Fact]
    public void BigPlanesComeAfterTheCountsOfTheLevelGroupAndStopAtTen()
    {
        // For each level group, these are the SpawnEnemy call numbers of the first three big
        // planes. Over 800 calls there are exactly ten.
        foreach (var (level, first) in new[] { (1, new[] { 11, 29, 55 }), (5, new[] { 11, 32, 64 }), (9, new[] { 11, 33, 67 }) })
        {
            Play.Level(0, level);
            var bigOnes = new List<int>();
            for (int spawn = 1; spawn <= 800; spawn++)
            {
                // A call counts as a big-plane spawn when the BigPlane count grows across it.
                int before = Play.All("BigPlane").Length;
                Play.Call(Play.Spawner, "SpawnEnemy");
                if (Play.All("BigPlane").Length > before) bigOnes.Add(spawn);
            }
            Assert.Equal(first, bigOnes.Take(3));
            Assert.Equal(10, bigOnes.Count);
        }
    }

    [Theory]
    [InlineData(0, 60000, 4)]
    [InlineData(1, 100000, 6)]
    public void PowerUpgradeLetsThePlaneTakeMoreHitsBeforeALife(int planeNo, int powerUpgrade, int hits)
    {
        GameObject plane = Play.Level(planeNo, 1);
        gameStores.powerUpgrade = powerUpgrade;
        // The plane gets 101 frames before the first missile is sent.
        Play.Do("run 101");
        for (int hit = 1; hit <= hits; hit++)
        {
            Assert.True(plane);
            Play.Spawn(Play.EnemyMissile, plane);
            Play.Do("run 1");
        }
        // After the given number of hits the plane is gone and lives read 2.
        Assert.Equal(2, GameController.lives);
        Assert.False(plane);
    }

    [Fact]
    public void TheShieldLastsTheTimeThatSheildUpgradeSets()
    {
        GameObject plane = Play.Level(0, 1);
        gameStores.sheildUpgrade = 20000;
        Play.Spawn(GameController.sheilding, plane);
        Play.Do("run 1");
        GameObject shield = Play.All("Shield").Single();
        // With sheildUpgrade at 20000, the shield is still present 2241 frames after pickup and
        // gone by frame 2261.
        Play.Do("run 2240");
        Assert.True(shield);
        Play.Do("run 20");
        Assert.False(shield);
    }

    /// <summary>
    /// Fires one volley and turns each shot's rotated up vector into a rounded angle in degrees,
    /// sorted. A direction of (-0.5, 0.866) gives atan2(0.5, 0.866), which is 30.
    /// </summary>
    static float[] VolleyAngles()
    {
        Play.Do("hold Fire1", "run 1", "release Fire1");
        return Play.All("Shot").Select(s => s.transform.rotation * new Vector3(0, 1, 0))
            .Select(d => (float)Math.Round(Math.Atan2(-d.x, d.y) * 180 / Math.PI)).OrderBy(a => a).ToArray();
    }

    [Fact]
    public void EachPowerUpWidensTheVolleyForTheTimeThatBulletUpgradeSets()
    {
        GameObject plane = Play.Level(0, 1);
        gameStores.bulletUpgrade = 30000;
        Play.Spawn(GameController.powerUp, plane);
        Play.Do("run 1");
        Play.Spawn(GameController.powerUp, plane);
        Play.Do("run 1");
        // Two power-ups give five shots 15 degrees apart.
        Assert.Equal(new[] { -30f, -15f, 0f, 15f, 30f }, VolleyAngles());
        Play.Do("run 2200");
        Assert.Equal(5, VolleyAngles().Length);
        Play.Do("run 100");
        Assert.Equal(new[] { 0f }, VolleyAngles());

        // Plane 1 fires two parallel shots, offset to x -0.35 and 0.25.
        Play.Level(1, 1);
        Assert.Equal(new[] { 0f, 0f }, VolleyAngles());
        Assert.Equal(new[] { -0.35f, 0.25f }, Play.All("Shot").Select(s => (float)Math.Round(s.transform.position.x, 2)).OrderBy(x => x));
    }

    [Fact]
    public void MissilesHomeOnAnEnemyAtTheRateThatMissileUpgradeSets()
    {
        Play.Level(0, 1);
        gameStores.missileUpgrade = 60000;
        GameObject enemy = Play.Spawn(Play.Enemy, new Vector3(3, 5, 0));
        // At missileUpgrade 60000 no missile exists after 84 frames, and one exists after 91.
        Play.Do("run 83");
        Assert.Empty(Play.All("Missile"));
        Play.Do("run 7");
        GameObject missile = Play.All("Missile").Single();
        float gap = (enemy.transform.position - missile.transform.position).magnitude;
        Play.Do("run 20");
        // The missile must close the gap by more than 1.5 units in 20 frames.
        Assert.True((enemy.transform.position - missile.transform.position).magnitude < gap - 1.5f);
    }

    [Fact]
    public void MouseDragAndTapMoveThePlanesThatCarryThoseScripts()
    {
        GameObject plane = Play.Level(0, 1);
        // Plane 0 is dragged toward the held mouse point and ends near the origin.
        Play.Do("mouse 240 400", "hold mouse", "run 60", "release mouse");
        Assert.Equal(0f, plane.transform.position.x, 1);
        Assert.Equal(0f, plane.transform.position.y, 1);
        plane = Play.Level(2, 1);
        // Plane 2 takes a one-frame tap at (400, 400) and, 300 frames later, has settled at x 2.8
        // on the same row.
        Play.Do("mouse 400 400", "hold mouse", "run 1", "release mouse", "run 300");
        Assert.Equal(2.8f, plane.transform.position.x, 1);
        Assert.Equal(0f, plane.transform.position.y, 1);
    }

    [Fact]
    public void MoversThatNoSceneHoldsRunOnAnObjectOfTheirOwn()
    {
        GameObject plane = Play.Level(0, 1);
        var wiggler = new GameObject("Wiggler");
        wiggler.transform.position = new Vector3(1, 2, 0);
        e_MoveR wiggle = wiggler.AddComponent<e_MoveR>();
        wiggle.e_speed = 1f;
        wiggle.e_Wiggle = new Vector2(2, 1);
        e_formation formation = new GameObject("Formation").AddComponent<e_formation>();
        var laser = new GameObject("Laser");
        laser.transform.position = new Vector3(-4, 0, 0);
        laser.AddComponent<laserMove>().setDirection(new Vector2(3, 0));
        var instance = new GameObject("Instance");
        instance.transform.position = plane.transform.position;
        instance.AddComponent<CircleCollider2D>();
        instance.AddComponent<enemy_Instance>();
        // After 148 frames Time.time reads 3, the wiggler has moved from (1, 2) to (2, 3), the
        // formation is at (3, 1), and the laser and the instance are both destroyed.
        Play.Do("run 148");
        Assert.Equal(3f, Time.time, 3);
        Assert.Equal(2f, wiggler.transform.position.x, 2);
        Assert.Equal(3f, wiggler.transform.position.y, 2);
        Assert.Equal(3f, formation.transform.position.x, 2);
        Assert.Equal(1f, formation.transform.position.y, 2);
        Assert.False(laser);
        Assert.False(instance);
    }
}
