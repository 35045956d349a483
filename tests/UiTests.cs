using UnityEngine;
using UnityEngine.Localization;
using Xunit;

public class UiTests : SceneTest
{
    [Fact]
    public void LocalizedStringUserLogsTheEntryFromItsTable()
    {
        Engine.Add<LocalizedStringUser>(new GameObject("Localized"), "_localizedStringTable", new LocalizedStringTable { TableReference = "Dialogues" });

        Frames(2);

        Assert.Contains("Scene 1, dialogue 1, line 1", log.ToString());
    }
}
