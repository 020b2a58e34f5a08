using System.Collections.Generic;
using UnityEngine;

namespace Planetbase
{
	/// <summary>
	/// The start, called by the engine: lays the starting base, then toggles and draws the console
	/// and the debug panel every frame.
	/// </summary>
	public class GameManager : MonoBehaviour
	{
		private void Start()
		{
			CameraManager.getInstance().getTransform().position = new Vector3(80.0f, 40.0f, 70.0f);
			// One built module of each type, the landing pad among them, in a row across the map.
			List<ModuleType> moduleTypes = TypeList<ModuleType, ModuleTypeList>.get();
			for(int i = 0; i < moduleTypes.Count; ++i)
			{
				Module.create(moduleTypes[i], new Vector3(50.0f + i * 15.0f, 0.0f, 80.0f), BuildableState.Built);
			}
		}

		private void Update()
		{
			if(Input.GetKeyDown(KeyCode.BackQuote))
			{
				Console.getInstance().toggle();
			}
			if(Input.GetKeyDown(KeyCode.F1))
			{
				DebugManager.getInstance().toggle();
			}
			DebugManager.getInstance().update(Time.deltaTime, Time.frameCount);
		}

		private void OnGUI()
		{
			Console.getInstance().onGui();
			DebugManager.getInstance().onGui();
		}
	}
}
