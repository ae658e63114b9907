/*
 * Shows a four-wheel picker on a 960x600 virtual canvas that is scaled to fit the screen. Each
 * OnGUI pass wraps its drawing in BeginUIResizing and EndUIResizing and draws four image buttons
 * and a background label. It greys out the wheel whose number is in FirstHLid on the tagged
 * hualungui2box and cancels that wheel's click. A click on any other wheel stores its number in
 * hualunNumber2 and hides the object tagged HualunGUI2. Start must find both tagged objects before
 * the first OnGUI.
 */
using UnityEngine;
using System.Collections.Generic;

public class Guihualun2 : MonoBehaviour {
	
	public GUIStyle Hualun1Guistyle;
	public GUIStyle Hualun2Guistyle;
	public GUIStyle Hualun3Guistyle;
	public GUIStyle Hualun4Guistyle;
	
	public Texture2D labelbg;
	public Texture2D Hualun1Grey;
	public Texture2D Hualun2Grey;
	public Texture2D Hualun3Grey;
	public Texture2D Hualun4Grey;
	/// <summary>
	/// The chosen wheel, from 1 to 4; it keeps its previous value until a button is clicked.
	/// </summary>
	public int hualunNumber2;
	
	private hualungui2box Hualunnumber;
	private bool Hualun1Button;
	private bool Hualun2Button;
	private bool Hualun3Button;
	private bool Hualun4Button;
	private GameObject hualun2GUI;

	
	// UI resize.
	private bool _didResizeUI;
	public static Vector2 NativeResolution = new Vector2(960f, 600f);
	private static float guiScaleFactor = -1f;
	private static Vector3 offset = Vector3.zero;
	/// <summary>
	/// Static, so every Guihualun2 instance shares it. Each BeginUIResizing pushes the current
	/// GUI.matrix and the matching EndUIResizing pops it, so the two calls must pair within one
	/// OnGUI pass.
	/// </summary>
	private static List<Matrix4x4> stack = new List<Matrix4x4>();		
		
	void Start () {
		hualun2GUI = GameObject.FindGameObjectWithTag ("HualunGUI2");
		Hualunnumber = GameObject.FindGameObjectWithTag ("hualunguistart2").GetComponent<hualungui2box>();
		 
	}
	
	/// <summary>
	/// Scales the 960x600 layout uniformly to fit and centres it, leaving margins on the spare
	/// axis. On 1280x720 (aspect 1.78 &gt; 1.6) the scale is 720/600 = 1.2 and offset.x is (1280 −
	/// 1152)/2 = 64. On 1024x768 (aspect 1.33 &lt; 1.6) the scale is 1024/960 ≈ 1.067 and offset.y
	/// is (768 − 640)/2 = 64.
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
		// Multiplying onto the existing matrix keeps any outer GUI transform, and the pushed copy
		// lets EndUIResizing undo exactly this step.
		GUI.matrix = GUI.matrix * matrix4x4;
	}
	
	/// <summary>
	/// Restores the matrix saved by the latest BeginUIResizing; calling it with nothing pushed
	/// indexes before the start of the list and throws.
	/// </summary>
	public void EndUIResizing() {
		GUI.matrix = stack[stack.Count - 1];
		stack.RemoveAt(stack.Count - 1);
		_didResizeUI = false;
	}
	
	void Update () {
	
	}
	
	void OnGUI() {
		BeginUIResizing();
		Hualun1Button = GUI.Button(new Rect(180, 130, 62, 153), string.Empty,Hualun1Guistyle);
		Hualun2Button = GUI.Button(new Rect(250, 130, 88, 170), string.Empty,Hualun2Guistyle);
		Hualun3Button = GUI.Button(new Rect(340, 120, 76, 209), string.Empty,Hualun3Guistyle);
		Hualun4Button = GUI.Button(new Rect(420, 120, 78, 226), string.Empty,Hualun4Guistyle);

		GUI.Label(new Rect(130, 90, 450, 300), labelbg);

		// This runs after the buttons are drawn, so forcing the result to false cancels a click on
		// the greyed wheel in this frame. The grey textures show from the next repaint, and
		// nothing here switches a greyed style back.
		if (Hualunnumber.FirstHLid == 1) {
			Hualun1Guistyle.normal.background = Hualun1Grey;
			Hualun1Guistyle.hover.background = Hualun1Grey;
			Hualun1Button = false;

				} else if (Hualunnumber.FirstHLid == 2) {
			Debug.Log("firstreturn=2");
			Hualun2Guistyle.normal.background = Hualun2Grey;
			Hualun2Guistyle.hover.background = Hualun2Grey;
			Hualun2Guistyle.onNormal.background = Hualun2Grey;
			Hualun2Button = false;
				}


		else if (Hualunnumber.FirstHLid == 3) {
			Hualun3Guistyle.normal.background = Hualun3Grey;
			Hualun3Guistyle.hover.background = Hualun3Grey;
			Hualun3Guistyle.onNormal.background = Hualun3Grey;
			Hualun3Button = false;
		} else if (Hualunnumber.FirstHLid == 4) {
			Hualun4Guistyle.normal.background = Hualun4Grey;
			Hualun4Guistyle.hover.background = Hualun4Grey;
			Hualun4Guistyle.onNormal.background = Hualun4Grey;
			Hualun4Button = false;
		}

		// A click hides the picker object; if this component sits on that object, its OnGUI stops
		// after this pass.
		if( Hualun1Button )
		{
			hualunNumber2 = 1;
			hualun2GUI.SetActive(false);
		}
		if( Hualun2Button )
		{
			hualunNumber2 = 2;
			hualun2GUI.SetActive(false);
		}
		if( Hualun3Button )
		{

			hualunNumber2 = 3;
			hualun2GUI.SetActive(false);
		}
		if( Hualun4Button )
		{
			hualunNumber2 = 4;
			hualun2GUI.SetActive(false);
		}
		

		EndUIResizing();
	}
}
