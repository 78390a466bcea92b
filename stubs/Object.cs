// A stand-in for the Unity engine, not Unity itself: objects, components and transforms, as src/ calls them.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		public override string ToString() => name ?? GetType().Name;

		// Only components on active objects are found.
		public static T FindObjectOfType<T>() where T : Object => Host.Live().OfType<T>().FirstOrDefault();

		// A copy of the object, at its position, with copies of its components.
		public static GameObject Instantiate(GameObject original)
		{
			var copy = new GameObject(original.name);
			copy.transform.position = original.transform.position;
			foreach (var component in original.components.Where(c => c is not Transform))
				copy.Attach(component.Copy());
			return copy;
		}

		// Removes an object and its children from the scene at once.
		public static void DestroyImmediate(Object obj)
		{
			var gameObject = (GameObject)obj;
			foreach (var child in gameObject.transform.children.ToList())
				DestroyImmediate(child.gameObject);
			gameObject.transform.parent = null;
			gameObject.activeSelf = false;
			Host.Objects.Remove(gameObject);
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public bool activeSelf { get; internal set; } = true;
		public Transform transform { get; }

		// A new object joins the current scene.
		public GameObject(string name = "New Game Object")
		{
			this.name = name;
			Host.Objects.Add(this);
			transform = AddComponent<Transform>();
		}

		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component, new() => (T)Attach(new T());

		internal Component Attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			if (activeSelf)
				Host.Send(component, "Awake");
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T[] GetComponents<T>() => components.OfType<T>().ToArray();

		// Calls the method by name on each component that has it.
		public void SendMessage(string methodName, params object[] args)
		{
			foreach (var component in components.ToList())
				Host.Send(component, methodName, args);
		}
	}

	public class Component : Object
	{
		internal bool started;
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public Renderer renderer => GetComponent<Renderer>();

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		public T[] GetComponents<T>() => gameObject.GetComponents<T>();

		// The object's own components come first, then its children's.
		public T[] GetComponentsInChildren<T>() =>
			GetComponents<T>().Concat(transform.children.SelectMany(c => c.GetComponentsInChildren<T>())).ToArray();

		internal Component Copy()
		{
			var copy = (Component)MemberwiseClone();
			copy.started = false;
			return copy;
		}
	}

	public class MonoBehaviour : Component
	{
	}

	// No rotation or scale: a position, relative to the parent's.
	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;

		public Vector3 position
		{
			get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
			set => localPosition = parentTransform == null ? value : value - parentTransform.position;
		}

		// A new parent keeps the world position.
		public Transform parent
		{
			get => parentTransform;
			set
			{
				var worldPosition = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = worldPosition;
			}
		}

		// Without rotation, both spaces move the same way.
		public void Translate(Vector3 translation, Space relativeTo = Space.Self) => position += translation;
	}
}
