/// <summary>
/// Enumerates a two-dimensional and a three-dimensional grid layout.
/// </summary>
public enum MeshBatcherGridType {
	Grid2D = 0,
	Grid3D = 1
}
