// The engine's part for one small level: builds its scene as a scene file would, runs frames, moves
// the Player into a music zone and an ability zone, then ends the level.
using System;
using System.Linq;
using MoreMountains.CorgiEngine;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

SceneManager.LoadScene("Level_01");

var player = new GameObject("Player") { tag = "Player" };
var body = player.AddComponent<Collider2D>();
string[] abilityNames = { "handleWeapon", "doubleJump", "run", "jetpack", "shieldDeployment", "bulletTime", "backBullet" };
var abilities = abilityNames.Select(_ => player.AddComponent<CharacterAbility>()).ToArray();

var manager = new GameObject("GeneralManager");
Engine.Add<GeneralManager>(manager, "InitialLivesCounter", 3);
var hearts = Engine.Add<W_HeartsGUI>(manager);
Engine.Add<W_DisableInitialFeaturesManager>(manager, abilityNames.Zip(abilities, (n, a) => new object[] { n, a }).SelectMany(p => p).ToArray());

var hud = new GameObject("TimerHud");
hud.AddComponent<Text>();
var timer = Engine.Add<W_TimerHud>(hud);

var music = new GameObject("Music");
var songs = new[] { music.AddComponent<AudioSource>(), music.AddComponent<AudioSource>() };
var musicManager = Engine.Add<W_MusicManager>(music, "audioSources", songs, "idxOfStartingSong", 0);
var musicZone = new GameObject("MusicZone");
musicZone.transform.position = new Vector3(10, 0, 0);
Engine.Add<W_MusicCollider>(musicZone, "musicManager", musicManager, "idxOfSongToPlay", 1);

var featuresZone = new GameObject("FeaturesZone");
featuresZone.transform.position = new Vector3(20, 0, 0);
Engine.Add<W_EnableFeatures>(featuresZone, "enableDoubleJump", true, "enableRun", true);

void Show()
{
    Console.WriteLine("Hearts: " + string.Concat(hearts.Hearts.Select(full => full ? "<3 " : "-- ")));
    Console.WriteLine("Song playing: " + Array.FindIndex(songs, s => s.isPlaying));
    Console.WriteLine("Abilities on: " + string.Join(", ", abilityNames.Where((n, i) => abilities[i].enabled)));
}

void Enter(GameObject zone)
{
    Console.WriteLine("Player enters " + zone.name);
    player.transform.position = zone.transform.position;
    zone.SendMessage("OnTriggerEnter2D", body);
    Engine.Frame(0.5f);
}

Engine.Frame(0.5f);
Show();
for (int i = 0; i < 40; i++) Engine.Frame(0.5f);
Enter(musicZone);
for (int i = 0; i < 60; i++) Engine.Frame(0.5f);
Enter(featuresZone);
Show();
for (int i = 0; i < 30; i++) Engine.Frame(0.5f);
timer.EndOfLevelAchieved();
Console.WriteLine("Stored time for Level_01: " + PlayerPrefs.GetInt("Level_01") + " s, shown as " + PlayerPrefs.GetString("Level_01" + MyTags.SceneSavedRecord));
