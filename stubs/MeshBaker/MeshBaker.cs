// Plain replacement for Mesh Baker (a texture-atlas and mesh-combining tool that cannot be had
// here): the bakers keep the objects and materials that they are handed.
using System.Collections.Generic;
using UnityEngine;

public class MB2_TextureBakeResults : ScriptableObject
{
	public List<Material> materials = new List<Material> ();
}

public class MB3_TextureBaker : MonoBehaviour
{
	public MB2_TextureBakeResults textureBakeResults;
	public Material resultMaterial;
	public List<GameObject> objsToMesh = new List<GameObject> ();

	public void CreateAtlases ()
	{
		textureBakeResults.materials.Clear ();
		textureBakeResults.materials.Add (resultMaterial);
	}

	public List<GameObject> GetObjectsToCombine () => objsToMesh;
}

public class MB3_MeshBaker : MonoBehaviour
{
	public MB2_TextureBakeResults textureBakeResults;
	public List<GameObject> combined = new List<GameObject> ();
	public bool applied;

	public void ClearMesh ()
	{
		combined.Clear ();
		applied = false;
	}

	public void AddDeleteGameObjects (GameObject[] add, GameObject[] delete, bool disableRendererInSource)
	{
		if (add != null) combined.AddRange (add);
		if (delete != null) combined.RemoveAll (g => System.Array.IndexOf (delete, g) >= 0);
	}

	public void Apply () => applied = true;
}
