// Stand-in for the Unity engine: only the members that the game's scripts and example/ call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		// Copies the GameObject with its children and components; references inside the copy point at the copies.
		public static GameObject Instantiate(GameObject original, Transform parent)
		{
			Dictionary<object, object> copies = new Dictionary<object, object>();
			GameObject copy = original.Copy(copies);
			foreach (Component clone in copies.Values.OfType<Component>())
			{
				for (Type type = clone.GetType(); type != typeof(Object); type = type.BaseType)
				{
					foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object value = field.GetValue(clone);
						if (value is UnityEvent) field.SetValue(clone, new UnityEvent());
						else if (value != null && copies.TryGetValue(value, out object mapped)) field.SetValue(clone, mapped);
					}
				}
			}
			copy.transform.SetParent(parent);
			return copy;
		}

		/// <summary>
		/// Only a GameObject is affected, and it is detached at once; Unity destroys it at the end
		/// of the frame and also removes a component passed in, which this stub ignores.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj is GameObject gameObject) gameObject.transform.SetParent(null);
		}
	}

	public class ScriptableObject : Object
	{
		public static T CreateInstance<T>() where T : ScriptableObject, new()
		{
			return new T();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		internal Component Clone()
		{
			return (Component)MemberwiseClone();
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Transform : Component, IEnumerable
	{
		private readonly List<Transform> children = new List<Transform>();
		public Transform parent { get; private set; }
		public Vector3 localScale = Vector3.one;

		public void SetParent(Transform newParent)
		{
			if (parent != null) parent.children.Remove(this);
			parent = newParent;
			if (parent != null) parent.children.Add(this);
		}

		public IEnumerator GetEnumerator()
		{
			return children.ToArray().GetEnumerator();
		}
	}

	public class RectTransform : Transform
	{
	}

	public sealed class GameObject : Object
	{
		private readonly List<Component> components = new List<Component>();
		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			// Every object gets a RectTransform here; in Unity a new GameObject gets a plain
			// Transform, so the casts to RectTransform hold only in this stub.
			transform = new RectTransform { gameObject = this };
		}

		/// <summary>
		/// Only the flag changes; Unity also calls OnEnable or OnDisable.
		/// </summary>
		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		/// <summary>
		/// No Awake or OnEnable runs when a component is added, unlike Unity on an active object.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>()
		{
			return GetComponents<T>().FirstOrDefault();
		}

		/// <summary>
		/// The Transform is not in this list, so lookups for Transform or Component miss it, while
		/// Unity's lookups include it.
		/// </summary>
		public T[] GetComponents<T>()
		{
			return components.OfType<T>().ToArray();
		}

		internal GameObject Copy(Dictionary<object, object> copies)
		{
			GameObject copy = new GameObject(name) { activeSelf = activeSelf };
			copy.transform.localScale = transform.localScale;
			copies[this] = copy;
			copies[transform] = copy.transform;
			foreach (Component component in components)
			{
				Component clone = component.Clone();
				copy.components.Add(clone);
				copies[component] = clone;
			}
			foreach (Transform child in transform) child.gameObject.Copy(copies).transform.SetParent(copy.transform);
			return copy;
		}
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max)
		{
			return Math.Max(min, Math.Min(max, value));
		}

		public static int Min(int a, int b)
		{
			return Math.Min(a, b);
		}

		public static int Max(int a, int b)
		{
			return Math.Max(a, b);
		}

		public static int Abs(int value)
		{
			return Math.Abs(value);
		}

		public static int RoundToInt(float value)
		{
			return (int)Math.Round(value);
		}

		public static int CeilToInt(float value)
		{
			return (int)Math.Ceiling(value);
		}
	}

	public static class Random
	{
		private static System.Random random = new System.Random();

		public static void InitState(int seed)
		{
			random = new System.Random(seed);
		}

		// max exclusive
		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}

		// max inclusive
		public static float Range(float min, float max)
		{
			return min + (max - min) * random.Next(int.MaxValue) / (int.MaxValue - 1f);
		}
	}

	public struct Color
	{
		public static readonly Color white = new Color(1f, 1f, 1f);
		public float r, g, b, a;

		public Color(float r, float g, float b, float a = 1f)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color Lerp(Color from, Color to, float t)
		{
			return new Color(from.r + (to.r - from.r) * t, from.g + (to.g - from.g) * t, from.b + (to.b - from.b) * t, from.a + (to.a - from.a) * t);
		}

		public override string ToString()
		{
			return $"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})";
		}
	}

	public struct GradientColorKey
	{
		public Color color;
		public float time;

		public GradientColorKey(Color color, float time)
		{
			this.color = color;
			this.time = time;
		}
	}

	public class Gradient
	{
		public GradientColorKey[] colorKeys = new GradientColorKey[0];

		// The colour at time, between the keys around it.
		public Color Evaluate(float time)
		{
			GradientColorKey previous = colorKeys[0];
			foreach (GradientColorKey key in colorKeys)
			{
				if (time <= key.time)
					return key.time == previous.time ? key.color : Color.Lerp(previous.color, key.color, (time - previous.time) / (key.time - previous.time));
				previous = key;
			}
			return previous.color;
		}
	}

	public struct Vector3
	{
		public static readonly Vector3 one = new Vector3(1f, 1f, 1f);
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator *(Vector3 vector, float scale)
		{
			return new Vector3(vector.x * scale, vector.y * scale, vector.z * scale);
		}
	}

	public class Sprite : Object
	{
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class CreateAssetMenuAttribute : Attribute
	{
		public string fileName;
		public string menuName;
		public int order;
	}
}
