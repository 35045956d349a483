/*
 * Writes debug messages into an assigned UI Text through one shared instance, found or created on
 * first access, claimed in Awake and cleared in OnDisable.
 */
using UnityEngine;
using UnityEngine.UI;

public class DebugMessageManager : MonoBehaviour
{
    [SerializeField] private Text debugTextUI;

    private static DebugMessageManager _instance;
    public static DebugMessageManager instance {
        get {
            if (_instance == null)
            {
                // A component created by the fallback below starts with no Text assigned.
                _instance = FindObjectOfType<DebugMessageManager>();
                if (_instance == null)
                {
                    GameObject go = new GameObject("DebugMessageManager : Singleton");
                    _instance = go.AddComponent<DebugMessageManager>();
                }
            }
            return _instance;
        }
        set => _instance = value;
    }

    void Awake()
    {
        // The getter may return this very object, and the comparison keeps it; any later copy
        // destroys itself.
        if (instance && instance != this)
        {
            Destroy(gameObject);
            return;
        }

        instance = this;
    }

    private void OnDisable()
    {
        instance = null;
    }

    public void PresentMessage(string message)
    {
        debugTextUI.text = message;
    }
}
