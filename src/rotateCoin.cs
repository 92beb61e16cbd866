/*
 * Spins a coin and, on first Player trigger contact, hides it and shows a sound object for 0.7
 * seconds.
 */
using UnityEngine;

public class rotateCoin : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
		// Ten degrees per frame, so spin speed follows the frame rate.
		gameObject.transform.Rotate(0f, 10f, 0f);
	}

	private void OnTriggerEnter(Collider obj)
	{
		if (obj.gameObject.tag == "Player" && this.flag)
		{
			gameObject.SetActive(false);
			this.coinSound.SetActive(true);
			Invoke("stopCoinSound", 0.7f);
			this.flag = false;
		}
	}

	private void stopCoinSound()
	{
		this.coinSound.SetActive(false);
	}

	public GameObject coinSound;

	public bool flag = true;
}
