// Stand-in for the Unity engine, Unity Ads and the AdMob plugin. Player plays
// frames in simulated time in place of the engine's loop; the ad services print and serve no ads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public static void DontDestroyOnLoad(GameObject target) => target.kept = true;
	}

	public class MonoBehaviour : Object
	{
		public GameObject gameObject;
		bool started;
		List<IEnumerator> routines = new List<IEnumerator>();
		public static void print(object message) => Console.WriteLine(message);
		public void StartCoroutine(IEnumerator routine) { if (routine.MoveNext()) routines.Add(routine); }
		public void Invoke(string methodName, float time) => StartCoroutine(Later(methodName, time));
		IEnumerator Later(string methodName, float time) { yield return new WaitForSeconds(time); Call(methodName); }
		internal object Call(string methodName) => GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
		internal void Frame()
		{
			foreach (IEnumerator routine in routines.ToArray())
				Try(() => { if (!(routine.Current is WaitForSeconds wait && wait.end > Time.time) && !routine.MoveNext()) routines.Remove(routine); });
			if (!started)
				Try(() => { started = true; if (Call("Start") is IEnumerator routine) StartCoroutine(routine); });
			Try(() => Call("Update"));
			Try(() => Call("OnGUI"));
		}
		static void Try(Action step) { try { step(); } catch (Exception e) { Console.WriteLine(e); } }
	}

	public class GameObject
	{
		internal bool kept;
		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			T component = new T { gameObject = this };
			Player.live.Add(component);
			component.Call("Awake");
			return component;
		}
	}

	public static class Player
	{
		public static List<MonoBehaviour> live = new List<MonoBehaviour>();
		public static void Run(float seconds)
		{
			for (float end = Time.time + seconds; Time.time < end; Time.time += Time.deltaTime, Input.click = false)
				foreach (MonoBehaviour component in live.ToArray())
					component.Frame();
		}
	}

	public static class Application
	{
		public static NetworkReachability internetReachability;
		/// <summary>
		/// Unlike Unity, which loads the named scene, this only prints the name and drops every
		/// component whose object was not passed to DontDestroyOnLoad.
		/// </summary>
		public static void LoadLevel(string name) { Console.WriteLine("LoadLevel " + name); Player.live.RemoveAll(component => !component.gameObject.kept); }
		public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
		public static float GetStreamProgressForLevel(string levelName) => 1f;
	}

	public class WWW
	{
		public string text, error;
		public Texture2D texture = new Texture2D();
		/// <summary>
		/// Downloads synchronously inside the constructor, so the result is ready before the first
		/// yield, while Unity's WWW fetches in the background; texture is always a new empty
		/// Texture2D.
		/// </summary>
		public WWW(string url) { try { text = new WebClient().DownloadString(url); } catch (Exception e) { error = e.Message; } }
	}

	public record WaitForSeconds(float seconds) { public float end = Time.time + seconds; }

	public static class PlayerPrefs
	{
		static Dictionary<string, int> prefs = new Dictionary<string, int>();
		public static bool HasKey(string key) => prefs.ContainsKey(key);
		public static void SetInt(string key, int value) => prefs[key] = value;
		public static int GetInt(string key) => prefs.GetValueOrDefault(key);
	}

	public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
	public static class Time { public static float time, deltaTime = 0.1f; }
	public static class Screen { public static int width = 800, height = 480; }
	public static class Input { public static bool click; public static Vector3 mousePosition; public static bool GetMouseButtonDown(int button) => click; }
	/// <summary>
	/// Ignores the rectangle and image and returns true in any frame with a simulated click, while
	/// Unity reports only presses inside the rectangle.
	/// </summary>
	public static class GUI { public static Matrix4x4 matrix; public static bool Button(Rect position, Texture2D image) => Input.click; }

	public enum NetworkReachability { ReachableViaLocalAreaNetwork, NotReachable }
	public record struct Rect(float x, float y, float width, float height);
	public record struct Vector3(float x, float y, float z);
	public record struct Vector2(float x, float y)
	{
		public static Vector2 zero;
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	}
	public struct Matrix4x4 { }
	public class Texture2D { }
	public class GUITexture { }
	public class SerializeField : Attribute { }
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool isSupported = true, isInitialized;
		public static void Initialize(string gameId, bool testMode) { isInitialized = true; Console.WriteLine("Unity Ads initialized " + gameId); }
		public static void Show() => Console.WriteLine("Unity Ads shown");
	}
}

namespace Prime31
{
	public static class AdMobAndroid
	{
		static bool ready;
		public static void requestInterstital(string unitId) { ready = true; Console.WriteLine("AdMob interstitial requested " + unitId); }
		public static bool isInterstitalReady() => ready;
		public static void displayInterstital() { ready = false; Console.WriteLine("AdMob interstitial shown"); }
	}
}

namespace UnityEngine.UI { }
namespace MiniJSON { }
