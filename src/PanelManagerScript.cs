/*
 * Unity component holding one static integer shared across all instances.
 */
using UnityEngine;

public class PanelManagerScript : MonoBehaviour {
	
	public static int a;

	void Start () {
	
	}

	void Update () {

	}
}
