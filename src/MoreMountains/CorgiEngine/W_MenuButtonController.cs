using UnityEngine;
using UnityEngine.UI;
using MoreMountains.CorgiEngine;
using MoreMountains.Tools;

namespace MoreMountains.CorgiEngine
{
public class W_MenuButtonController : MonoBehaviour
{
    
    /// the name of the scene to bind to this element
	[Tooltip("the name of the scene to bind to this element")] 
	public string SceneName;
    /// the icon showing whether or not the level is locked
	[Tooltip("the icon showing whether or not the level is locked")] 
    [SerializeField] GameObject LockedIcon;
	/// the button to press to play the level
	[Tooltip("the button to press to play the level")] 
	public MMTouchButton PlayButton;
    [SerializeField] GameObject enableIcon;
    [SerializeField] GameObject notActiveIcon;

    /// <summary>
	/// Calls the LevelManager's GoToLevel method
	/// </summary>
	public virtual void GoToLevel()
	{
		MMSingleton<LevelManager>.Instance.GotoLevel(SceneName, true, true);
	}


    /// <summary>
    /// Gets the associated scene's info
    /// </summary>
    protected virtual void Start()
    {
        InitialSetup();
    }

    /// <summary>
    /// Finds the entry whose SceneName matches this button's and applies its lock state. If no
    /// entry matches, the icons keep their scene setup and the selector stays disabled.
    /// </summary>
    protected virtual void InitialSetup() 
    {
        // procura nas scenes do retro game manager por sua abstração na lista
        foreach (RetroAdventureScene scene in MMSingleton<RetroAdventureProgressManager>.Instance.Scenes)
        {
            Debug.Log("JALVIZA LOG: level found: " + scene.SceneName);
            // assim que encontrar mostra a sua configuração de lock
            if(scene.SceneName == SceneName)
            {
                // se estiver desbloqueado esconde o icone de lock, e mostra o icone de ativo
                if(scene.LevelUnlocked){
                    // ativa o seletor
                    GetComponent<W_LevelSelector>().EnableSelector();

                    LockedIcon.gameObject.SetActive(false);
                    enableIcon.gameObject.SetActive(true);
                }
                // caso não desabilita o seletor, mostra o icone de lock e esconde o icone de ativo
                else {
                    GetComponent<W_LevelSelector>().DisableSelector();

                    LockedIcon.gameObject.SetActive(true);
                    enableIcon.gameObject.SetActive(false);
                }
            }
        }
    }
}
}
