/*
 * Declares a Unity component with no fields, callbacks or behavior.
 */
using UnityEngine;

public class SphereFInder : MonoBehaviour
{
/// <summary>
/// Runs no code when Unity creates the component.
/// </summary>
public SphereFInder()
{
}
}
