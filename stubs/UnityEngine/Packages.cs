// Stand-in for Unity's packages that the scripts use: UI (Text, Button), Events (UnityEvent),
// Timeline's PlayableDirector, the Input System, EventSystems and Localization.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) => listeners.Add(call);
        public void Invoke() => listeners.ToList().ForEach(call => call());
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Button : Behaviour
    {
        /// <summary>The button that was selected last.</summary>
        public static Button selected;
        public Events.UnityEvent onClick = new Events.UnityEvent();
        public void Select() => selected = this;
    }
}

namespace UnityEngine.Playables
{
    public enum PlayState { Paused, Playing }

    /// <summary>Plays a timeline of duration seconds, then stops.</summary>
    public class PlayableDirector : Behaviour
    {
        public double duration;
        float startedAt = float.NegativeInfinity;
        public PlayState state => Time.time - startedAt < duration ? PlayState.Playing : PlayState.Paused;
        public void Play() => startedAt = Time.time;
    }
}

namespace UnityEngine.InputSystem
{
    public class InputAction
    {
        public struct CallbackContext
        {
            public bool performed { get; set; }
        }
    }
}

namespace UnityEngine.InputSystem.Controls
{
    public class StickControl { }
}

namespace UnityEngine.EventSystems
{
    public class EventTrigger : MonoBehaviour { }
}

namespace UnityEngine.Localization.Tables
{
    public class StringTableEntry
    {
        public string LocalizedValue { get; internal set; }
    }

    public class StringTable
    {
        internal readonly Dictionary<string, StringTableEntry> entries = new Dictionary<string, StringTableEntry>();
        public StringTableEntry this[string key] => entries[key];
    }
}

namespace UnityEngine.Localization
{
    /// <summary>
    /// Names a string table; GetTable loads it from Localization/&lt;TableReference&gt;.txt beside the
    /// program, one key, a tab and its line a row.
    /// </summary>
    public class LocalizedStringTable
    {
        public string TableReference { get; set; }

        public Tables.StringTable GetTable()
        {
            var table = new Tables.StringTable();
            foreach (var row in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Localization", TableReference + ".txt")))
            {
                var cells = row.Split('\t', 2);
                table.entries[cells[0]] = new Tables.StringTableEntry { LocalizedValue = cells[1] };
            }
            return table;
        }
    }
}
