/// <summary>
/// The game's input actions, as generated from its input actions asset; the dialogue's
/// NextDialogue action is bound to W_DialogueControl.NextDialogue in the scene.
/// </summary>
public class W_InputActions
{
}
