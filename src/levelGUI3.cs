/*
 * Renders back and restart buttons on a 960×600 virtual canvas scaled to fit the screen and
 * centred in it. OnGUI first calls BeginUIResizing, which pushes the current GUI.matrix onto a
 * static stack and multiplies in a uniform scale and centring offset; EndUIResizing then pops the
 * matrix back. When the player's pController3 has btnActive set, back loads scene 1 and restart
 * loads scene 4. Otherwise the grey styles are drawn and their clicks have no effect.
 */
using System.Collections.Generic;
using UnityEngine;

public class levelGUI3 : MonoBehaviour {
	
	public GUIStyle restartstyle;
	public GUIStyle restartgrey;
	public GUIStyle backhomestyle;
	public GUIStyle backgrey;
	
	public static Vector2 NativeResolution = new Vector2 (960, 600);
	/// <summary>
	/// This stays at −1 until the first BeginUIResizing call; the button rectangles divide by it,
	/// so they must be built after that call.
	/// </summary>
	private static float guiScaleFactor = -1;
	private static Vector3 offset = Vector3.zero;
	private static List<Matrix4x4> stack = new List<Matrix4x4> ();
	
	private bool _didResizeUI;
	
	private pController3 child;
	private bool restart, back;
	
	// Use this for initialization
	void Start () {
		
		restart = false;
		back = false;
		child = GameObject.FindGameObjectWithTag("Player").GetComponent<pController3>();
	}
	
	public void BeginUIResizing () {
		
		// Note: We could move all of this code to a MatrixStack class,
		// but that seems like an unusual thing to ever want to do.
		
		Vector2 nativeRes = NativeResolution;
		
		_didResizeUI = true;
		
		stack.Add (GUI.matrix);
		
		Matrix4x4 resxMat = new Matrix4x4();
		
		float screenWidth = Screen.width;
		float screenHeight = Screen.height;
		float aspect = screenWidth/screenHeight;
		float aspectNative = nativeRes.x / nativeRes.y;
		
		offset = Vector3.zero;
		
		// For example, 1024×768 (aspect 1.333) fits the width: scale 1.067, canvas height 640,
		// offset.y 64.
		if(aspect<aspectNative)
		{
			guiScaleFactor = Screen.width/nativeRes.x;
			offset.y += (Screen.height - nativeRes.y*guiScaleFactor)*0.5f;
		}
		else
		{
			guiScaleFactor = Screen.height/nativeRes.y;
			offset.x += (Screen.width - nativeRes.x*guiScaleFactor)*0.5f;	
		}
		
		resxMat.SetTRS (offset, Quaternion.identity, Vector3.one * guiScaleFactor);
		GUI.matrix *= resxMat;
		
	}
	
	public void EndUIResizing ()
	{
		GUI.matrix = stack[stack.Count - 1];
		stack.RemoveAt (stack.Count - 1);
		
		_didResizeUI = false;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	#region GUI畫面
	void OnGUI()
	{
		BeginUIResizing();
		
		#region　返回、重新之按鈕
		if (child.btnActive) 
		{
			back = GUI.Button(new Rect(775f+offset.x/guiScaleFactor, 20f-offset.y/guiScaleFactor, 60f, 60f), "", backhomestyle);
			restart = GUI.Button(new Rect(860f+offset.x/guiScaleFactor, 20f-offset.y/guiScaleFactor, 64f, 60f), "", restartstyle);
			if (back)
			{
				Application.LoadLevel(1);
			}
			
			if (restart) 
			{
				Application.LoadLevel(4);
			}
			
		} else {
			back = GUI.Button(new Rect(775f+offset.x/guiScaleFactor, 20f-offset.y/guiScaleFactor, 60f, 60f), "", backgrey);
			restart = GUI.Button(new Rect(860f+offset.x/guiScaleFactor, 20f-offset.y/guiScaleFactor, 64f, 60f), "", restartgrey);
		}
		#endregion
		
		EndUIResizing();
	}
	#endregion
}
