using UnityEngine;

/// <summary>
/// Marks what kind of target a body is; Hit_Body pays and knocks it back by this type.
/// </summary>
public class Target : MonoBehaviour {
	public enum TargetType {
		Aeroplane,
		FighterPlane,
		ShootingPlane,
		Helicopter,
		rotatingPlane
	}

	public TargetType iBelongsTo;
}
