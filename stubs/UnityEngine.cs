// A plain stand-in for the Unity engine: the members that src/ and the start call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			// Only the name and position carry over and the rotation is ignored; Unity's
			// Instantiate copies every component and applies the rotation.
			var clone = new GameObject(original.name + "(Clone)");
			clone.transform.position = position;
			return clone;
		}
	}
	public class GameObject : Object
	{
		public static List<GameObject> scene = new List<GameObject>();
		public bool active = true;
		public Transform transform = new Transform();
		public List<Component> components = new List<Component>();
		public GameObject(string name)
		{
			this.name = name;
			scene.Add(this);
		}
		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
		public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);
		/// <summary>
		/// Only public parameterless methods are invoked and a missing receiver passes silently;
		/// Unity also calls non-public methods and by default logs an error when nothing receives.
		/// </summary>
		public void SendMessage(string methodName) => components.ForEach(c => c.GetType().GetMethod(methodName, Type.EmptyTypes)?.Invoke(c, null));
	}
	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}
	public class MonoBehaviour : Component
	{
		public static void print(object message) => Console.WriteLine(Time.time.ToString("F2", CultureInfo.InvariantCulture) + " " + message);
	}
	public class Transform
	{
		public Vector3 position;
		public Quaternion rotation;
	}
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
	}
	public struct Quaternion
	{
	}
	public static class Time
	{
		public static float time;
	}
	public class WaitForSeconds
	{
		public float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}
	public class AudioClip : Object
	{
		public float length;
	}
	public class AudioSource : Component
	{
		public AudioClip clip;
		public void Play() => MonoBehaviour.print("AudioSource plays " + clip.name);
	}
	public static class Handheld
	{
		public static void Vibrate() => MonoBehaviour.print("Handheld vibrates");
	}
	public class Texture : Object
	{
		public int width, height;
	}
	public struct WebCamDevice
	{
		public string name;
	}
	public class WebCamTexture : Texture
	{
		public static WebCamDevice[] devices = { new WebCamDevice { name = "stand-in camera" } };
		public int fps;
		public WebCamTexture(string deviceName, int requestedWidth = 640, int requestedHeight = 480, int requestedFPS = 30)
			=> (name, width, height, fps) = (deviceName, requestedWidth, requestedHeight, requestedFPS);
		public void Stop() => MonoBehaviour.print(name + " stops");
		public void Play() => MonoBehaviour.print(name + " plays at " + width + "x" + height + ", " + fps + " fps");
	}
	public enum SystemLanguage
	{
		Chinese, English, French, German, Italian, Japanese, Portuguese, Spanish, Unknown
	}
	public static class Application
	{
		/// <summary>
		/// Languages missing from this enum, such as Russian, give Unknown here, whereas Unity has
		/// values for them.
		/// </summary>
		public static SystemLanguage systemLanguage => Enum.TryParse(CultureInfo.CurrentUICulture.EnglishName.Split(' ')[0], out SystemLanguage language) ? language : SystemLanguage.Unknown;
		public static void CaptureScreenshot(string filename) => File.WriteAllBytes(filename, BigGustave.PngBuilder.Create(Screen.width, Screen.height, false).Save());
	}
	public static class Screen
	{
		public static int width = 1280, height = 720;
	}
	public enum TouchPhase
	{
		Began
	}
	public enum KeyCode
	{
		Space
	}
	public struct Touch
	{
		public TouchPhase phase;
		public Vector3 position;
	}
	public static class Input
	{
		public static List<Touch> touches = new List<Touch>();
		public static List<KeyCode> keys = new List<KeyCode>();
		public static int touchCount => touches.Count;
		public static Touch GetTouch(int index) => touches[index];
		public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
	}
	public struct Ray
	{
		public Vector3 origin, direction;
	}
	public struct RaycastHit
	{
		public Vector3 point;
	}
	public class Camera : Component
	{
		public static Camera main;
		public Ray ScreenPointToRay(Vector3 position)
		{
			float scale = (float)Math.Tan(Math.PI / 6) / (Screen.height / 2f);
			return new Ray { origin = transform.position, direction = new Vector3((position.x - Screen.width / 2f) * scale, (position.y - Screen.height / 2f) * scale, 1) };
		}
	}
	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			// Only the ground plane y = 0 is hit and no colliders exist, unlike Unity.
			float t = -ray.origin.y / ray.direction.y;
			hit = new RaycastHit { point = new Vector3(ray.origin.x + ray.direction.x * t, 0, ray.origin.z + ray.direction.z * t) };
			return ray.direction.y < 0;
		}
	}
	public class TextMesh : Component
	{
		public string text;
		public int fontSize;
	}
}

namespace UnityEngine.UI
{
	public class RawImage : Component
	{
		public Texture texture;
		public int width, height;
		public void SetNativeSize() => (width, height) = (texture.width, texture.height);
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static void Show() => MonoBehaviour.print("Advertisement shown");
	}
}
