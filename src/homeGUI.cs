/*
 * Draws the home screen on a scaled 960x600 canvas: music and sound toggles, a help button that
 * opens an info window, an exit button and a play button. Update reloads both toggle states from
 * PlayerPrefs every frame. OnGUI picks each toggle's texture from those values and flips the
 * stored value on a click, so a change shows once the next Update reads it back.
 */
using UnityEngine;
using System.Collections;using System.Collections.Generic;

public class homeGUI : MonoBehaviour {
	
	public GUIStyle playstyle;
	public GUIStyle musicstyle;
	public GUIStyle soundstyle;
	public GUIStyle helpstyle;
	
	public GUIStyle infostyle;
	public GUIStyle infobuttonstyle;
	
	public GUIStyle exitstyle;
	public Texture2D musicOn;
	public Texture2D musicOff;
	public Texture2D soundOn;
	public Texture2D soundOff;
	
	
	private bool music;
	private bool sound;
	
	private int musicNum;
	private int soundNum;
	
	/// <summary>
	/// In canvas units; the close button drawn by DoMyWindow is placed relative to this rectangle.
	/// </summary>
	private Rect windowRect = new Rect(155,65,657,514);
	private bool windowShow;
	
	// UI resize.
	private bool _didResizeUI;
	public static Vector2 NativeResolution = new Vector2(960f, 600f);
	private static float guiScaleFactor = -1f;
	private static Vector3 offset = Vector3.zero;
	private static List<Matrix4x4> stack = new List<Matrix4x4>();

	
	void Start () {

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
		// GetInt returns 0 for a missing key, so both toggles start as off.
		musicNum = PlayerPrefs.GetInt ("pressMusic");
		soundNum = PlayerPrefs.GetInt ("pressSound");
	}
	
	void OnGUI()
	{
		BeginUIResizing();

		// Subtracting offset/scale pins these buttons to the real top-left corner rather than the
		// centred canvas. On 1280x720, x becomes 40 − 64/1.2 ≈ −13.3, which lands 64 − 16 = 48
		// pixels (40 scaled) from the screen edge.
		music = GUI.Button (new Rect (40 - offset.x / guiScaleFactor, 40 - offset.y / guiScaleFactor, 80, 80), string.Empty, musicstyle);
		sound = GUI.Button (new Rect (145 - offset.x / guiScaleFactor, 40 - offset.y / guiScaleFactor, 80, 80), string.Empty, soundstyle);
		
		if (musicNum == 1) 
		{
			musicstyle.normal.background = musicOn;
		}
		if (musicNum == 0) 
		{
			musicstyle.normal.background = musicOff;
		}
		
		if (soundNum == 1) 
		{
			soundstyle.normal.background = soundOn;
		}
		if (soundNum == 0) 
		{
			soundstyle.normal.background = soundOff;
		}
		
		// Any stored value other than 1 toggles to 1; a value other than 0 or 1 leaves the texture
		// unchanged.
		if (music) 
		{
			if(musicNum == 1)
			{
				PlayerPrefs.SetInt("pressMusic",0);
			}
			else
			{
				PlayerPrefs.SetInt("pressMusic",1);
			}
		}
		
		if (sound) 
		{
			if(soundNum == 1)
			{
				PlayerPrefs.SetInt("pressSound",0);
			}
			else
			{
				PlayerPrefs.SetInt("pressSound",1);
			}
		}
		if (GUI.Button (new Rect (250 - offset.x / guiScaleFactor,40 - offset.y / guiScaleFactor,80,80), string.Empty, helpstyle)) 
		{

			windowShow = true;
		}	
		// Adding offset/scale pins the exit button to the real bottom-right corner, keeping the
		// gap it would have at the canvas edge.
		if (GUI.Button (new Rect (800 + offset.x / guiScaleFactor,540 + offset.y / guiScaleFactor,102,44), string.Empty, exitstyle)) 
		{
			Application.Quit();
		}
		if (windowShow) 
		{

			GUI.Window(0, windowRect, DoMyWindow, string.Empty,infostyle);

		}	
		if (GUI.Button (new Rect (380,250,198,198), string.Empty, playstyle)) 
		{
			Application.LoadLevel(1);
		}
				EndUIResizing();
	}

	void DoMyWindow(int windowID) 
	{
		if (GUI.Button (new Rect (260,410,134,44), string.Empty, infobuttonstyle)) 
		{
			windowShow = false;
		}
	}
}
