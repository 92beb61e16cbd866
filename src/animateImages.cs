/*
 * Loops an Image through the frames array, picking the sprite from elapsed game time on every
 * frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class animateImages : MonoBehaviour {

	public Sprite[] frames;
	public Image gifImage;
	public float framePerSeconds=10f;
	void Start () {
	
	}
	

	void Update () {
	

		// At 10 frames per second and 2.34 s, 23.4 rounds to 23.
		var index = Mathf.RoundToInt (Time.time * framePerSeconds);

		// With 8 frames, 23 % 8 gives frame 7, so the animation wraps around.
		index = index % frames.Length;

		gifImage.sprite = frames [index];
	}
}
