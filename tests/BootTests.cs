using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

public class BootTests
{
	[Fact]
	public void FirstRunWritesSaveShowsLoadingAndPlayGoesToFirstCutscene()
	{
		Play.FirstRun();
		Play.Do("wait 5");
		Assert.Contains("text loadingGUI: Loading", Example.Screen());
		Assert.True(ObscuredPrefs.GetBool("initiated"));
		Assert.Equal(59, ObscuredPrefs.GetInt("gameStartedGame"));
		Assert.Equal("Axis 1", PlayerPrefs.GetString("HAxis"));
		Assert.Equal((int)KeyCode.JoystickButton1, PlayerPrefs.GetInt("keyCancel"));
		Play.Do("wait 7");
		Assert.Equal("mainMenu", Play.Scene);
		Play.Do("axis Axis 1 -1", "axis Axis 1 0", "JoystickButton0", "wait 2");
		Assert.Equal("cutscene1", Play.Scene);
	}

	[Fact]
	public void SaveEditedOutsideTheGameSendsTheNextRunToTheErrorScene()
	{
		Play.FirstRun();
		Play.Do("wait 1");
		Example.Boot();
		Play.Do("wait 1");
		Assert.Equal("start", Play.Scene);
		Assert.Equal(58, ObscuredPrefs.GetInt("gameStartedGame"));

		ObscuredPrefs.SetInt("Coins", ObscuredPrefs.GetInt("Coins") * 2);
		Example.Boot();
		Play.Do("wait 1");
		Assert.Equal("errorScene", Play.Scene);
		Assert.Contains("Error #321", Example.Screen());
		Play.Do("tap 10 10");
		Assert.True(EngineHost.quit);
	}
}
