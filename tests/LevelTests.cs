using MoreMountains.CorgiEngine;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class LevelTests : SceneTest
{
    [Fact]
    public void HeartsStartFullWithTheGeneralManagersLives()
    {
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
    public void RestartAfterGameOverGoesBackToTheLevelLastPlayed()
    {
        SceneManager.LoadScene("Level_02");
        Engine.Add<GeneralManager>(new GameObject("GeneralManager"));
        Engine.Frame(0.5f);
        SceneManager.LoadScene("GameOver");

        Engine.Add<W_RestartLevelBttn>(new GameObject("RestartButton")).RestartLastLevel();

        Assert.Equal("Level_02", SceneManager.GetActiveScene().name);
    }
}
