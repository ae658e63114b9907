/*
 * Draws five buttons laid out for 960x600 and scaled to the screen, and stores the last allowed
 * choice (1 to 5) in wheelNum2. The value number1, read from the wheelIcon2 on the object tagged
 * wheelIcon2, marks one choice as taken: that button's style gets its grey textures and its click
 * is discarded. BeginUIResizing pushes GUI.matrix onto a static list and applies the scale.
 * EndUIResizing pops the list and restores the matrix.
 */
using UnityEngine;
using System.Collections.Generic;
public class wheelGUI2 : MonoBehaviour {
	[HideInInspector]
	public bool triangleRender;
	[HideInInspector]
	public bool fiveRender;
	[HideInInspector]
	public bool circleRender;
	[HideInInspector]
	public bool squareRender;
	[HideInInspector]
	public bool lailuoRender;
	[HideInInspector]
	public bool boardRender;
	public Texture2D bg;
	public GUIStyle style1;
	public GUIStyle style2;
	public GUIStyle style3;
	public GUIStyle style4;
	public GUIStyle style5;
	public Texture2D style1Grey;
	public Texture2D style2Grey;
	public Texture2D style3Grey;
	public Texture2D style4Grey;
	public Texture2D style5Grey;
	/// <summary>
	/// These hold the results of the current OnGUI pass. GUI.Button returns true only during the
	/// event that completes a click.
	/// </summary>
	public  bool button1;
	public  bool button2;
	public  bool button3;
	public  bool button4;
	public  bool button5;

	private wheelIcon2 firstnum;
	public int wheelNum2;
	public static Vector2 NativeResolution = new Vector2(960, 600);  
	private static float guiScaleFactor = -1.0f;  
	private static Vector3 offset = Vector3.zero;  
	/// <summary>
	/// Static and shared by all wheelGUI2 instances, so Begin and End calls must stay paired.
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
		// Narrower screens get a vertical offset and wider ones a horizontal offset. For example,
		// 1280x720 gives a scale of 720/600 = 1.2 and offset.x = (1280 − 1152)/2 = 64.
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
		GUI.matrix = stack[stack.Count - 1];  
		stack.RemoveAt(stack.Count - 1);  
		
		_didResizeUI = false;  
	}  
	// Update is called once per frame
	void Update () {
	
	}
	void OnGUI(){
		BeginUIResizing ();
		button1 = GUI.Button (new Rect (390f, 160f, 45f, 41f), string.Empty, style1);
		button2 = GUI.Button (new Rect (455f, 140f, 53f, 53f), string.Empty, style2);
		button3 = GUI.Button (new Rect (535f, 140f, 45f, 45f), string.Empty, style3);
		button4 = GUI.Button (new Rect (610f, 140f, 63f, 63f), string.Empty, style4);
		button5 = GUI.Button (new Rect (700f, 150f, 60f, 63f), string.Empty, style5);
		// The buttons are already drawn, so the grey texture appears from the next pass. The
		// GUIStyle object then keeps it. Clearing button1 still blocks a click in the pass that
		// makes the swap.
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
		if (firstnum.number1 == 4) {
			style4.normal.background=style4Grey;
			style4.hover.background=style4Grey;
			button4=false;
		
		}
		if (firstnum.number1==5) {
			style5.normal.background=style5Grey;
			style5.hover.background=style5Grey;
			button5=false;
		}
		// wheelNum2 keeps its value until another allowed click. If several flags were true, the
		// later check wins.
		if (button1) {
			wheelNum2=1;
		}
		if (button2) {
			wheelNum2=2;
		}
		if (button3) {
			wheelNum2=3;
		}
		if (button4) {
			wheelNum2=4;
		}
		if (button5) {
			wheelNum2=5;
		}
		// This rectangle encloses all five button rectangles.
		GUI.Label (new Rect (350, 90, 450f, 173f), bg);
		EndUIResizing ();
	}
}
