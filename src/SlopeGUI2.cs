/*
 * Shows a two-button surface picker drawn from a 960x600 layout. A click sets woodRender or
 * glassRender, turns off this menu's GameObject and sets moniter, Dmoniter and slopeJump on the
 * pController2 that Start looked up on the "Player" object. OnGUI wraps all drawing between
 * BeginUIResizing and EndUIResizing, which push and pop GUI.matrix.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Surface material picker with the same flow as SlopeGUI: one choice hides the menu and starts the
/// player.
/// </summary>
public class SlopeGUI2 : MonoBehaviour 
{
	[HideInInspector]
	public bool woodRender;
	[HideInInspector]
	public bool glassRender;
	
	public Texture2D bg;
	private pController2 child;
	
	public GUIStyle style1;
	public GUIStyle style2;
	
	// UI resize.
	private bool _didResizeUI;
	public static Vector2 NativeResolution = new Vector2(960f, 600f);
	private static float guiScaleFactor = -1f;
	private static Vector3 offset = Vector3.zero;
	/// <summary>
	/// The stack is static, so every instance of this class shares it. Each BeginUIResizing push
	/// must be matched by an EndUIResizing pop in the same OnGUI pass.
	/// </summary>
	private static List<Matrix4x4> stack = new List<Matrix4x4>();
	
	void Start () 
	{
		// If no object carries the "Player" tag, this line throws and child stays null.
		child = GameObject.FindGameObjectWithTag ("Player").GetComponent<pController2> ();
	}
	
	public void BeginUIResizing() {
		Vector2 resolution = NativeResolution;
		this._didResizeUI = true;
		stack.Add(GUI.matrix);
		Matrix4x4 matrix4x4 = new Matrix4x4();
		float screenWidth = Screen.width;
		float screenHeight = Screen.height;
		float aspect = screenWidth / screenHeight;
		offset = Vector3.zero;
		// Fits the 960x600 layout inside the screen, centred, with uniform scale.
		if (aspect < resolution.x / resolution.y) {
			guiScaleFactor = Screen.width / resolution.x;
			offset.y += (Screen.height - (resolution.y * guiScaleFactor)) * 0.5f;
		} else {
			// Wide screens fit to height. Example: at 1920x1080 the aspect is 1.78, which is at
			// least 1.6, so scale = 1080/600 = 1.8 and x offset = (1920 - 1728)/2 = 96.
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
		if (GUI.Button (new Rect (230,230,123,132), string.Empty, style1)) 
		{
			// Deactivating first still lets the lines below run in this pass. The flags are set
			// even though the menu is already hidden.
			gameObject.SetActive(false);
			woodRender = true;
			child.moniter = true;
			child.Dmoniter = true;
			child.slopeJump = true;
		}
		if (GUI.Button (new Rect (360,230,123,132), string.Empty, style2)) 
		{
			gameObject.SetActive(false);
			glassRender = true;
			child.moniter = true;
			child.Dmoniter = true;
			child.slopeJump = true;
		}
		
		// Drawn last, so it covers the buttons.
		GUI.Label (new Rect (170,190,405,240), bg);

				EndUIResizing();
	}
}
