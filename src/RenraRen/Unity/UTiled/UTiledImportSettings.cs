/*
 * Stores per-map import options as a ScriptableObject asset: the map file name, a pixels-per-unit
 * scale, and one settings entry per tile layer and per object layer.
 */
using System;
using UnityEngine;

namespace RenraRen.Unity.UTiled 
{
	[Serializable]
	public class UTiledImportSettings : ScriptableObject 
	{
		[SerializeField] public UTiledTileLayerSetting[] TileLayerSettings;
		[SerializeField] public UTiledObjectLayerSetting[] ObjectLayerSettings;
		[SerializeField] public string MapFilename;
		[SerializeField] public int PixelsPerUnit;
	}

	[Serializable]
	public class UTiledTileLayerSetting
	{
		[SerializeField] public string LayerName;
		[SerializeField] public bool GenerateRenderMesh;
		[SerializeField] public bool GenerateCollisionMesh;
		[SerializeField] public bool ImportLayer;
	}

	[Serializable]
	public class UTiledObjectLayerSetting
	{
		[SerializeField] public string LayerName;
		/// <summary>
		/// Object layers carry only a name and an import flag, with no mesh options.
		/// </summary>
		[SerializeField] public bool ImportLayer;
	}
}
