// A plain stand-in for the Unity engine: what the scripts and the example call, and no more.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			var clone = new GameObject(original.name + "(Clone)") { tag = original.tag };
			clone.transform = new Transform { position = position, rotation = rotation };
			foreach (var component in original.components)
			{
				var copy = (Component)component.MemberwiseClone();
				copy.gameObject = clone;
				clone.components.Add(copy);
			}
			return clone;
		}

		public static void DontDestroyOnLoad(GameObject target) => target.kept = true;
		/// <summary>
		/// Removal from the list is immediate here, unlike Unity, which destroys the object after
		/// the current Update loop.
		/// </summary>
		public static void Destroy(GameObject target) => GameObject.inPlay.Remove(target);
	}

	public class GameObject : Object
	{
		public static List<GameObject> inPlay = new();
		public string tag;
		public bool activeSelf = true, kept;
		public Transform transform = new();
		public List<Component> components = new();

		public GameObject(string name)
		{
			this.name = name;
			inPlay.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		/// <summary>
		/// Only sets the flag: an inactive object stays in the list and still gets Update from the
		/// example, which Unity doesn't send to an inactive object.
		/// </summary>
		public void SetActive(bool value) => activeSelf = value;
		public bool CompareTag(string tag) => this.tag == tag;

		// Calls the method, private ones too, on each component that has it: how scripts get Start and the rest.
		public void SendMessage(string methodName, object value = null)
		{
			foreach (var component in components.ToArray())
			{
				// A component without the method is skipped silently, unlike Unity, whose
				// SendMessage by default logs an error when no receiver is found.
				var method = component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
				method?.Invoke(component, value == null ? null : new[] { value });
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component { }

	public class Collider : Component { }

	public class AudioSource : Component { public void Play() { } }

	public class Transform
	{
		public Vector3 position;
		public Quaternion rotation;

		public Vector3 TransformPoint(float x, float y, float z)
		{
			var (sin, cos) = Math.SinCos(rotation.angle * Math.PI / 180);
			return position + new Vector3((float)(x * cos + z * sin), y, (float)(z * cos - x * sin));
		}

		public void LookAt(Vector3 target)
		{
			var way = target - position;
			rotation.angle = (float)((Math.Atan2(way.x, way.z) * 180 / Math.PI + 360) % 360);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 zero => new();
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
	}

	// Only a turn about the vertical axis, in degrees from +z toward +x.
	public struct Quaternion { public float angle; }

	public struct Ray
	{
		public Vector3 origin, direction;
		public Vector3 GetPoint(float distance) => origin + direction * distance;
	}

	public struct Plane
	{
		Vector3 normal, point;

		public Plane(Vector3 normal, Vector3 point) => (this.normal, this.point) = (normal, point);

		public bool Raycast(Ray ray, out float enter)
		{
			float along = Dot(normal, ray.direction);
			enter = along == 0 ? 0 : Dot(normal, point - ray.origin) / along;
			return enter > 0;
		}

		static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
	}

	// Looks down from 10 units over the origin; the ray through screen point (x, y) meets the ground at (x, 0, y).
	public class Camera
	{
		public static Camera main = new();

		public Ray ScreenPointToRay(Vector3 point) => new Ray { origin = Vector3.up * 10, direction = new Vector3(point.x, -10, point.y) };
	}

	public struct Touch { public Vector3 position; }

	public static class Input
	{
		public static bool leftButtonDown;
		public static Touch[] touches = { };
		public static int touchCount => touches.Length;
		public static bool GetMouseButtonDown(int button) => button == 0 && leftButtonDown;
		public static Touch GetTouch(int index) => touches[index];
	}

	public static class Time { public static float time; }

	public static class Application { public static void Quit() => Environment.Exit(0); }

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in memory for one run, unlike Unity, which saves them between runs.
		/// </summary>
		static Dictionary<string, int> ints = new();
		public static int GetInt(string key) => ints.GetValueOrDefault(key);
		public static void SetInt(string key, int value) => ints[key] = value;
	}
}

namespace UnityEngine.UI
{
	public class Text : Component { public string text; }

	public class Button : Component { public UnityEvent onClick = new(); }
}

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		UnityAction calls;
		public void AddListener(UnityAction call) => calls += call;
		public void Invoke() => calls?.Invoke();
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// The example's builder of the named scene.
		public static Action<string> sceneLoaded;

		/// <summary>
		/// The scene is built at once inside this call, unlike Unity, which finishes loading in the
		/// next frame.
		/// </summary>
		public static void LoadScene(string sceneName)
		{
			GameObject.inPlay.RemoveAll(o => !o.kept);
			sceneLoaded(sceneName);
		}
	}
}
