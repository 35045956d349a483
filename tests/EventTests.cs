using System.Collections.Generic;
using MoreMountains.Feedbacks;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.InputSystem;
using UnityEngine.Playables;
using Xunit;

public class EventTests : SceneTest
{
    readonly List<string> heard = new List<string>();

    WEventListener Listen(WEvent gEvent, string name)
    {
        var response = new UnityEvent();
        response.AddListener(() => heard.Add(name));
        return Engine.Add<WEventListener>(new GameObject(name), "gEvent", gEvent, "response", response);
    }

    [Fact]
    public void EventRunsEveryEnabledListenerInOrderAndSkipsDisabledOnes()
    {
        var gEvent = ScriptableObject.CreateInstance<WEvent>();
        Listen(gEvent, "first");
        Listen(gEvent, "disabled").enabled = false;
        var once = Listen(gEvent, "once");
        once.response.AddListener(() => once.gameObject.SetActive(false));
        Listen(gEvent, "last");

        gEvent.Occurred();
        gEvent.Occurred();

        Assert.Equal(new[] { "first", "once", "last", "first", "last" }, heard);
    }

    [Fact]
    public void StageReadyRaisesOnEachEnableAndRemovalRaisesThenDestroys()
    {
        var ready = ScriptableObject.CreateInstance<WEvent>();
        var removed = ScriptableObject.CreateInstance<WEvent>();
        Listen(ready, "ready");
        Listen(removed, "removed");
        var stage = new GameObject("Stage");
        Engine.Add<W_NewStageReady>(stage, "newStageReady", ready);
        stage.SetActive(false);
        stage.SetActive(true);
        var limb = new GameObject("Limb");

        Engine.Add<W_RemoveAfterAnimation>(limb, "eventsBeforeRemoving", new[] { removed }).RemoveObject();
        Engine.Frame(0.05f);

        Assert.Equal(new[] { "ready", "ready", "removed" }, heard);
        Assert.True(limb);
        Engine.Frame(0.05f);
        Assert.False(limb);
    }

    [Fact]
    public void CutScenesRaiseEachFinishOnceAndPlayTheNextUntilTheLast()
    {
        var finished = new[] { ScriptableObject.CreateInstance<WEvent>(), ScriptableObject.CreateInstance<WEvent>() };
        Listen(finished[0], "scene 0");
        Listen(finished[1], "scene 1");
        var directors = new GameObject("Timelines");
        var timelines = new[] { directors.AddComponent<PlayableDirector>(), directors.AddComponent<PlayableDirector>() };
        timelines[0].duration = timelines[1].duration = 1;
        var characters = new[] { new GameObject("Hero"), new GameObject("Villain") };
        characters[1].SetActive(false);
        var cutScenes = Engine.Add<CutScenesManager>(new GameObject("CutScenes"), "cutScenesFinishedEvents", finished, "timelines", timelines, "charactersToEnable", characters);
        timelines[0].Play();

        Engine.Frame(0.5f);
        Assert.Empty(heard);
        Frames(3);
        Assert.Equal(new[] { "scene 0" }, heard);

        cutScenes.PlayNextCutScene();
        Assert.True(characters[1].activeSelf);
        Assert.Equal(PlayState.Playing, timelines[1].state);
        Frames(3);
        cutScenes.PlayNextCutScene();
        Frames(3);

        Assert.Equal(new[] { "scene 0", "scene 1" }, heard);
    }

    [Fact]
    public void CutScenesWithArraysOfDifferentSizesLogAnErrorAtStart()
    {
        var timeline = new GameObject("Timeline").AddComponent<PlayableDirector>();
        var finished = new[] { ScriptableObject.CreateInstance<WEvent>() };
        Engine.Add<CutScenesManager>(new GameObject("CutScenes"), "cutScenesFinishedEvents", finished, "timelines", new[] { timeline }, "charactersToEnable", new GameObject[0]);

        Engine.Frame(0.5f);

        Assert.Contains("Error: The size of Timelines", log.ToString());
    }

    [Fact]
    public void BossStagesRaiseTheNextStageOnceNoLimbRemains()
    {
        var stages = new[] { ScriptableObject.CreateInstance<WEvent>(), ScriptableObject.CreateInstance<WEvent>() };
        Listen(stages[0], "stage 1");
        Listen(stages[1], "stage 2");
        var limb = new GameObject("Arm") { tag = "BossLimb" };
        var boss = Engine.Add<StagesEventManager>(new GameObject("Boss"), "numberOfObjectDis", new int[0], "stageArmsDestroyedByStage", stages);

        boss.StartAnalysis();
        Frames(2);
        Assert.Empty(heard);
        Object.Destroy(limb);
        Frames(2);
        Assert.Equal(new[] { "stage 1" }, heard);
        boss.StartAnalysis();
        Frames(2);

        Assert.Equal(new[] { "stage 1", "stage 2" }, heard);
    }

    [Fact]
    public void StopShootResetsTheShootingBools()
    {
        var shooter = new GameObject("Shooter");
        var anim = shooter.AddComponent<Animator>();
        anim.SetBool("Firing", true);
        anim.SetBool("Shoot", true);

        Engine.Add<StopShootAnim>(shooter, "anim", anim).StopShoot();

        Assert.False(anim.GetBool("Firing") || anim.GetBool("Shoot"));
    }

    [Fact]
    public void RemovalHelpersDestroyOrDeactivateTheirObject()
    {
        var removed = new GameObject("Explosion");
        var invisible = new GameObject("Bullet");
        var deactivated = new GameObject("Door");
        var ghost = new GameObject("Ghost");

        Engine.Add<AnimationRemover>(removed).DestroyGameObject();
        Engine.Add<OutOfScreenAutoDestroy>(invisible);
        invisible.SendMessage("OnBecameInvisible");
        Engine.Add<W_DeactivateObject>(deactivated).DeactivateObject();
        Engine.Add<DemoGhost>(ghost).OnAnimationEnd();

        Assert.False(removed || invisible);
        Assert.True(deactivated && ghost);
        Assert.False(deactivated.activeSelf || ghost.activeSelf);
    }

    [Fact]
    public void DemoBallPlaysItsDeathFeedbackAndHidesAfterItsLifeSpan()
    {
        var ball = new GameObject("Ball");
        var death = ball.AddComponent<MMFeedbacks>();
        Engine.Add<DemoBall>(ball, "LifeSpan", 2, "DeathFeedback", death);

        Frames(4);
        Assert.True(ball.activeSelf);
        Assert.Equal(0, death.TimesPlayed);
        Engine.Frame(0.5f);

        Assert.False(ball.activeSelf);
        Assert.Equal(1, death.TimesPlayed);
    }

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

        control.NextDialogue(new InputAction.CallbackContext { performed = true });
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

        box.SetActive(true);
        control.NextDialogue(new InputAction.CallbackContext { performed = true });
        Assert.False(box.activeSelf);
    }
}
