// Stand-in for the Unity engine, not the engine itself: the player loop, input, ray casts,
// resources and the other engine services that the scripts call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>What the engine does each frame; a host calls Frame.</summary>
	public static class PlayerLoop
	{
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();

		internal static void Add(MonoBehaviour behaviour)
		{
			behaviours.Add(behaviour);
			Find(behaviour, "Awake")?.Invoke();
			behaviour.start = Find(behaviour, "Start");
			behaviour.update = Find(behaviour, "Update");
			behaviour.lateUpdate = Find(behaviour, "LateUpdate");
		}

		static Action Find(MonoBehaviour behaviour, string message)
		{
			MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			return method == null ? null : (Action)Delegate.CreateDelegate(typeof(Action), behaviour, method);
		}

		/// <summary>
		/// Start once before the first Update, then Update of each live MonoBehaviour in the order
		/// added, then LateUpdate of each. False once Application.Quit has been called in it.
		/// </summary>
		public static bool Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Application.quit = false;
			behaviours.RemoveAll(b => !b);
			MonoBehaviour[] live = behaviours.ToArray();
			foreach (MonoBehaviour b in live)
			{
				if (!b.started && b)
				{
					b.started = true;
					b.start?.Invoke();
				}
			}
			foreach (MonoBehaviour b in live)
				if (b) b.update?.Invoke();
			foreach (MonoBehaviour b in live)
				if (b) b.lateUpdate?.Invoke();
			return !Application.quit;
		}
	}

	public static class Application
	{
		internal static bool quit;

		public static void Quit()
		{
			quit = true;
		}
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public static class Resources
	{
		/// <summary>The GameObject of Resources/&lt;path&gt;.prefab beside the running program, or null.</summary>
		public static Object Load(string path, Type systemTypeInstance)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".prefab");
			if (!File.Exists(file)) return null;
			return new GameObject(Path.GetFileNameWithoutExtension(file), false);
		}
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		/// <summary>Set by the host while the left button is held.</summary>
		public static bool leftButton;

		public static bool GetMouseButton(int button)
		{
			return button == 0 && leftButton;
		}
	}

	public class Camera : Component
	{
		public static Camera main
		{
			get
			{
				Camera[] cameras = FindObjectsOfType<Camera>();
				return cameras.Length > 0 ? cameras[0] : null;
			}
		}

		/// <summary>Screen and world units are one, so the ray starts at the point.</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray { origin = position };
		}
	}

	public struct Ray
	{
		public Vector3 origin;
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public Collider collider;
	}

	public static class Physics
	{
		/// <summary>The nearest collider (smallest z) whose box holds the ray's x and y.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			foreach (Collider c in Object.FindObjectsOfType<Collider>())
			{
				Vector3 at = c.transform.position;
				Vector3 scale = c.transform.localScale;
				bool holds = Math.Abs(ray.origin.x - at.x) < c.size.x * scale.x / 2
					&& Math.Abs(ray.origin.y - at.y) < c.size.y * scale.y / 2;
				if (holds && (hitInfo.collider == null || at.z < hitInfo.point.z))
				{
					hitInfo.collider = c;
					hitInfo.point = new Vector3(ray.origin.x, ray.origin.y, at.z);
				}
			}
			return hitInfo.collider != null;
		}
	}
}
