using UnityEngine;

/// <summary>
/// The player on level 3; levelGUI3 reads btnActive, and hualungui2box sets moniter when the child
/// comes back.
/// </summary>
public class pController3 : MonoBehaviour {

	[HideInInspector]
	public bool btnActive = true;
	[HideInInspector]
	public bool moniter;
}
