/*
 * Drives a seated character that slides left while the joystick is pushed left and the wheelIcon2
 * counter equals 4. Touching a "wheelIcon3" trigger stops it and makes it stand. A left push with
 * any other counter value plays a sigh and then shows a fail window. Timed Invoke calls chain sigh
 * into failing, which sets the flag that OnGUI reads. OnGUI pairs BeginUIResizing with
 * EndUIResizing, which push and pop GUI.matrix on a shared static stack.
 */
using UnityEngine;
using System.Collections.Generic;

public class pController42 : MonoBehaviour {
	
	private const int IDLESIT = 0;
	private const int SITSIGH = 1;
	private const int IDLESTAND = 2;
	private int gameState;
	private wheelIcon2 wheelNum2;
	[HideInInspector]
	public bool goOn=true;
	
	private tk2dSpriteAnimator anim;
	
	private bool judge;
	private GameObject wheelGUI3;
	
	void OnEnable(){
		EasyJoystick.On_JoystickMove += On_JoystickMove;
	}
	
	
	void OnDisable(){
		EasyJoystick.On_JoystickMove -= On_JoystickMove;
	}
	
	void OnDestroy(){
		EasyJoystick.On_JoystickMove -= On_JoystickMove;
	}
	
	void Start () {
		Vector3 CharScale = transform.localScale;
		
		// Negating x mirrors the character horizontally.
		CharScale.x *= -1;
		transform.localScale = CharScale;
		
		anim = transform.GetComponentInChildren<tk2dSpriteAnimator>();
		SetGameState(IDLESIT);
		judge = true;
		wheelNum2 = GameObject.FindGameObjectWithTag("wheelIcon2").GetComponent<wheelIcon2>();
		wheelGUI3 = GameObject.FindGameObjectWithTag("wheelGUI3");
	}
	
	public void BeginUIResizing()
	{
		Vector2 nativeRes = NativeResolution;
		_didResizeUI = true;
		stack.Add(GUI.matrix);
		Matrix4x4 newMatrix = new Matrix4x4();
		float screenWidth = Screen.width;
		float screenHeight = Screen.height;
		float currentAspect = screenWidth / screenHeight;
		offset = Vector3.zero;
		// Fits the 960x600 layout inside the screen. At 800x600 the aspect 1.33 is below 1.6, so
		// the scale is 800/960≈0.833 and the drawn height is 500, giving offset.y = 50.
		if (currentAspect < nativeRes.x / nativeRes.y)
		{
			guiScaleFactor = Screen.width / nativeRes.x;
			offset.y += (Screen.height - nativeRes.y * guiScaleFactor) * 0.5f;
		}
		else{
			guiScaleFactor = Screen.height / nativeRes.y;
			offset.x += (Screen.width - nativeRes.x * guiScaleFactor) * 0.5f;
		}
		newMatrix.SetTRS(offset, Quaternion.identity, Vector3.one * guiScaleFactor);
		GUI.matrix *= newMatrix;
	}
	
	public void EndUIResizing()
	{
		// Restores the matrix pushed by the matching BeginUIResizing; without a prior Begin the
		// stack is empty and indexing throws.
		GUI.matrix = stack[stack.Count-1];
		stack.RemoveAt(stack.Count-1);
		_didResizeUI = false;
	}
	
	private void On_JoystickMove(MovingJoystick move)
	{
		if (move.joystickAxis.x < 0 && wheelNum2.number2==4 && goOn) {
				// Moves left at 7 units per second, scaled by frame time.
				transform.Translate(Vector2.right * Time.deltaTime * -7);
		}
		
		if (move.joystickAxis.x < 0 && wheelNum2.number2!=4 && judge){
				// The sigh plays 1.5 seconds later, and failing runs one second after that.
				Invoke("sigh", 1.5f);
				judge = false;
		}
		
	}
	
	// Update is called once per frame
	void Update () {
	}

	private void SetGameState(int state) {
		switch (state) {
		case IDLESIT:
			anim.Play("idleSit");
			break;
		case SITSIGH:
			anim.Play("sitSigh");
			break;
		case IDLESTAND:
			anim.Play("idle");
			break;
		}
	}
	
	void OnTriggerEnter2D(Collider2D col){
	    if (col.gameObject.tag == "wheelIcon3"){
			// Clearing goOn stops any further joystick movement.
			goOn = false;
			SetGameState(IDLESTAND);
	    }
	}
	
	public void sigh(){
		SetGameState(SITSIGH);	
		Invoke("failing", 1f);
	}
	
	private bool failwindowshow;
	
	public void failing(){
		failwindowshow = true;
	}
	
	void OnGUI()
	{
		BeginUIResizing();
		if (failwindowshow) {
			GUI.Window(0, losewindowRect, DoMyWindow1, string.Empty, failstyle);	
		}
		EndUIResizing();
		
	}
	
	private Rect losewindowRect = new Rect(155, 65, 657, 514);
	public GUIStyle restartstyle;
	public GUIStyle backhomestyle;
	public GUIStyle failstyle;
	
	void DoMyWindow1(int windowID){

		
		if (GUI.Button(new Rect(165, 385, 60, 60), string.Empty, backhomestyle)){
			Application.LoadLevel(1);
			Time.timeScale = 1.0f;
		}
		
		if (GUI.Button(new Rect(435, 385, 64, 60), string.Empty, restartstyle)){
			Application.LoadLevel(5);
			Time.timeScale = 1.0f;
		}
		
	}
	
	public static Vector2 NativeResolution = new Vector2(960, 600);
	/// <summary>
	/// Stays at -1 until BeginUIResizing first computes it.
	/// </summary>
	private static float guiScaleFactor = -1;
	private static Vector3 offset = Vector3.zero;
	private static List<Matrix4x4> stack = new List<Matrix4x4>();
	private bool _didResizeUI;
}
