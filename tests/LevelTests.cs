/*
 * Checks that scene buttons, loaders, the skip manager, level selectors, the game-over restart,
 * lock icons, ability zones, hearts, the mouse pause and the level timer do what players see. Each
 * test starts on the empty scene that SceneTest prepares. It adds components with Engine.Add,
 * passing field names and values, and moves time forward with Engine.Frame or Frames. It presses
 * keys through Input.down and then checks the active scene name, GameManager state or PlayerPrefs.
 */
using System.Linq;
using MoreMountains.CorgiEngine;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class LevelTests : SceneTest
{
    /// <summary>
    /// An expression-bodied property, so the scene name is read fresh at each assert and reflects
    /// the call made just before it.
    /// </summary>
    static string ActiveScene => SceneManager.GetActiveScene().name;

    [Fact]
    public void ButtonsLoadingAndSkippingLoadTheirScenes()
    {
        // No frame runs between the call and the assert, so the load must happen inside LoadScene
        // itself.
        Engine.Add<SceneButton>(new GameObject("Button")).LoadScene("Credits");
        Assert.Equal("Credits", ActiveScene);
        // The loader is only added here, with no frame, so its switch to Intro happens as it is
        // added.
        Engine.Add<W_LoadLevel>(new GameObject("Loader"), "nextScene", "Intro");
        Assert.Equal("Intro", ActiveScene);
        Engine.Add<W_SkipIntroManager>(new GameObject("Skip"), "nextScene", "Level_01");
        // A frame with no key down must leave Intro in place, which shows the skip waits for
        // input.
        Engine.Frame(0.5f);
        Assert.Equal("Intro", ActiveScene);

        // The key stays in Input.down for the next frame only, and that frame moves on to
        // Level_01.
        Input.down.Add(KeyCode.Escape);
        Engine.Frame(0.5f);
        Assert.Equal("Level_01", ActiveScene);
        // Intro is loaded again so that the Cancel button can be checked on its own as a second
        // skip input.
        SceneManager.LoadScene("Intro");
        Input.down.Add("Cancel");
        Engine.Frame(0.5f);
        Assert.Equal("Level_01", ActiveScene);
    }

    [Fact]
    public void MoveToLevelLoadsItsLevelTwoSecondsAfterStart()
    {
        Engine.Add<_moveToLevel>(new GameObject("Mover"), "levelName", "Level_02");

        // Four half-second frames add up to 2 s and still leave the scene unchanged. The fifth
        // frame is the first to see Level_02.
        Frames(4);
        Assert.Equal("", ActiveScene);
        Engine.Frame(0.5f);
        Assert.Equal("Level_02", ActiveScene);
    }

    [Fact]
    public void NavigationButtonsGoThroughTheLevelManager()
    {
        // All three navigation components sit on one GameObject, as they would on a single menu.
        var menu = new GameObject("Menu");
        var next = Engine.Add<W_CallNextLevelFromButton>(menu, "destinationLevel", "Level_03");
        var selector = Engine.Add<W_LevelSelector>(menu, "LevelName", "Level_04");
        var map = Engine.Add<W_MapMenu>(menu);

        next.GoToNextLevel();
        Assert.Equal("Level_03", ActiveScene);
        // Going back to Menu makes the Level_03 result of GoToLevelDirectly come from that call
        // and not from GoToNextLevel.
        SceneManager.LoadScene("Menu");
        next.GoToLevelDirectly();
        Assert.Equal("Level_03", ActiveScene);
        // The selector has not been enabled yet, so this call must not load anything and Level_03
        // stays.
        selector.GoToLevel();
        Assert.Equal("Level_03", ActiveScene);
        selector.EnableSelector();
        selector.GoToLevel();
        Assert.Equal("Level_04", ActiveScene);
        map.CallMapMenuLevel();
        Assert.Equal("3_LevelMenu", ActiveScene);
        // RestartLevel ends on the scene that is current, 3_LevelMenu, and not on the LevelName of
        // the selector.
        selector.RestartLevel();
        Assert.Equal("3_LevelMenu", ActiveScene);
    }

    [Fact]
    public void RestartAfterGameOverGoesBackToTheLevelLastPlayed()
    {
        SceneManager.LoadScene("Level_02");
        // The manager is added while Level_02 is active and given a frame, so it can note that
        // level before the move to GameOver.
        Engine.Add<GeneralManager>(new GameObject("GeneralManager"));
        Engine.Frame(0.5f);
        SceneManager.LoadScene("GameOver");

        Engine.Add<W_RestartLevelBttn>(new GameObject("RestartButton")).RestartLastLevel();

        Assert.Equal("Level_02", ActiveScene);
    }

    [Fact]
    public void LevelButtonsShowTheirLockStateFromTheProgressManager()
    {
        // The progress manager's Scenes list is the only source of lock state here: Level_01 is
        // unlocked and Level_02 is locked.
        RetroAdventureProgressManager.Instance.Scenes = new[]
        {
            new RetroAdventureScene { SceneName = "Level_01", LevelUnlocked = true },
            new RetroAdventureScene { SceneName = "Level_02", LevelUnlocked = false },
        };
        // Icons are stored in pairs of lock and active icon for each button: indices 0 and 1 for
        // Level_01, 2 and 3 for Level_02.
        var icons = new GameObject[4];
        W_LevelSelector Button(string scene, int i)
        {
            var button = new GameObject(scene);
            icons[i] = new GameObject("Lock");
            icons[i + 1] = new GameObject("Active");
            var selector = Engine.Add<W_LevelSelector>(button, "LevelName", scene);
            Engine.Add<W_MenuButtonController>(button, "SceneName", scene, "LockedIcon", icons[i], "enableIcon", icons[i + 1]);
            return selector;
        }
        var unlocked = Button("Level_01", 0);
        var locked = Button("Level_02", 2);

        Engine.Frame(0.5f);

        // Level_01 is unlocked, so its lock is hidden and its active icon shown. Level_02 is the
        // reverse, which gives false, true, true, false.
        Assert.Equal(new[] { false, true, true, false }, icons.Select(icon => icon.activeSelf));
        locked.GoToLevel();
        // A locked level must not load, so the scene name stays as it was at the start.
        Assert.Equal("", ActiveScene);
        unlocked.GoToLevel();
        Assert.Equal("Level_01", ActiveScene);
    }

    [Fact]
    public void AbilityZoneTurnsOnOnlyTheCheckedAbilitiesForThePlayer()
    {
        // The Player tag is what tells this collider apart from the Enemy collider used below.
        var player = new GameObject("Player") { tag = "Player" };
        var body = player.AddComponent<Collider2D>();
        string[] names = { "handleWeapon", "doubleJump", "run", "jetpack", "shieldDeployment", "bulletTime", "backBullet" };
        var abilities = names.Select(_ => player.AddComponent<CharacterAbility>()).ToArray();
        // Zip and SelectMany flatten the lists into name, ability, name, ability and so on, which
        // binds each ability field to its own component.
        Engine.Add<W_DisableInitialFeaturesManager>(new GameObject("Features"), names.Zip(abilities, (n, a) => new object[] { n, a }).SelectMany(p => p).ToArray());
        var zone = new GameObject("Zone");
        Engine.Add<W_EnableFeatures>(zone, "enableHandleWeapon", true, "enableJetpack", true, "enableBackBullet", true);
        var enemy = new GameObject("Enemy") { tag = "Enemy" };

        Engine.Frame(0.5f);
        // After the first frame the features manager has turned every ability off, so the zone
        // starts from all disabled.
        Assert.DoesNotContain(abilities, a => a.enabled);
        zone.SendMessage("OnTriggerEnter2D", enemy.AddComponent<Collider2D>());
        // A collider tagged Enemy must not switch anything on.
        Assert.DoesNotContain(abilities, a => a.enabled);
        zone.SendMessage("OnTriggerEnter2D", body);

        // Only the three checked flags take effect: handleWeapon, jetpack and backBullet, at
        // indices 0, 3 and 6.
        Assert.Equal(new[] { true, false, false, true, false, false, true }, abilities.Select(a => a.enabled));
    }

    [Fact]
    public void HeartsStartFullWithTheGeneralManagersLives()
    {
        // These values differ from InitialLivesCounter, so the asserts prove that both counts are
        // overwritten with 3.
        GameManager.Instance.CurrentLives = 1;
        GameManager.Instance.MaximumLives = 5;
        var level = new GameObject("GeneralManager");
        Engine.Add<GeneralManager>(level, "InitialLivesCounter", 3);
        var hearts = Engine.Add<W_HeartsGUI>(level);

        Engine.Frame(0.5f);

        Assert.Equal(3, GameManager.Instance.CurrentLives);
        Assert.Equal(3, GameManager.Instance.MaximumLives);
        Assert.Equal(new[] { true, true, true }, hearts.Hearts);
    }

    [Fact]
    public void RightOrMiddleClickTogglesThePause()
    {
        // The first frame runs startup with the ResumeBttn-tagged pause button already present,
        // before any click.
        Engine.Add<PauseButton>(new GameObject("Resume") { tag = "ResumeBttn" });
        Engine.Add<W_MouseController>(new GameObject("Mouse"));
        Engine.Frame(0.5f);

        // Mouse button 1 (right) pauses, and button 2 (middle) on a later frame unpauses, so
        // either button toggles.
        Input.down.Add(1);
        Engine.Frame(0.5f);
        Assert.True(GameManager.Instance.Paused);
        Input.down.Add(2);
        Engine.Frame(0.5f);
        Assert.False(GameManager.Instance.Paused);
    }

    /// <summary>
    /// The Text component is added before the timer so the HUD has somewhere to write. It runs
    /// seconds plus one frames of 1 s each: for 65, 66 frames end with the display reading 01:05.
    /// </summary>
    static W_TimerHud RunLevel(int seconds)
    {
        var hud = new GameObject("Timer");
        hud.AddComponent<Text>();
        var timer = Engine.Add<W_TimerHud>(hud);
        Frames(seconds + 1, 1);
        return timer;
    }

    [Fact]
    public void TimerShowsTheTimeAndStoresTheFirstRecord()
    {
        // Records are keyed by the active scene name, as the Level_01 and Level_01SceneSavedRecord
        // keys below show.
        SceneManager.LoadScene("Level_01");

        var timer = RunLevel(65);
        timer.EndOfLevelAchieved();

        // 65 seconds is shown as minutes and seconds, 01:05. The int record holds the raw 65.
        Assert.Equal("01:05", timer.GetComponent<Text>().text);
        Assert.Equal(65, PlayerPrefs.GetInt("Level_01"));
        Assert.Equal("01:05", PlayerPrefs.GetString("Level_01SceneSavedRecord"));
    }

    [Fact]
    public void TimerStoresOnlyAFasterRecord()
    {
        SceneManager.LoadScene("Level_01");
        // A stored record of 30 s exists before the run, so the 20 s run is a faster time and
        // replaces it.
        PlayerPrefs.SetInt("Level_01", 30);

        RunLevel(20).EndOfLevelAchieved();
        Assert.Equal(20, PlayerPrefs.GetInt("Level_01"));
        // 25 s is slower than the 20 s record, so both the int and the string keep the 20 s
        // values.
        RunLevel(25).EndOfLevelAchieved();

        Assert.Equal(20, PlayerPrefs.GetInt("Level_01"));
        Assert.Equal("00:20", PlayerPrefs.GetString("Level_01SceneSavedRecord"));
    }
}
