/*
 * Swaps the trick buttons while the player touches an object tagged Slide or Flip. Touching a
 * Slide object hides the flip and twist buttons and makes slide and crawl interactable. Touching a
 * Flip object hides slide and crawl and makes flip and twist interactable. Leaving either kind of
 * object shows all four buttons again and makes them all interactable.
 */
using UnityEngine;
using UnityEngine.UI;

public class onOffButtons : MonoBehaviour {

	public GameObject flipButton;
	public GameObject twistButton;
	public GameObject crawlButton;
	public GameObject slideButton;


	void Start () {
	
	}
	

	void Update () {
	
	}

	/// <summary>
	/// The branch is chosen by this object's own tag; objects with any other tag never change the
	/// buttons.
	/// </summary>
	void OnCollisionEnter(Collision obj){

				if (obj.gameObject.tag == "Player" && this.gameObject.tag == "Slide") {
						//hide 360 and flip button and show crawl and slide button
						print ("Slide");
						slideButton.GetComponent<Button> ().interactable = true;
						crawlButton.GetComponent<Button> ().interactable = true;
						flipButton.SetActive (false);
						twistButton.SetActive (false);
						flipButton.GetComponent<Button> ().interactable = false;
						twistButton.GetComponent<Button> ().interactable = false;

				} else if (obj.gameObject.tag == "Player" && this.gameObject.tag == "Flip") {
						// hide slide and crawl and show 360 and flip
						slideButton.GetComponent<Button> ().interactable = false;	
						crawlButton.GetComponent<Button> ().interactable = false;
						// Flip and twist are made interactable here but not activated, so if they
						// are inactive when this runs they stay hidden until an exit.
						slideButton.SetActive (false);
						crawlButton.SetActive (false);
						flipButton.GetComponent<Button> ().interactable = true;
						twistButton.GetComponent<Button> ().interactable = true;
				}

	}

	void OnCollisionExit(Collision obj){
				// Both exit branches restore the same state, so leaving either surface type resets
				// all four buttons regardless of which one was entered.
				if (obj.gameObject.tag == "Player" && this.gameObject.tag == "Slide") {

						slideButton.SetActive (true);
						crawlButton.SetActive (true);
						flipButton.SetActive (true);
						twistButton.SetActive (true);
						slideButton.GetComponent<Button> ().interactable = true;
						crawlButton.GetComponent<Button> ().interactable = true;
						flipButton.GetComponent<Button> ().interactable = true;
						twistButton.GetComponent<Button> ().interactable = true;
				} else if (obj.gameObject.tag == "Player" && this.gameObject.tag == "Flip") {
						slideButton.SetActive (true);
						crawlButton.SetActive (true);
						flipButton.SetActive (true);
						twistButton.SetActive (true);
						slideButton.GetComponent<Button> ().interactable = true;	
						crawlButton.GetComponent<Button> ().interactable = true;
						flipButton.GetComponent<Button> ().interactable = true;
						twistButton.GetComponent<Button> ().interactable = true;
				}
	}
}
