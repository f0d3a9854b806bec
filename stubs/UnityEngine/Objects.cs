// Stand-in for the Unity engine: Object (Unity's null), Component, GameObject and the Transform tree.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>Base of all engine objects. A destroyed one compares equal to null and is false as a bool, as in Unity.</summary>
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; } = "";

		static bool Alive(Object o) => (object)o != null && !o.destroyed;

		public static bool operator ==(Object a, Object b) => (object)a == null || (object)b == null ? !Alive(a) && !Alive(b) : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => Alive(o);

		public override string ToString() => name + " (" + GetType().FullName + ")";

		/// <summary>Destroys at once: a GameObject with its children and components, or one component.</summary>
		public static void Destroy(Object o)
		{
			if (!Alive(o)) return;
			if (o is GameObject g) { g.transform.SetParent(null); Kill(g); }
			else if (o is Transform) Debug.Log("Can't destroy Transform component of '" + o.name + "'.");
			else if (o is Component c) Drop(c);
			else o.destroyed = true;
		}

		public static void DestroyObject(Object o) => Destroy(o);

		static void Kill(GameObject g)
		{
			foreach (var child in g.transform.children.ToArray()) Kill(child.gameObject);
			foreach (var c in g.components.ToArray()) Drop(c);
			g.destroyed = true;
			Player.objects.Remove(g);
		}

		static void Drop(Component c)
		{
			if (c is MonoBehaviour b) b.Die();
			c.destroyed = true;
			if (!(c is Transform)) c.gameObject.components.Remove(c);
		}

		/// <summary>Clones a GameObject tree with its components (shallow copies); other objects are copied plainly.</summary>
		public static Object Instantiate(Object original) => Clone(original, null, null);

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Clone(original, position, rotation);

		static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject g = original as GameObject ?? (original as Component)?.gameObject;
			if (g == null) return (Object)original.MemberwiseClone();
			var copies = new Dictionary<Object, Object>();
			var copy = Copy(g, null, copies);
			foreach (var c in copies.Values) if (c is Component k && !(k is Transform)) Remap(k, copies);
			copy.name = g.name + "(Clone)";
			if (position != null) copy.transform.position = position.Value;
			if (rotation != null) copy.transform.rotation = rotation.Value;
			int index = g.components.IndexOf(original as Component);
			copy.transform.Sync();
			return index >= 0 ? copy.components[index] : copy;
		}

		static GameObject Copy(GameObject g, Transform parent, Dictionary<Object, Object> copies)
		{
			var n = new GameObject(g.name) { layer = g.layer, self = g.self };
			var t = n.transform;
			copies[g] = n;
			copies[g.transform] = t;
			if (parent != null) { t.parentT = parent; parent.children.Add(t); }
			t.localPosition = g.transform.localPosition;
			t.localRotation = g.transform.localRotation;
			t.localScale = g.transform.localScale;
			foreach (var c in g.components)
			{
				if (c is Transform) continue;
				var k = (Component)c.MemberwiseClone();
				copies[c] = k;
				k.go = n;
				n.components.Add(k);
				(k as MonoBehaviour)?.Born();
			}
			foreach (var child in g.transform.children) Copy(child.gameObject, t, copies);
			return n;
		}

		/// <summary>Points a copied script's fields (and arrays) that refer into the original tree at the copies, as Unity does.</summary>
		static void Remap(Component k, Dictionary<Object, Object> copies)
		{
			for (var type = k.GetType(); type != typeof(Component); type = type.BaseType)
				foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.GetValue(k) is Object o && copies.TryGetValue(o, out var mine)) f.SetValue(k, mine);
					else if (f.GetValue(k) is Object[] a && a.Any(e => e is not null && copies.ContainsKey(e)))
					{
						var b = (Object[])a.Clone();
						for (int i = 0; i < b.Length; i++) if (b[i] is not null && copies.TryGetValue(b[i], out mine)) b[i] = mine;
						f.SetValue(k, b);
					}
				}
		}
	}

	/// <summary>A part of a GameObject.</summary>
	public class Component : Object
	{
		internal GameObject go;

		public GameObject gameObject => go;
		public Transform transform => go.transform;
		public override string name { get => go.name; set => go.name = value; }

		public T GetComponent<T>() where T : Component => go.GetComponent<T>();
		public Collider collider => go.collider;
		public void SendMessage(string methodName) => go.SendMessage(methodName);
		public void SendMessage(string methodName, object value) => go.SendMessage(methodName, value);
	}

	/// <summary>A component that can be switched on and off.</summary>
	public class Behaviour : Component
	{
		bool on = true;

		public bool enabled
		{
			get => on;
			set { if (on == value) return; on = value; (this as MonoBehaviour)?.Sync(); }
		}
	}

	/// <summary>An object of the scene: a name, an active state, a layer, a Transform and components.</summary>
	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool self = true;

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { go = this };
			components.Add(transform);
			Player.objects.Add(this);
		}

		public Transform transform { get; }
		public GameObject gameObject => this;
		public int layer { get; set; }
		public bool activeSelf => self;
		public bool activeInHierarchy => self && (transform.parentT == null || transform.parentT.gameObject.activeInHierarchy);
		public bool active { get => activeInHierarchy; set => SetActive(value); }

		public void SetActive(bool value)
		{
			if (self == value) return;
			self = value;
			transform.Sync();
		}

		public void SetActiveRecursively(bool value)
		{
			SetAll(transform, value);
			transform.Sync();
		}

		static void SetAll(Transform t, bool value)
		{
			t.gameObject.self = value;
			foreach (var child in t.children) SetAll(child, value);
		}

		public Component AddComponent(Type type)
		{
			if (type == typeof(Transform)) return transform;
			foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(need.type) == null) AddComponent(need.type);
			var c = (Component)Activator.CreateInstance(type, true);
			c.go = this;
			components.Add(c);
			if (c is MonoBehaviour b) { b.Born(); b.Sync(); }
			return c;
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		/// <summary>Adds the script whose class has this bare name, in any namespace of any loaded assembly.</summary>
		public Component AddComponent(string className)
		{
			var type = Player.TypeNamed(className);
			if (type != null) return AddComponent(type);
			Debug.Log("Can't add component '" + className + "' because such a class does not exist!");
			return null;
		}

		public Component GetComponent(Type type) => components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);
		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
		public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type && !c.destroyed);

		/// <summary>The first T on this object or below it, depth first, among active objects only.</summary>
		public T GetComponentInChildren<T>() where T : Component
		{
			if (!activeInHierarchy) return null;
			var found = GetComponent<T>();
			foreach (var child in transform.children)
				if (found == null) found = child.gameObject.GetComponentInChildren<T>();
			return found;
		}

		public T[] GetComponents<T>() where T : Component => components.OfType<T>().Where(c => !c.destroyed).ToArray();

		/// <summary>Every T on this object and below it (on active objects only, unless includeInactive).</summary>
		public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component =>
			includeInactive || activeInHierarchy
				? GetComponents<T>().Concat(transform.children.SelectMany(c => c.gameObject.GetComponentsInChildren<T>(includeInactive))).ToArray()
				: new T[0];

		public Animation animation => GetComponent<Animation>();
		public Collider collider => GetComponent<Collider>();
		public Renderer renderer => GetComponent<Renderer>();
		public GUIText guiText => GetComponent<GUIText>();
		public GUITexture guiTexture => GetComponent<GUITexture>();

		public void SendMessage(string methodName) => Send(methodName, null, false);
		public void SendMessage(string methodName, object value) => Send(methodName, value, true);

		/// <summary>Calls the method (public or not) on every script of this object if it is active; an IEnumerator method runs as a coroutine.</summary>
		void Send(string methodName, object value, bool hasArg)
		{
			bool any = false;
			if (activeInHierarchy)
				foreach (var c in components.ToArray())
					if (c is MonoBehaviour b && !b.destroyed && Player.Call(b, methodName, value, hasArg)) any = true;
			if (!any) Debug.Log("SendMessage " + methodName + " has no receiver!");
		}

		/// <summary>The first active object with this name, or at the end of this path ("a/b"; "/a/b" from a root).</summary>
		public static GameObject Find(string name)
		{
			var parts = name.Split('/');
			return Player.objects.FirstOrDefault(g => g.activeInHierarchy && Matches(g.transform, parts));
		}

		static bool Matches(Transform t, string[] parts)
		{
			for (int i = parts.Length - 1; i >= 0; i--)
			{
				if (i == 0 && parts[0] == "" && parts.Length > 1) return t == null;
				if (t == null || t.name != parts[i]) return false;
				t = t.parentT;
			}
			return true;
		}
	}

	/// <summary>Place, turn and size of a GameObject, and its place in the tree. Enumerates its children.</summary>
	public class Transform : Component, IEnumerable
	{
		internal Transform parentT;
		internal readonly List<Transform> children = new List<Transform>();

		internal Transform() { }

		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;

		internal Vector3 lossyScale => parentT == null ? localScale : Vector3.Scale(parentT.lossyScale, localScale);

		public Vector3 position
		{
			get => parentT == null ? localPosition : parentT.rotation * Vector3.Scale(parentT.lossyScale, localPosition) + parentT.position;
			set => localPosition = parentT == null ? value : Divide(Quaternion.Inverse(parentT.rotation) * (value - parentT.position), parentT.lossyScale);
		}

		public Quaternion rotation
		{
			get => parentT == null ? localRotation : parentT.rotation * localRotation;
			set => localRotation = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value;
		}

		static Vector3 Divide(Vector3 a, Vector3 b) =>
			new Vector3(b.x == 0 ? 0 : a.x / b.x, b.y == 0 ? 0 : a.y / b.y, b.z == 0 ? 0 : a.z / b.z);

		/// <summary>Setting the parent keeps the world place, turn and size, as Unity 4 does.</summary>
		public Transform parent
		{
			get => parentT;
			set
			{
				if (!value) value = null;
				for (var p = value; p != null; p = p.parentT) if (p == this) return;
				Vector3 pos = position, scale = lossyScale;
				Quaternion rot = rotation;
				SetParent(value);
				position = pos;
				rotation = rot;
				localScale = Divide(scale, value == null ? Vector3.one : value.lossyScale);
				Sync();
			}
		}

		internal void SetParent(Transform p)
		{
			parentT?.children.Remove(this);
			parentT = p;
			p?.children.Add(this);
		}

		public void Rotate(Vector3 eulerAngles) => localRotation = localRotation * Quaternion.Euler(eulerAngles);
		public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z));

		public int childCount => children.Count;
		public int GetChildCount() => children.Count;
		public Transform GetChild(int index) => children[index];

		/// <summary>The child with this name, or at the end of this path ("a/b"); inactive ones too.</summary>
		public Transform Find(string name)
		{
			Transform t = this;
			foreach (var part in name.Split('/'))
				if ((t = t.children.FirstOrDefault(c => c.name == part)) == null) return null;
			return t;
		}

		public Transform FindChild(string name) => Find(name);

		public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();

		/// <summary>Brings the scripts of this subtree in line with their active state (Awake, OnEnable, OnDisable).</summary>
		internal void Sync()
		{
			foreach (var c in go.components.ToArray()) (c as MonoBehaviour)?.Sync();
			foreach (var child in children.ToArray()) child.Sync();
		}
	}
}
