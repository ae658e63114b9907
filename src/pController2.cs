using UnityEngine;

/// <summary>
/// The player on level 2; levelGUI2 reads btnActive, and SlopeGUI and SlopeGUI2 set the other flags
/// once a slope or a surface is picked.
/// </summary>
public class pController2 : MonoBehaviour {

	[HideInInspector]
	public bool btnActive = true;
	[HideInInspector]
	public bool moniter;
	[HideInInspector]
	public bool Dmoniter;
	[HideInInspector]
	public bool slopeJump;
}
