using UnityEngine;

/// <summary>
/// The player on level 1; levelGUI1 works its back and restart buttons while btnActive is set.
/// </summary>
public class pController : MonoBehaviour {

	[HideInInspector]
	public bool btnActive = true;
}
