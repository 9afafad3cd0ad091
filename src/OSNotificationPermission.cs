/// <summary>
/// Enumerates notification permission states: undetermined, authorized or denied.
/// </summary>
public enum OSNotificationPermission {
	NotDetermined = 0,
	Authorized = 1,
	Denied = 2
}
