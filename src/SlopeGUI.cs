/*
 * Draws a three-button slope chooser on a 960x600 virtual canvas scaled to the screen. A click
 * raises the matching slope flag, hides this object so the chooser stops drawing, and sets three
 * flags on the pController2 of the Player-tagged object. Start must run before OnGUI so that
 * reference is set.
 */
using UnityEngine;
using System.Collections.Generic;

public class SlopeGUI : MonoBehaviour 
{
	/// <summary>
	/// These are set on a click and stay true; nothing here clears them.
	/// </summary>
	[HideInInspector]
	public bool slope30Render;
	[HideInInspector]
	public bool slope45Render;
	[HideInInspector]
	public bool slope60Render;

	public Texture2D bg;
	private pController2 child;

	public GUIStyle style1;
	public GUIStyle style2;
	public GUIStyle style3;

	// UI resize.
	private bool _didResizeUI;
	public static Vector2 NativeResolution = new Vector2(960f, 600f);
	private static float guiScaleFactor = -1f;
	private static Vector3 offset = Vector3.zero;
	/// <summary>
	/// Static and shared by all SlopeGUI instances; it holds the matrices pushed by BeginUIResizing
	/// until EndUIResizing pops them.
	/// </summary>
	private static List<Matrix4x4> stack = new List<Matrix4x4>();
	
	void Start () 
	{
		child = GameObject.FindGameObjectWithTag ("Player").GetComponent<pController2> ();
	}
	
	/// <summary>
	/// Uses the same fit-and-centre scaling as the picker: on 1280x720 the scale is 1.2, with a
	/// 64-pixel horizontal margin.
	/// </summary>
	public void BeginUIResizing() {
		Vector2 resolution = NativeResolution;
		this._didResizeUI = true;
		stack.Add(GUI.matrix);
		Matrix4x4 matrix4x4 = new Matrix4x4();
		float screenWidth = Screen.width;
		float screenHeight = Screen.height;
		float aspect = screenWidth / screenHeight;
		offset = Vector3.zero;
		if (aspect < resolution.x / resolution.y) {
			guiScaleFactor = Screen.width / resolution.x;
			offset.y += (Screen.height - (resolution.y * guiScaleFactor)) * 0.5f;
		} else {
			guiScaleFactor = Screen.height / resolution.y;
			offset.x += (Screen.width - (resolution.x * guiScaleFactor)) * 0.5f;
		}
		matrix4x4.SetTRS(offset, Quaternion.identity, Vector3.one * guiScaleFactor);
		GUI.matrix = GUI.matrix * matrix4x4;
	}
	
	public void EndUIResizing() {
		GUI.matrix = stack[stack.Count - 1];
		stack.RemoveAt(stack.Count - 1);
		_didResizeUI = false;
	}
	
	void Update () 
	{

	}
	
	void OnGUI()
	{
		BeginUIResizing();
		if (GUI.Button (new Rect (660,265,100,62), string.Empty, style1)) 
		{
			slope30Render = true;
			// Deactivation applies to later frames; this OnGUI call still finishes and pops the
			// matrix.
			gameObject.SetActive(false);
			child.moniter = true;
			child.Dmoniter = true;
			child.slopeJump = true;
		}
		if (GUI.Button (new Rect (760,250,55,62), string.Empty, style2)) 
		{
			slope45Render = true;
			gameObject.SetActive(false);
			child.moniter = true;
			child.Dmoniter = true;
			child.slopeJump = true;
		}
		if (GUI.Button (new Rect (800,220,97,110), string.Empty, style3)) 
		{
			slope60Render = true;
			gameObject.SetActive(false);
			child.moniter = true;
			child.Dmoniter = true;
			child.slopeJump = true;
		}
		// Drawn after the buttons, so it appears over them.
		GUI.Label (new Rect (600,200,380,190), bg);

				EndUIResizing();
	}
}
