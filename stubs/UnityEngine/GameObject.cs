// A plain stand-in for the Unity engine: objects, components and transforms, as the scripts use them.
using System.Collections.Generic;

namespace UnityEngine {

	public class GameObject {
		public string name;
		public string tag = "Untagged";
		public readonly Transform transform;
		public readonly List<Component> components = new List<Component> ();
		public bool activeSelf { get; private set; } = true;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : class {
			foreach (Component component in components)
				if (component is T found)
					return found;
			return null;
		}

		// The object itself first, then its children, depth first.
		public T GetComponentInChildren<T> () where T : class {
			// Inactive children are searched too in this stub, whereas Unity's
			// GetComponentInChildren skips inactive objects.
			T found = GetComponent<T> ();
			for (int i = 0; found == null && i < transform.children.Count; i++)
				found = transform.children[i].gameObject.GetComponentInChildren<T> ();
			return found;
		}
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () where T : class {
			return gameObject.GetComponent<T> ();
		}

		public T GetComponentInChildren<T> () where T : class {
			return gameObject.GetComponentInChildren<T> ();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
	}

	public class Transform : Component {
		/// <summary>
		/// A plain field that stays put when the parent moves, unlike Unity, where a child's world
		/// position follows its parent.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public readonly List<Transform> children = new List<Transform> ();
		Transform parentTransform;

		public Transform parent {
			get { return parentTransform; }
			set {
				parentTransform?.children.Remove (this);
				parentTransform = value;
				value?.children.Add (this);
			}
		}

		public void Rotate (Vector3 eulers) {
			rotation = rotation * Quaternion.Euler (eulers);
		}
	}
}
