using UnityEngine;

/// <summary>
/// An empty component class with no state or behaviour.
/// </summary>
public class uimanager : MonoBehaviour {
}
