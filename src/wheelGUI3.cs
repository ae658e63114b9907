/*
 * A five-button picker laid out for 960x600 and scaled to the screen, sitting higher than the
 * other pickers, that records the clicked choice (1 to 5) in wheelNum3. The wheelIcon2 found by
 * tag supplies number1. When number1 is 1, 2, 3 or 5, the matching button is drawn with its grey
 * textures and its click is dropped. Matrix push and pop go through a static list, so
 * BeginUIResizing and EndUIResizing must pair.
 */
using UnityEngine;
using System.Collections.Generic;
public class wheelGUI3 : MonoBehaviour {
	public Texture2D bg;
	public  GUIStyle style1;
	public GUIStyle style2;
	public GUIStyle style3;
	public GUIStyle style4;
	public GUIStyle style5;
	public Texture2D style1Grey;
	public Texture2D style2Grey;
	public Texture2D style3Grey;
	public Texture2D style4Grey;
	public Texture2D style5Grey;
	private bool button1;
	private bool button2;
	private bool button3;
	private bool button4;
	private bool button5;
	private pController4 child;
	private wheelIcon2 firstnum;
	public int wheelNum3;

	public static Vector2 NativeResolution = new Vector2(960, 600);  
	private static float guiScaleFactor = -1.0f;  
	private static Vector3 offset = Vector3.zero;  
	/// <summary>
	/// Shared by all wheelGUI3 instances; each entry is a matrix saved by BeginUIResizing.
	/// </summary>
	private static List<Matrix4x4> stack = new List<Matrix4x4>();  
	private bool _didResizeUI;  
	
	void Start () {
		firstnum = GameObject.FindGameObjectWithTag ("wheelIcon2").GetComponent<wheelIcon2>();
	}
	public void BeginUIResizing()  
	{  
		Vector2 tRef = NativeResolution;  
		_didResizeUI = true;  
		
		stack.Add(GUI.matrix);  
		
		Matrix4x4 s = new Matrix4x4();  
		float screenWidth = Screen.width;  
		float screenHeight = Screen.height;  
		float aspect = screenWidth / screenHeight;  
		offset = Vector3.zero;  
		// For example, 1024x768 (aspect 1.33, below 1.6) gives a scale of 1024/960 ≈ 1.067 and
		// offset.y = (768 − 640)/2 = 64.
		if (aspect < tRef.x / tRef.y)  
		{  
			guiScaleFactor = Screen.width / tRef.x;  
			offset.y += (Screen.height - tRef.y * guiScaleFactor) * .5f;    
		}  
		else  
		{  
			guiScaleFactor = Screen.height / tRef.y;  
			offset.x += (Screen.width - tRef.x * guiScaleFactor) * .5f;  
		}  
		s.SetTRS(offset, Quaternion.identity, Vector3.one * guiScaleFactor);  
		GUI.matrix *= s;  
	}  
	
	public void EndUIResizing()  
	{  
		// Restores the matrix saved by the paired BeginUIResizing call.
		GUI.matrix = stack[stack.Count - 1];  
		stack.RemoveAt(stack.Count - 1);  
		
		_didResizeUI = false;  
	}  
	// Update is called once per frame
	void Update () {
	
	}
	void OnGUI(){
		BeginUIResizing ();
		button1 = GUI.Button (new Rect (395f, 110f, 45f, 41f), string.Empty, style1);
		button2 = GUI.Button (new Rect (460f, 90f, 53f, 53f), string.Empty, style2);
		button3 = GUI.Button (new Rect (540f, 90f, 45f, 45f), string.Empty, style3);
		button4 = GUI.Button (new Rect (615f, 90f, 63f, 63f), string.Empty, style4);
		button5 = GUI.Button (new Rect (705f, 100f, 60f, 63f), string.Empty, style5);
		// This runs after the buttons are drawn, so the grey texture shows from the next pass on.
		// Clearing the flag discards a click at once.
		if (firstnum.number1 == 1) {
			style1.normal.background=style1Grey;
			style1.hover.background=style1Grey;
			button1=false;
		}
		if (firstnum.number1 == 2) {
			style2.normal.background=style2Grey;
			style2.hover.background=style2Grey;
			button2=false;
		}
		if (firstnum.number1 == 3) {
			style3.normal.background=style3Grey;
			style3.hover.background=style3Grey;
			button3=false;
		}

		if (firstnum.number1==5) {
			style5.normal.background=style5Grey;
			style5.hover.background=style5Grey;
			button5=false;

		}
		// The stored number persists across frames until another allowed button is clicked.
		if (button1) {
			wheelNum3=1;
		}
		if (button2) {
			wheelNum3=2;
		}
		if (button3) {
			wheelNum3=3;
		}
		if (button4) {
			wheelNum3=4;
		}
		if (button5) {
			wheelNum3=5;
		}
		// This rectangle encloses all five button rectangles.
		GUI.Label (new Rect (355, 40, 450f, 173f), bg);
		EndUIResizing ();
	}
}
