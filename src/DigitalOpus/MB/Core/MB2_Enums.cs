/*
 * Defines the option enums for a mesh and texture combining workflow: lightmap handling, log
 * verbosity, output target, atlas packing algorithm, validation depth, source-object filtering and
 * renderer type. It also declares a progress callback that takes a message and a float.
 */
namespace DigitalOpus.MB.Core
{
	public enum MB2_LightmapOptions {
		preserve_current_lightmapping = 0,
		ignore_UV2 = 1,
		copy_UV2_unchanged = 2,
		generate_new_UV2_layout = 3
	}

	public enum MB2_LogLevel {
		none = 0,
		error = 1,
		warn = 2,
		info = 3,
		debug = 4,
		trace = 5
	}

	/// <summary>
	/// The numbering differs from MB_OutputOptions: bakeIntoPrefab is 2 here and 0 there, so an
	/// integer value cannot be reused between the two enums.
	/// </summary>
	public enum MB2_OutputOptions {
		bakeIntoSceneObject = 0,
		bakeMeshAssetsInPlace = 1,
		bakeIntoPrefab = 2
	}

	public enum MB2_PackingAlgorithmEnum {
		UnitysPackTextures = 0,
		MeshBakerTexturePacker = 1,
		MeshBakerTexturePacker_Fast = 2
	}

	public enum MB2_ValidationLevel {
		none = 0,
		quick = 1,
		robust = 2
	}

	public enum MB_ObjsToCombineTypes {
		prefabOnly = 0,
		sceneObjOnly = 1,
		dontCare = 2
	}

	public enum MB_OutputOptions {
		bakeIntoPrefab = 0,
		bakeMeshsInPlace = 1,
		bakeTextureAtlasesOnly = 2,
		bakeIntoSceneObject = 3
	}

	public enum MB_RenderType {
		meshRenderer = 0,
		skinnedMeshRenderer = 1
	}

	public delegate void ProgressUpdateDelegate(string msg, float progress);
}
