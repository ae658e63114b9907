/*
 * This draws the level-select screen with IMGUI: a home button and four level buttons laid out in
 * a 960 by 600 design space that BeginUIResizing scales to the real screen. Start reads unlock
 * flags for levels 2 to 4 from PlayerPrefs. OnGUI loads scene 2 for level 1 right away, but loads
 * scenes 3 to 5 only once the matching flag equals 1, and that flag also swaps the button's normal
 * and hover backgrounds.
 */
using UnityEngine;
using System.Collections.Generic;

public class ChooseLevel : MonoBehaviour {
	public GUIStyle Level1style;
	public GUIStyle Level2style;
	public GUIStyle Level3style;
	public GUIStyle Level4style;
	public GUIStyle backtoHome;
	public Texture2D Level2lockedbg;
	public Texture2D Level3lockedbg;
	public Texture2D Level4lockedbg;
	public Texture2D Level2lockedbg2;
	public Texture2D Level3lockedbg2;
	public Texture2D Level4lockedbg2;
	private bool level1;
	private bool level2;
	private bool level3;
	private bool level4;
	private bool click2;
	private bool click3;
	private bool click4;
	private int Level2Num;
	private int Level3Num;
	private int Level4Num;
	
	// Use this for initialization
	void Start () {
		click2 = false;
		click3 = false;
		click4 = false;
		level2 = false;
		level3 = false;
		level4 = false;
		// GetInt returns 0 for a missing key, so a level counts as unlocked only when 1 was stored
		// under its key.
		Level2Num = PlayerPrefs.GetInt ("level2");
		Level3Num = PlayerPrefs.GetInt ("level3");
		Level4Num = PlayerPrefs.GetInt ("level4");
	}

	
	public static Vector2 NativeResolution = new Vector2( 960f, 600f );
	
	bool _didResizeUI = false;
	static float guiScaleFactor = -1;
	static Vector3 offset = Vector3.zero;
	static List<Matrix4x4> stack = new List<Matrix4x4>();
	
	public void BeginUIResizing() {
		Vector2 res = NativeResolution;
		
		_didResizeUI = true;
		// The previous matrix is pushed so that EndUIResizing can restore it, which means every
		// call needs a matching EndUIResizing.
		stack.Add( GUI.matrix );
		
		Matrix4x4 m = new Matrix4x4();
		float screenWidth = Screen.width; float screenHeight = Screen.height;
		float aspect = screenWidth / screenHeight;
		
		offset = Vector3.zero;
		// A screen narrower than 16:10 is scaled by width and letterboxed top and bottom; a wider
		// one is scaled by height and centred between side bars. For example, 1280x720 has an
		// aspect of 1.78, which is wider than 1.6, so the factor is 720/600 = 1.2 and offset.x =
		// (1280 - 1152)/2 = 64.
		if( aspect < (res.x/res.y) ) {
			guiScaleFactor = Screen.width/res.x;
			offset.y += (Screen.height - res.y*guiScaleFactor)*0.5f;
		}
		else {
			guiScaleFactor = Screen.height/res.y;
			offset.x += (Screen.width - res.x*guiScaleFactor)*0.5f;
		}
		
		m.SetTRS(offset, Quaternion.identity, Vector3.one * guiScaleFactor);
		GUI.matrix *= m;
	}
	
	public void EndUIResizing() {
		GUI.matrix = stack[stack.Count-1];
		stack.RemoveAt( stack.Count-1 );
		_didResizeUI = false;
	}

	
	// Update is called once per frame
	void Update () {

	
	}
	
	void OnGUI(){
		BeginUIResizing ();

		// Subtracting offset divided by the scale cancels the bar offset. On screen the button
		// then lands at 25 and 10 scaled units from the real top-left corner, rather than from the
		// corner of the design area.
		if (GUI.Button(new Rect(25 - offset.x/guiScaleFactor , 10 -offset.y/guiScaleFactor, 80, 80), string.Empty, backtoHome)){
			Application.LoadLevel(0);
		}

		
		level1 = GUI.Button (new Rect (280, 150, 100, 100), string.Empty, Level1style);
		level2 = GUI.Button (new Rect (570, 150, 100, 100), string.Empty, Level2style);
		level3 = GUI.Button (new Rect (280, 350, 100,100), string.Empty, Level3style);
		level4 = GUI.Button (new Rect (570, 350, 100,100), string.Empty, Level4style);


		if (level1) {
			Application.LoadLevel(2);
		}
		// The flags click2 to click4 start false and are set only further down when the unlock
		// flag is 1, so clicking a locked level's button does nothing.
		if (level2 && click2) {
			Application.LoadLevel(3);
		}
		if (level3 && click3) {
			Application.LoadLevel(4);
		}
		if (level4 && click4) {
			Application.LoadLevel(5);
		}

		// Assigning level4 here has no lasting effect, because the next pass overwrites it with
		// the button result; only the click flag and the swapped textures carry over.
		if (Level4Num == 1) {
			level4 = true;
			Level4style.normal.background = Level4lockedbg;
			Level4style.hover.background = Level4lockedbg2;
			click4 = true;
				}

		if (Level3Num == 1) {
			level3 = true;
			Level3style.normal.background = Level3lockedbg;
			Level3style.hover.background = Level3lockedbg2;
			click3 = true;
		}

		if (Level2Num == 1) {
			level2 = true;
			Level2style.normal.background = Level2lockedbg;
			Level2style.hover.background = Level2lockedbg2;
			click2 = true;
		}

		EndUIResizing ();
	}

}
