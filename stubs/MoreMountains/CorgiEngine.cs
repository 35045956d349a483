// Small working replacements for the classes of the Corgi Engine asset (and its MoreMountains.Tools)
// that the scripts call: singletons, the level and game managers, the hearts, the level progress.
using UnityEngine;
using UnityEngine.SceneManagement;

namespace MoreMountains.Tools
{
    /// <summary>The one T in the scene, else a new one.</summary>
    public class MMSingleton<T> : MonoBehaviour where T : Component, new()
    {
        static T instance;
        public static T Instance
        {
            get
            {
                if (instance == null) instance = FindObjectOfType<T>() ?? new GameObject(typeof(T).Name).AddComponent<T>();
                return instance;
            }
        }
    }

    /// <summary>A singleton kept from scene to scene; scenes here unload nothing.</summary>
    public class MMPersistentSingleton<T> : MMSingleton<T> where T : Component, new() { }

    public static class MMCoroutine
    {
        public static WaitForSeconds WaitFor(float seconds) => new WaitForSeconds(seconds);
    }

    public class MMTouchButton : MonoBehaviour { }
}

namespace MoreMountains.CorgiEngine
{
    public class LevelManager : Tools.MMSingleton<LevelManager>
    {
        string nextLevel;

        /// <summary>Loads the level; there is no fade, and the progress is saved elsewhere.</summary>
        public virtual void GotoLevel(string levelName, bool fadeOut = true, bool save = true)
        {
            SceneManager.LoadScene(levelName);
        }

        public virtual void SetNextLevel(string levelName) => nextLevel = levelName;
        public virtual void GotoNextLevel() => GotoLevel(nextLevel);
    }

    public class GameManager : Tools.MMPersistentSingleton<GameManager>
    {
        public int CurrentLives;
        public int MaximumLives;
        public bool Paused;
    }

    public class PauseButton : MonoBehaviour
    {
        public virtual void PauseButtonAction()
        {
            GameManager.Instance.Paused = !GameManager.Instance.Paused;
        }
    }

    public class HeartsGUI : MonoBehaviour
    {
        /// <summary>One entry a heart drawn, true where it is full.</summary>
        public bool[] Hearts = new bool[0];

        protected virtual void Start() => Initialization();
        protected virtual void Initialization() => DrawHearts();

        protected virtual void DrawHearts()
        {
            Hearts = new bool[GameManager.Instance.MaximumLives];
            for (int i = 0; i < Hearts.Length; i++) Hearts[i] = i < GameManager.Instance.CurrentLives;
        }
    }

    /// <summary>A player ability, such as running or the jetpack.</summary>
    public class CharacterAbility : MonoBehaviour { }

    public class RetroAdventureScene
    {
        public string SceneName;
        public bool LevelUnlocked;
    }

    public class RetroAdventureProgressManager : Tools.MMSingleton<RetroAdventureProgressManager>
    {
        public RetroAdventureScene[] Scenes = new RetroAdventureScene[0];
    }
}
