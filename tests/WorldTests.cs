using UnityEngine;
using Xunit;

public class WorldTests : SceneTest
{
    static GameObject Tagged(string tag, float x, float y) =>
        new GameObject(tag) { tag = tag, transform = { position = new Vector3(x, y, 0) } };

    [Fact]
    public void TrooperAcceleratesTowardTheNearestTargetAndReachesIt()
    {
        var nearest = Tagged("Target", 0, 10);
        Tagged("Target", -30, 0);
        var trooper = new GameObject("Trooper");
        Engine.Add<W_FollowCloserCBTrooper>(trooper, "targetTagToFollow", "Target", "speed", 4, "acceleration", 2);

        Engine.Frame(0.5f);
        Assert.Equal(new Vector3(0, 0.5f, 0), trooper.transform.position);
        Assert.Equal(Quaternion.AngleAxis(90, Vector3.forward).z, trooper.transform.rotation.z, 4);

        Frames(20);
        Assert.Equal(nearest.transform.position, trooper.transform.position);
    }
}
