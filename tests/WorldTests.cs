/*
 * Checks scripts that move, shake, spawn and play audio. Each test places objects with Tagged,
 * steps frames of 0.5 s, and compares positions, Enemy counts or playback state with values worked
 * out from speeds and intervals.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class WorldTests : SceneTest
{
    /// <summary>
    /// The object's name is the same as its tag, and it is placed at x, y with z at 0.
    /// </summary>
    static GameObject Tagged(string tag, float x, float y) =>
        new GameObject(tag) { tag = tag, transform = { position = new Vector3(x, y, 0) } };

    [Fact]
    public void TrooperAcceleratesTowardTheNearestTargetAndReachesIt()
    {
        // This target is 10 units away and the other is 30 away, so the trooper picks this one.
        var nearest = Tagged("Target", 0, 10);
        Tagged("Target", -30, 0);
        var trooper = new GameObject("Trooper");
        Engine.Add<W_FollowCloserCBTrooper>(trooper, "targetTagToFollow", "Target", "speed", 4, "acceleration", 2);

        Engine.Frame(0.5f);
        // One frame gives speed 2 × 0.5 = 1 and a step of 1 × 0.5 = 0.5 upward. Facing up is a 90°
        // turn about the z axis.
        Assert.Equal(new Vector3(0, 0.5f, 0), trooper.transform.position);
        Assert.Equal(Quaternion.AngleAxis(90, Vector3.forward).z, trooper.transform.rotation.z, 4);

        // Twenty more frames cover well over the 10 units, so the trooper ends exactly on the
        // target without passing it.
        Frames(20);
        Assert.Equal(nearest.transform.position, trooper.transform.position);
    }

    [Fact]
    public void FollowerFliesAboveTheNearestPlayer()
    {
        var nearest = Tagged("Player", 3, -1);
        Tagged("Player", -30, 0);
        var follower = new GameObject("Drone");
        Engine.Add<W_FollowCloserPlayer>(follower, "followingSpeed", 2, "deltaHeight", 1);

        Engine.Frame(0.5f);
        // Speed 2 × 0.5 s gives 1 unit toward x = 3. The height is the player's y of -1 plus
        // deltaHeight 1, which is 0.
        Assert.Equal(new Vector3(1, 0, 0), follower.transform.position);
        Assert.Equal(Quaternion.identity.w, follower.transform.rotation.w, 4);

        Frames(3);
        // Three more frames would cover 3 units, but the follower stops at the player's x of 3.
        Assert.Equal(new Vector3(3, 0, 0), follower.transform.position);
    }

    [Fact]
    public void CollectableFliesToWhereItsDestinationStoodAtStart()
    {
        var destination = Tagged("CollectableDestPos", 4, 0);
        var collectable = new GameObject("Coin");
        Engine.Add<W_MoveGameObjectToPosition>(collectable, "speed", 2);

        Engine.Frame(0.5f);
        // Speed 2 × 0.5 s = 1 unit per frame toward x = 4.
        Assert.Equal(new Vector3(1, 0, 0), collectable.transform.position);
        // Moving the destination after the first frame must not change the target, which was
        // stored at start.
        destination.transform.position = new Vector3(100, 0, 0);
        Frames(5);

        Assert.Equal(new Vector3(4, 0, 0), collectable.transform.position);
    }

    [Fact]
    public void ShakeStaysWithinItsDeltasAndReturnsToRest()
    {
        var rest = new Vector3(1, 2, -10);
        var cameras = new[] { new GameObject("Camera") { transform = { position = rest } }, new GameObject("Camera") { transform = { position = rest } } };
        var stopped = Engine.Add<ShakeCameraController>(new GameObject("Shake"), "objectToShake", cameras[0], "deltaX", 0.5f, "deltaY", 0.25f);
        // The timed shaker lasts 1 s and is never stopped by hand. By the last frame 2 s have
        // passed, and it must be back at rest.
        Engine.Add<ShakeCameraController>(new GameObject("Timed shake"), "objectToShake", cameras[1], "deltaX", 0.5f, "deltaY", 0.25f, "shakingWithTimer", true, "shakingDuration", 1);

        var seen = Enumerable.Range(0, 3).Select(_ =>
        {
            Engine.Frame(0.5f);
            return cameras[0].transform.position;
        }).ToList();
        stopped.StopShaking();
        Engine.Frame(0.5f);

        // Every shaken position stays within 0.5 of x = 1 and 0.25 of y = 2, and z stays at -10.
        Assert.All(seen, p => Assert.True(Math.Abs(p.x - 1) <= 0.5f && Math.Abs(p.y - 2) <= 0.25f && p.z == -10));
        Assert.Contains(seen, p => !p.Equals(rest));
        Assert.Equal(rest, cameras[0].transform.position);
        Assert.Equal(rest, cameras[1].transform.position);
    }

    /// <summary>
    /// Only Enemy-tagged objects standing exactly at the spawn point are counted, so the prefabs at
    /// x 100 and 200 are left out.
    /// </summary>
    static int Spawned(Vector3 at) => GameObject.FindGameObjectsWithTag("Enemy").Count(g => g.transform.position.Equals(at));

    static SpawnerManager Spawner(bool checkTimeToSpawn)
    {
        var spawnPos = new GameObject("SpawnPos") { transform = { position = new Vector3(5, 0, 0) } };
        var prefabs = new[] { Tagged("Enemy", 100, 0), Tagged("Enemy", 200, 0) };
        return Engine.Add<SpawnerManager>(new GameObject("Spawner"), "objectsToSpawn", prefabs, "numberOfObjects", 2, "timeBetweenSpawns", 5,
            "checkTimeToSpawn", checkTimeToSpawn, "spawnPos", spawnPos.transform, "deltaTimeWhenSpawning", 1);
    }

    [Fact]
    public void SpawnerSpawnsABurstAtOnceThenOneEveryInterval()
    {
        var at = new Vector3(5, 0, 0);
        Spawner(false);

        // After 1 s one enemy is at the spawn point, after 5.5 s two, and after 7 s four.
        Engine.Frame(0.5f);
        Engine.Frame(0.5f);
        Assert.Equal(1, Spawned(at));
        Frames(9);
        Assert.Equal(2, Spawned(at));
        Frames(3);
        Assert.Equal(4, Spawned(at));
    }

    [Fact]
    public void SpawnerWithCheckTimeToSpawnWaitsForSetReadyToSpawn()
    {
        var at = new Vector3(5, 0, 0);
        var spawner = Spawner(true);

        // With checkTimeToSpawn set, 15 s of frames yield only the first two enemies.
        Frames(30);
        Assert.Equal(2, Spawned(at));
        // Once SetReadyToSpawn is called, 6.5 s more bring the count to four.
        spawner.SetReadyToSpawn();
        Frames(13);

        Assert.Equal(4, Spawned(at));
    }

    [Fact]
    public void MusicZonesSwitchTheSongWithoutRestartingIt()
    {
        var music = new GameObject("Music");
        var songs = new[] { music.AddComponent<AudioSource>(), music.AddComponent<AudioSource>() };
        var manager = Engine.Add<W_MusicManager>(music, "audioSources", songs, "idxOfStartingSong", 0);
        var zone = new GameObject("MusicZone");
        Engine.Add<W_MusicCollider>(zone, "musicManager", manager, "idxOfSongToPlay", 1);
        var player = new GameObject("Player") { tag = "Player" }.AddComponent<Collider2D>();

        Engine.Frame(0.5f);
        Assert.True(songs[0].isPlaying);
        zone.SendMessage("OnTriggerEnter2D", player);
        Assert.False(songs[0].isPlaying);
        Assert.True(songs[1].isPlaying);
        Engine.Frame(0.5f);
        // Entering the zone again while song 1 plays must not restart it, so its time stays at the
        // 0.5 s of the frame that passed.
        zone.SendMessage("OnTriggerEnter2D", player);

        Assert.Equal(0.5f, songs[1].time);
    }

    [Fact]
    public void PlaySoundPlaysASourceUnlessItIsPlaying()
    {
        var speaker = new GameObject("Speaker");
        var sources = new[] { speaker.AddComponent<AudioSource>(), speaker.AddComponent<AudioSource>() };
        var sound = Engine.Add<W_PlaySound>(speaker, "audioSources", sources);

        sound.PlaySoundIdx(1);
        // Only the requested index is played, and the other source stays silent.
        Assert.True(sources[1].isPlaying && !sources[0].isPlaying);
        Engine.Frame(0.5f);
        // Asking again while source 1 is playing leaves its time at 0.5 s instead of restarting
        // it.
        sound.PlaySoundIdx(1);

        Assert.Equal(0.5f, sources[1].time);
    }
}
