/*
 * Static helper that builds debug geometry as plain GameObjects under one named parent per group,
 * so clearGroup can destroy a whole group in one call. A group's parent is created on first use.
 * It also lays out build-info labels left to right along the bottom of the screen, and
 * clearBuildInfo restarts them at the left edge.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Planetbase
{
	internal class DebugRenderer
	{
		private static Rect mInfoRect;
		private static GUIContent mContent = new GUIContent();
		private static Dictionary<string, GameObject> mDebugObjects = new Dictionary<string, GameObject>();

		public static void addLine(string group, Vector3 startPoint, Vector3 endPoint, Color color, float size)
		{
			GameObject groupObject = addGroup(group);

			GameObject lineObject = new GameObject();
			// Layer 2 is Unity's built-in Ignore Raycast layer, so these markers do not catch
			// raycasts.
			lineObject.layer = 2;
			LineRenderer lineRenderer = lineObject.AddComponent<LineRenderer>();
			lineRenderer.SetVertexCount(2);
			lineRenderer.SetPosition(0, startPoint);
			lineRenderer.SetPosition(1, endPoint);
			lineRenderer.SetWidth(size, size);
			lineRenderer.name = "Line";
			lineRenderer.GetComponent<Renderer>().material = ResourceList.getInstance().Materials.PlainColor;
			// The colour goes through a property block, so every marker can share the PlainColor
			// material while having its own colour.
			MaterialPropertyBlock properties = new MaterialPropertyBlock();
			properties.SetColor(ShaderProperty.MainColor, color);
			lineRenderer.SetPropertyBlock(properties);
			lineRenderer.SetColors(color, color);
			lineRenderer.transform.parent = groupObject.transform;
			lineRenderer.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
			lineRenderer.receiveShadows = false;
		}

		public static void addCube(string group, Vector3 position, Color color, float size)
		{
			GameObject groupObject = addGroup(group);
			GameObject cube = GameObject.CreatePrimitive(PrimitiveType.Cube);
			cube.layer = 2;
			cube.name = "Cube";
			cube.transform.position = position;
			cube.transform.parent = mDebugObjects[group].transform;
			cube.transform.localScale = new Vector3(size, size, size);
			cube.transform.parent = groupObject.transform;
			Renderer renderer = cube.GetComponent<Renderer>();
			renderer.material = ResourceList.getInstance().Materials.PlainColor;
			MaterialPropertyBlock properties = new MaterialPropertyBlock();
			properties.SetColor(ShaderProperty.MainColor, color);
			renderer.SetPropertyBlock(properties);
			renderer.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
			renderer.receiveShadows = false;
		}

		public static void clearGroup(string group)
		{
			if(mDebugObjects.ContainsKey(group))
			{
				// Destroying the parent also takes its lines and cubes; removing the key lets the
				// next add create a fresh parent.
				Object.Destroy(mDebugObjects[group]);
				mDebugObjects.Remove(group);
			}
		}

		static private GameObject addGroup(string group)
		{
			// Groups are keyed by name, so calls with the same string add to the same parent.
			if(!mDebugObjects.ContainsKey(group))
			{
				GameObject groupObject = new GameObject();
				groupObject.name = group;
				mDebugObjects.Add(group, groupObject);
				return groupObject;
			}
			return mDebugObjects[group];
		}

		public static void clearBuildInfo()
		{
			// Only x is reset; y, width and height are set again by each addBuildInfo.
			mInfoRect.x = 0.0f;
		}

		public static void addBuildInfo(string text)
		{
			// The width is not calculated correctly by the calcSize function (label gets clipped)
			mContent.text = text;
			Vector2 size = GUI.skin.label.CalcSize(mContent);
			// Adds 12 pixels with a 30-pixel minimum; for example, a measured 10 gives 30 and a
			// measured 40 gives 52.
			size.x = Mathf.Max(size.x + 12.0f, 30.0f);
			// The label sits flush with the bottom of the screen.
			mInfoRect.y = Screen.height - size.y;
			mInfoRect.width = size.x;
			mInfoRect.height = size.y;

			GUI.Label(mInfoRect, text);
			// The next label starts 5 pixels to the right of this one.
			mInfoRect.x += size.x + 5.0f;
		}
	}
}
