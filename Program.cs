// The start, in place of the Unity player. Scenes it plays: the first, MainMenu, Loading and Level1.
using UnityEngine;

GameObject first = new GameObject();
GameConfigs configs = first.AddComponent<GameConfigs>();
first.AddComponent<ImageLoader>();
first.AddComponent<UnityAdsExample>();
if (args.Length > 0)
	configs.xmlPaths3 = args[0];
Player.Run(2.5f);
new GameObject().AddComponent<ShowOurAd>();
Player.Run(0.5f);
Input.click = true;
Player.Run(Time.deltaTime);
configs.ShowAd();
configs.ShowAd();
configs.ShowMoreGames();
Loading.levelName = "Level1";
Application.LoadLevel("Loading");
new GameObject().AddComponent<Loading>();
Player.Run(2.5f);
