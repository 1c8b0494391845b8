using PixelCrushers.DialogueSystem;
using UnityEngine;
using UnityEngine.SceneManagement;
using Welravia;
using Xunit;

public class StartTests
{
    [Fact]
    public void TheStartReachesTheMainMenuWithTheIntroSetUp()
    {
        TestHost.Boot();
        Assert.False(TestHost.IsLoaded("IntroScene"));
        Assert.Equal("MainMenuScene", DialogueLua.GetVariable("CurSceneName").AsString);
        Assert.True(GameDataEditor.GDEDataManager.Init("Data/gde_data", false));
        Assert.Equal("en", Localization.Language);
        Assert.True(IAPHelper.IsInitialized());
        Assert.Equal(1, Object.FindObjectOfType<ObjectPoolingManager>().transform.childCount - 15);
        Assert.NotNull(GameObject.Find("/DebugUICanvas(Clone)"));
        Assert.NotNull(GameObject.Find("/DontDestroyObject"));
        Assert.Contains("ShowLogo completed", TestHost.Log.ToString());
    }
}
