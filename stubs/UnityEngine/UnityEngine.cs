// Stand-in for the Unity engine, which can't run here and is not rebuilt: only the members that the
// game's scripts, the example and the tests call, doing the least that lets them run.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Component
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
	}

	public class MonoBehaviour : Component
	{
		//standard error stands for Unity's log
		public static void print (object message) {
			Console.Error.WriteLine(message);
		}
	}

	public class GameObject
	{
		//objects of the loaded scene
		internal static List<GameObject> scene = new List<GameObject>();
		private List<Component> components = new List<Component>();
		public string name;
		public Transform transform = new Transform();
		public bool activeSelf = true;

		public GameObject (string name) {
			this.name = name;
			scene.Add(this);
		}

		public GameObject gameObject { get { return this; } }

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		public static GameObject Find (string name) {
			return scene.Find(obj => obj.activeSelf && obj.name == name);
		}

		//calls the method on each component, private ones included, as the engine calls Start and Update
		public void SendMessage (string methodName) {
			bool received = false;
			foreach (Component component in components) {
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
				if (method != null) {
					method.Invoke(component, null);
					received = true;
				}
			}
			if (!received) {
				Console.Error.WriteLine("SendMessage " + methodName + " has no receiver!");
			}
		}
	}

	public class Transform
	{
		public Vector3 position;

		public void Translate (float x, float y, float z) {
			position = position + new Vector3(x, y, z);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator / (Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }

		public static float Distance (Vector3 a, Vector3 b) {
			Vector3 d = a - b;
			return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}

		//a vector too short to have a direction becomes zero
		public void Normalize () {
			float length = Distance(this, new Vector3());
			this = length > 1e-5f ? this / length : new Vector3();
		}

		public override string ToString () {
			return FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
		}
	}

	public struct Color
	{
		public float r, g, b;

		public Color (float r, float g, float b) {
			this.r = r;
			this.g = g;
			this.b = b;
		}

		public override string ToString () {
			return FormattableString.Invariant($"RGB({r:F3}, {g:F3}, {b:F3})");
		}
	}

	public class Camera : Component { }

	public class TextMesh : Component
	{
		public string text;
	}

	public class AudioClip
	{
		public string name;
	}

	public class AudioSource
	{
		//no sound device here: standard output stands for what the player hears
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) {
			Console.WriteLine("Sound: " + clip.name + " at " + position);
		}
	}

	public static class RenderSettings
	{
		public static Color ambientLight;
	}

	public static class Mathf
	{
		public static int CeilToInt (float f) {
			return (int)Math.Ceiling(f);
		}
	}

	public static class Time
	{
		//set by whoever plays the engine's clock
		public static float deltaTime;
	}

	public static class Application
	{
		public static string loadedLevelName;

		//unloads the current scene's objects; the scenes themselves are not in this repository
		public static void LoadLevel (string name) {
			GameObject.scene.Clear();
			loadedLevelName = name;
		}
	}
}
