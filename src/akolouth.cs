using UnityEngine;

public class akolouth : MonoBehaviour {
	public GameObject car;
	public float dist;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		dist = Vector3.Distance(transform.position, car.transform.position );
		// Within 300 units of car it pushes forward, beyond that it pushes back, every frame.
		if( dist < 300 )
		{
			rigidbody.AddRelativeForce(Vector3.forward * 100);
		}
		else
		{
			rigidbody.AddRelativeForce(Vector3.back * 100);
		}
	}
}
