using UnityEngine;

/// <summary>
/// A component type with no behaviour of its own.
/// </summary>
public class c0lorchanger : MonoBehaviour {

	void Start ()
    {
	
	}
	
	// Update is called once per frame
    void Update()
    {

	}
}
