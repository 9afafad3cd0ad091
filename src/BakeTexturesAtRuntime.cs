/*
 * Each button press builds fresh texture atlases on the target's texture baker and times only that
 * step for the label. It then rebuilds the combined mesh from the same objects using the new atlas
 * results.
 */
using UnityEngine;

public class BakeTexturesAtRuntime : MonoBehaviour
{
	public GameObject target;
	float elapsedTime;

	void OnGUI() {
		GUILayout.Label("Time to bake textures: " + elapsedTime);
		if (GUILayout.Button("Combine textures & build combined mesh")) {
			MB3_MeshBaker mom = target.GetComponentInChildren<MB3_MeshBaker>();
			MB3_TextureBaker tom = target.GetComponent<MB3_TextureBaker>();
			tom.textureBakeResults = ScriptableObject.CreateInstance<MB2_TextureBakeResults>();
			tom.resultMaterial = new Material(Shader.Find("Diffuse"));
			float startTime = Time.realtimeSinceStartup;
			tom.CreateAtlases();
			elapsedTime = Time.realtimeSinceStartup - startTime;
			mom.ClearMesh();
			// This must come before the add so the mesh baker maps the objects onto the new atlas.
			mom.textureBakeResults = tom.textureBakeResults;
			mom.AddDeleteGameObjects(tom.GetObjectsToCombine().ToArray(),null,true);
			mom.Apply();
		}
	}
}
