/*
 * Xunit tests that build game objects on the stub Player, play simulated seconds and assert on the
 * text the components print. Console output goes into a StringWriter, which Take reads and empties
 * between checks. Player.live, PlayerPrefs, Time and Application.internetReachability are static
 * and outlive each test, so the constructor and Boot clear the live list, and tests reset the
 * prefs and reachability they change.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class GameTests
{
	StringWriter output = new();

	public GameTests() { Console.SetOut(output); Player.live.Clear(); }

	string Take() { string text = output.ToString(); output.GetStringBuilder().Clear(); return text; }

	/// <summary>
	/// Writes an XML file whose mpad image path names the file itself, then boots GameConfigs and
	/// ImageLoader on one object with that path, or the given one, in xmlPaths3. It then plays 2.5
	/// simulated seconds.
	/// </summary>
	GameConfigs Boot(string need = "true", string st = "1", bool portrait = false, string path = null)
	{
		string file = Path.GetTempFileName();
		File.WriteAllText(file, $"<gameconfigs><mpad need='{need}' {(portrait ? "portrait" : "landscape")}='{file}' linkto='link'/><g9 st='{st}'/></gameconfigs>");
		Player.live.Clear();
		GameObject first = new GameObject();
		GameConfigs configs = first.AddComponent<GameConfigs>();
		first.AddComponent<ImageLoader>().isPortraitGame = portrait;
		configs.xmlPaths3 = path ?? file;
		Player.Run(2.5f);
		return configs;
	}

	/// <summary>
	/// Plays one frame with a new ShowOurAd, then one frame with a click, which the stub GUI.Button
	/// turns into a press of any button. It gives "1" if "OpenURL link" was printed.
	/// </summary>
	string ShowHouseAd()
	{
		new GameObject().AddComponent<ShowOurAd>();
		Player.Run(Time.deltaTime);
		Input.click = true;
		Player.Run(Time.deltaTime);
		return Take().Contains("OpenURL link") ? "1" : "0";
	}

	[Fact]
	public void BootReadsConfigAndLoadsMenu()
	{
		Boot();
		Assert.Equal(1, PlayerPrefs.GetInt("isFirstTime"));
		Assert.Matches("menu link to link(.|\n)*LoadLevel MainMenu", Take());
		Boot("false");
		Assert.Matches("MainMenu(.|\n)*MainMenu", Take());
		Boot(path: "none").showOurAd();
		Assert.Contains("Unity XMl S3 ERROR111", Take());
	}

	[Fact]
	public void HouseAdShowsOnFirstAndEveryThirdCall()
	{
		Boot();
		PlayerPrefs.SetInt("NoAdsBuy", 1);
		string shown = ShowHouseAd();
		PlayerPrefs.SetInt("NoAdsBuy", 0);
		Application.internetReachability = NetworkReachability.NotReachable;
		shown += ShowHouseAd();
		Application.internetReachability = default;
		shown += ShowHouseAd() + ShowHouseAd() + ShowHouseAd() + ShowHouseAd();
		Boot(portrait: true);
		shown += ShowHouseAd();
		Boot(st: "0");
		shown += ShowHouseAd();
		Assert.Equal("00100110", shown);
	}

	[Fact]
	public void ShowAdShowsAdMobThenUnityAds()
	{
		GameConfigs configs = Boot();
		configs.ShowAd();
		configs.ShowAd();
		Player.Run(121);
		Assert.Matches(@"(?s)requested.*shown\s+Unity Ads shown\s+AdMob interstitial requested", Take());
		PlayerPrefs.SetInt("NoAdsBuy", 1);
		Boot().ShowAd();
		PlayerPrefs.SetInt("NoAdsBuy", 0);
		Assert.DoesNotMatch("AdMob|Unity Ads shown", Take());
	}

	[Fact]
	public void ShowMoreGamesOpensDeveloperPage()
	{
		Boot().ShowMoreGames();
		Assert.Contains("OpenURL https://play.google.com/store/apps/developer", Take());
	}

	[Fact]
	public void LoadingLoadsNamedLevelAfterTwoSeconds()
	{
		Loading.levelName = "Level1";
		new GameObject().AddComponent<Loading>();
		Player.Run(1.9f);
		Assert.DoesNotContain("LoadLevel", Take());
		Player.Run(0.3f);
		Assert.Contains("LoadLevel Level1", Take());
	}

	[Fact]
	public void UnityAdsInitializeOnce()
	{
		Advertisement.isInitialized = false;
		new GameObject().AddComponent<UnityAdsExample>();
		new GameObject().AddComponent<UnityAdsExample>();
		Player.Run(Time.deltaTime);
		Assert.Equal("Unity Ads initialized YOUR_ANDROID_GAME_ID\n", Take());
	}
}
