// Stand-in for 2D Toolkit's sprite animator, not its code: there is no renderer, so playing a
// clip records its name, for the example to show.
using UnityEngine;

public class tk2dSpriteAnimator : MonoBehaviour
{
	public string clipPlaying { get; private set; }

	public void Play(string name)
	{
		clipPlaying = name;
	}
}
