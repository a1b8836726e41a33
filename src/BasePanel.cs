using UnityEngine;

/// <summary>
/// Base of the panels that GameNavigationController opens.
/// </summary>
public class BasePanel : MonoBehaviour {
}
