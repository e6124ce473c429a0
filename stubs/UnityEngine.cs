// Stand-in for the Unity engine: only what the scripts and the start call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine{
	public class Sprite { public string name; }
	public class AudioClip { public string name; }
	public class AsyncOperation { }
	public record WaitForSeconds(float seconds);

	public class GameObject {
		public int layer;
		public string tag;
		List<Component> components = new();

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		/// <summary>
		/// Empty in this stub, while Unity changes the object's active state.
		/// </summary>
		public void SetActive(bool value) { }

		public T AddComponent<T>() where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		// Calls the method on each component that has it, private or not.
		public void SendMessage(string methodName, object value = null) {
			foreach (var c in components.ToArray()) {
				// If no component has the method, nothing happens here, while Unity's default
				// options log an error.
				c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, value == null ? null : new[] { value });
			}
		}
	}

	public class Component {
		public GameObject gameObject;
		public string tag => gameObject.tag;

		// Sets a serialized field, as the scene loader does.
		public void Serialize(string field, object value) {
			GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(this, value);
		}
	}

	public class MonoBehaviour : Component {
		// Runs the routine at once, moving the clock on by each wait.
		public void StartCoroutine(IEnumerator routine) {
			while (routine.MoveNext()) {
				if (routine.Current is WaitForSeconds wait) Time.time += wait.seconds;
			}
		}

		/// <summary>
		/// Empty in this stub, while Unity stops the behaviour's running coroutines.
		/// </summary>
		public void StopAllCoroutines() { }
	}

	public class Collider : Component { }

	public class AudioSource : Component {
		public float pitch = 1f;
		public void PlayOneShot(AudioClip clip, float volumeScale) {
			Console.WriteLine(FormattableString.Invariant($"PlayOneShot {clip?.name ?? "null"} volume {volumeScale:0.###} pitch {pitch:0.###}"));
		}
	}

	public struct LayerMask { public int value; }

	/// <summary>
	/// Writable here so code can move the clock, while Unity's Time.time is read-only.
	/// </summary>
	public static class Time { public static float time; }

	public static class Mathf {
		public static float Clamp01(float value) => Math.Clamp(value, 0f, 1f);
	}

	public static class Random {
		public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
	}

	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new();
		public static int GetInt(string key) => ints.GetValueOrDefault(key);
		public static void SetInt(string key, int value) => ints[key] = value;
	}

	public class RequireComponent(Type type) : Attribute;
	public class SerializeField : Attribute;
}

namespace UnityEngine.SceneManagement{
	public static class SceneManager {
		/// <summary>
		/// Only prints the index, while Unity starts loading the scene and returns an
		/// AsyncOperation.
		/// </summary>
		public static void LoadSceneAsync(int sceneBuildIndex) => Console.WriteLine("LoadSceneAsync " + sceneBuildIndex);
	}
}

namespace UnityEngine.UI{
	public class Text : Component { }
	public class Image : Component { public Sprite sprite; }
}
