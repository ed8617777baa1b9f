// A stand-in for the Unity engine, which is not rebuilt here: only the members that the game's
// scripts call, and the few that the example host needs to drive and read them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		public string name;

		public static Object[] FindObjectsOfType (Type type){
			return GameObject.scene.Where(go => go.activeSelf).SelectMany(go => go.components).Where(type.IsInstanceOfType).ToArray();
		}
		public static Object FindObjectOfType (Type type){
			return FindObjectsOfType(type).FirstOrDefault();
		}
		public static void Destroy (Object obj){
			// This removes the object at once and needs a GameObject, so a component passed here
			// throws; Unity defers destruction to the end of the frame and can destroy a single
			// component.
			GameObject.scene.Remove((GameObject)obj);
		}
		public static void DontDestroyOnLoad (Object obj){
			GameObject.kept.Add((GameObject)obj);
		}
	}

	public class GameObject : Object {
		internal static List<GameObject> scene = new List<GameObject>();
		internal static HashSet<GameObject> kept = new HashSet<GameObject>();
		internal List<Component> components = new List<Component>();
		public bool activeSelf = true;
		public Transform transform;

		public GameObject (string name){
			this.name = name;
			scene.Add(this);
			transform = (Transform)AddComponent(typeof(Transform));
		}
		public void SetActive (bool value){
			activeSelf = value;
		}
		public Component AddComponent (Type type){
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}
		public void SendMessage (string methodName){
			// Type.GetMethod finds only public methods, and a missing one is skipped quietly,
			// whereas Unity's SendMessage also reaches private methods and logs an error when no
			// receiver has the method.
			foreach (Component component in components.ToArray())
				component.GetType().GetMethod(methodName)?.Invoke(component, null);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		public void SendMessage (string methodName){
			gameObject.SendMessage(methodName);
		}
	}

	public class Transform : Component {
		public Vector3 eulerAngles;

		public void Rotate (Vector3 eulers){
			// This adds the angles and keeps C#'s signed remainder, so -10 stays -10, whereas
			// Unity composes rotations and reports eulerAngles between 0 and 360.
			eulerAngles = new Vector3((eulerAngles.x + eulers.x) % 360, (eulerAngles.y + eulers.y) % 360, (eulerAngles.z + eulers.z) % 360);
		}
	}

	public class MonoBehaviour : Component {}
	public class GUITexture : Component {}
	public class Texture : Object {}
	public class AudioClip : Object {}
	public class GUIStyle : Object {}
	public struct Touch {}

	public class AudioSource : Component {
		public bool loop;
		public AudioClip clip;
		public float volume;
		public bool isPlaying;

		public void Play (){ isPlaying = true; }
		public void Stop (){ isPlaying = false; }
	}

	public struct Vector3 {
		public float x, y, z;
		public static readonly Vector3 zero = new Vector3(0, 0, 0);

		public Vector3 (float x, float y, float z){
			this.x = x; this.y = y; this.z = z;
		}
	}

	public struct Quaternion {
		public static readonly Quaternion identity = new Quaternion();
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height){
			this.x = x; this.y = y; this.width = width; this.height = height;
		}
		public override string ToString (){
			return "(" + x + ", " + y + ", " + width + ", " + height + ")";
		}
	}

	/// <summary>
	/// Holds a translation and a scale only, since no script passes a rotation.
	/// </summary>
	public struct Matrix4x4 {
		public float m00, m11, m03, m13;

		public static Matrix4x4 TRS (Vector3 pos, Quaternion q, Vector3 s){
			return new Matrix4x4 { m00 = s.x, m11 = s.y, m03 = pos.x, m13 = pos.y };
		}
	}

	public static class GUI {
		public static Matrix4x4 matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1));

		static Rect OnScreen (Rect position){
			return new Rect(position.x * matrix.m00 + matrix.m03, position.y * matrix.m11 + matrix.m13, position.width * matrix.m00, position.height * matrix.m11);
		}
		public static void DrawTexture (Rect position, Texture image){
			Console.WriteLine("DrawTexture " + image.name + " at " + OnScreen(position));
		}
		public static void Box (Rect position, string text){
			Console.WriteLine("Box \"" + text + "\" at " + OnScreen(position));
		}
		public static bool Button (Rect position, string text, GUIStyle style){
			Rect r = OnScreen(position);
			Vector3 p = Input.click.GetValueOrDefault();
			return Input.click.HasValue && p.x >= r.x && p.x < r.x + r.width && p.y >= r.y && p.y < r.y + r.height;
		}
	}

	public static class Input {
		public static bool multiTouchEnabled;
		public static Touch[] touches = new Touch[0];
		/// <summary>
		/// The screen point that the player clicks in this frame, y from the top as GUI measures;
		/// set by the host, null in a frame without a click.
		/// </summary>
		public static Vector3? click;
	}

	public static class Screen {
		public static int width, height;
	}

	public static class Time {
		public static float deltaTime = 1f / 60;
	}

	public static class PlayerPrefs {
		static Dictionary<string, int> saved = new Dictionary<string, int>();

		public static int GetInt (string key){
			return saved.GetValueOrDefault(key);
		}
		public static void SetInt (string key, int value){
			saved[key] = value;
		}
	}

	public static class Debug {
		public static void Log (object message){
			Console.WriteLine(message);
		}
	}

	public static class Application {
		public static string loadedLevelName;

		public static void LoadLevel (string name){
			GameObject.scene.RemoveAll(go => !GameObject.kept.Contains(go));
			loadedLevelName = name;
		}
	}
}
