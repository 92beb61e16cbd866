/*
 * While a collider named "JumpOver" stays inside this trigger and doActionScript.flag is false,
 * turns off the box collider on its third child and shows its first child; otherwise it only logs.
 */
using UnityEngine;

public class myScriptForActions : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    private void OnTriggerStay(Collider obj)
    {
        if (obj.gameObject.name == "JumpOver")
        {
            if (doActionScript.flag == false)
            {
                obj.gameObject.transform.GetChild(2).gameObject.GetComponent<BoxCollider>().enabled = false;
                obj.gameObject.transform.GetChild(0).gameObject.SetActive(true);
            }
            else
            {
                print("Button Dabao");
            }
        }
    }
}
