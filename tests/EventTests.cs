using UnityEngine;
using UnityEngine.InputSystem;
using Xunit;

public class EventTests : SceneTest
{
    [Fact]
    public void DialogueOpensShowsEachLineThenClosesItsCollider()
    {
        var input = new GameObject("PlayerInput");
        var control = Engine.Add<W_DialogueControl>(input);
        var marker = new GameObject("Marker");
        marker.SetActive(false);
        var line1 = new GameObject("Line1");
        var line2 = new GameObject("Line2");
        line2.SetActive(false);
        var box = new GameObject("DialogueBox");
        box.SetActive(false);
        Engine.Add<W_BttnNextDialogue>(box, "dialogues", new[] { line1, line2 }, "dialoguesBox", box);
        var trigger = new GameObject("DialogueTrigger");
        var collider = Engine.Add<W_DialogueCollider>(trigger, "objectsToEnableOnCollision", new[] { marker }, "dialogueSet", box);

        collider.EnableDialogue();
        Assert.True(marker.activeSelf && box.activeSelf && line1.activeSelf);

        control.NextDialogue(new InputAction.CallbackContext { performed = false });
        Assert.True(line1.activeSelf);
        control.NextDialogue(new InputAction.CallbackContext { performed = true });
        Assert.False(line1.activeSelf);
        Assert.True(line2.activeSelf && trigger.activeSelf);

        control.NextDialogue(new InputAction.CallbackContext { performed = true });
        Assert.False(box.activeSelf);
        Assert.False(trigger.activeSelf);
    }
}
