using UnityEngine;

public class imageface : MonoBehaviour {
	public GameObject cam;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Faces cam every frame, with world up kept as up.
		transform.LookAt(cam.transform, Vector3.up );
	}
}
