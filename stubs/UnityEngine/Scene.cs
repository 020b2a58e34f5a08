// Stand-in for the Unity engine, which can't run here: scene objects are really kept (found by
// name, parented, destroyed with their children), but nothing is rendered.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>
		/// Destroys a GameObject at once and ignores any other object, where Unity delays
		/// destruction until the end of the frame and also removes a component passed to it.
		/// </summary>
		public static void Destroy(Object obj)
		{
			GameObject gameObject = obj as GameObject;
			if(gameObject != null)
			{
				gameObject.destroy();
			}
		}
	}

	public class GameObject : Object
	{
		private static List<GameObject> mLiveObjects = new List<GameObject>();
		private List<Component> mComponents = new List<Component>();
		public int layer;
		public Transform transform;

		public GameObject()
		{
			name = "New Game Object";
			transform = AddComponent<Transform>();
			mLiveObjects.Add(this);
		}

		/// <summary>
		/// The newest live object of that name, or null.
		/// </summary>
		public static GameObject Find(string name)
		{
			return mLiveObjects.FindLast(gameObject => gameObject.name == name);
		}

		public static GameObject CreatePrimitive(PrimitiveType type)
		{
			GameObject gameObject = new GameObject();
			gameObject.name = type.ToString();
			gameObject.AddComponent<Renderer>();
			return gameObject;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			mComponents.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)mComponents.Find(component => component is T);
		}

		/// <summary>
		/// Calls the method of that name, public or not, on every component that has one, as the
		/// engine calls Start, Update and OnGUI.
		/// </summary>
		public void SendMessage(string methodName)
		{
			// A component without the method is skipped silently, where Unity's SendMessage by
			// default logs an error when no component receives it.
			foreach(Component component in mComponents.ToArray())
			{
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if(method != null)
				{
					method.Invoke(component, null);
				}
			}
		}

		internal void destroy()
		{
			mLiveObjects.Remove(this);
			transform.parent = null;
			foreach(Transform child in transform.children.ToArray())
			{
				child.gameObject.destroy();
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		private Transform mParent;
		internal List<Transform> children = new List<Transform>();
		public Vector3 position;
		public Vector3 forward = new Vector3(0.0f, 0.0f, 1.0f);
		public Vector3 localScale = new Vector3(1.0f, 1.0f, 1.0f);

		public int childCount
		{
			get { return children.Count; }
		}

		/// <summary>
		/// Files this transform under its new parent, so that destroying the parent destroys it.
		/// </summary>
		public Transform parent
		{
			get { return mParent; }
			set
			{
				if(mParent != null)
				{
					mParent.children.Remove(this);
				}
				mParent = value;
				if(mParent != null)
				{
					mParent.children.Add(this);
				}
			}
		}
	}

	public class Material : Object
	{
	}

	public class MaterialPropertyBlock
	{
		private Dictionary<string, Color> mColors = new Dictionary<string, Color>();

		public void SetColor(string name, Color value)
		{
			mColors[name] = value;
		}
	}

	public class Renderer : Component
	{
		internal MaterialPropertyBlock properties;
		public Material material;
		public Rendering.ShadowCastingMode shadowCastingMode = Rendering.ShadowCastingMode.On;
		public bool receiveShadows = true;

		public void SetPropertyBlock(MaterialPropertyBlock properties)
		{
			this.properties = properties;
		}
	}

	public class LineRenderer : Renderer
	{
		private Vector3[] mPositions = new Vector3[0];
		public float startWidth;
		public float endWidth;
		public Color startColor;
		public Color endColor;

		public void SetVertexCount(int count)
		{
			System.Array.Resize(ref mPositions, count);
		}

		public void SetPosition(int index, Vector3 position)
		{
			mPositions[index] = position;
		}

		public Vector3 GetPosition(int index)
		{
			return mPositions[index];
		}

		public void SetWidth(float start, float end)
		{
			startWidth = start;
			endWidth = end;
		}

		public void SetColors(Color start, Color end)
		{
			startColor = start;
			endColor = end;
		}
	}

	public enum PrimitiveType
	{
		Cube
	}

	public class Camera : Component
	{
		private static Camera mMain;

		/// <summary>
		/// The one camera, made on first use.
		/// </summary>
		public static Camera main
		{
			// Creates a camera the first time it is asked for, where Unity's Camera.main returns
			// null unless a camera tagged MainCamera exists.
			get
			{
				if(mMain == null)
				{
					mMain = new GameObject().AddComponent<Camera>();
					mMain.name = "Main Camera";
				}
				return mMain;
			}
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 720, where Unity reports the current window height in pixels.
		/// </summary>
		public static int height = 720;
	}

	public static class Time
	{
		/// <summary>
		/// Fixed at 0.02, where Unity gives the seconds the last frame took.
		/// </summary>
		public static float deltaTime = 0.02f;
		public static int frameCount = 0;
	}
}

namespace UnityEngine.Rendering
{
	public enum ShadowCastingMode
	{
		Off,
		On
	}
}
