/*
 * Shows a five-button picker laid out for 960x600 and scaled to fit the screen. A click sets that
 * choice's render flag and boardRender, records the choice (1 to 5) in wheelNum1, and raises
 * moniter, hMoniter, Dmoniter and wheelJump on the pController4 of the object tagged Player. It
 * then destroys the picker's own GameObject. OnGUI wraps all drawing between BeginUIResizing and
 * EndUIResizing, so those two calls must pair within one pass.
 */
using UnityEngine;
using System.Collections.Generic;
public class wheelGUI : MonoBehaviour {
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
	private pController4 child;
	public int wheelNum1;

	public static Vector2 NativeResolution = new Vector2(960, 600);  
	private static float guiScaleFactor = -1.0f;  
	private static Vector3 offset = Vector3.zero;  
	/// <summary>
	/// Saved GUI matrices. The list is static, so every wheelGUI instance shares it, and each push
	/// needs exactly one matching pop.
	/// </summary>
	private static List<Matrix4x4> stack = new List<Matrix4x4>();  
	private bool _didResizeUI;  
	
	void Start () {
		// Every button handler writes to child, so a click needs this lookup to have found an
		// object tagged Player that carries pController4.
		child = GameObject.FindGameObjectWithTag ("Player").GetComponent<pController4> ();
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
		// The layout is scaled uniformly and centred. On 800x600 (aspect 1.33, below 1.6) the
		// scale is 800/960 ≈ 0.833 and offset.y is (600 − 500)/2 = 50. On 1920x1080 the scale is
		// 1080/600 = 1.8 and offset.x is (1920 − 1728)/2 = 96.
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
		// Multiplies into the current matrix instead of replacing it; the unscaled matrix pushed
		// above is what EndUIResizing restores.
		GUI.matrix *= s;  
	}  
	
	public void EndUIResizing()  
	{  
		// With no earlier BeginUIResizing the list is empty and this indexing throws.
		GUI.matrix = stack[stack.Count - 1];  
		stack.RemoveAt(stack.Count - 1);  
		
		_didResizeUI = false;  
	}  
	// Update is called once per frame
	void Update () {
	
	}
	void OnGUI(){
		BeginUIResizing ();
		if (GUI.Button (new Rect (390f, 270f, 45f, 41f), string.Empty, style1)) {
			triangleRender=true;
			boardRender=true;
			// Destroy only takes effect at the end of the frame, so the writes that follow still
			// run.
			Destroy (gameObject);
			child.moniter=true;
			child.hMoniter=true;
			child.Dmoniter=true;
			child.wheelJump=true;
			wheelNum1=1;
		}
		if (GUI.Button (new Rect (455f, 250f, 53f, 53f), string.Empty, style2)) {
			fiveRender=true;
			boardRender=true;
			Destroy (gameObject);
			child.moniter=true;
			child.hMoniter=true;
			child.Dmoniter=true;
			child.wheelJump=true;
			wheelNum1=2;
		}
		if (GUI.Button (new Rect (535f, 250f, 45f, 45f), string.Empty, style3)) {
			circleRender=true;
			boardRender=true;
			Destroy (gameObject);
			child.moniter=true;
			child.hMoniter=true;
			child.Dmoniter=true;
			child.wheelJump=true;
			wheelNum1=3;
		}
		if (GUI.Button (new Rect (610f, 250f, 63f, 63f), string.Empty, style4)) {
			squareRender=true;
			boardRender=true;
			Destroy (gameObject);
			child.moniter=true;
			child.hMoniter=true;
			child.Dmoniter=true;
			child.wheelJump=true;
			wheelNum1=4;
		}
		if (GUI.Button (new Rect (700f, 260f, 60f, 63f), string.Empty, style5)) {
			lailuoRender=true;
			boardRender=true;
			Destroy(gameObject);
			child.moniter=true;
			child.hMoniter=true;
			child.Dmoniter=true;
			child.wheelJump=true;
			wheelNum1=5;
		}
		// Drawn after the buttons; this rectangle encloses all five button rectangles.
		GUI.Label (new Rect (350, 200, 450f, 173f), bg);
		EndUIResizing ();
	}
}
