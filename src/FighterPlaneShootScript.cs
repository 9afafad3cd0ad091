/// <summary>
/// The fighter plane's gun: it fires at the player as AeroShootScript does.
/// </summary>
public class FighterPlaneShootScript : AeroShootScript {
}
