/*
 * When a trigger named explorePoint enters, plays the child ParticleSmoke effect and gives each
 * ball whose ball_collider lies within 2 units an impulse of 10 through MoveToCorner.
 */
using UnityEngine;

public class BoxController : MonoBehaviour {

	ParticleSystem psSmoke;

	// Use this for initialization
	void Start () {
		psSmoke = transform.Find("ParticleSmoke").GetComponent<ParticleSystem>();
	}
	
	// Update is called once per frame
	void Update () {
			
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "explorePoint")
		{
			psSmoke.Play();
			Collider[] colliders = Physics.OverlapSphere(transform.position, 2f);
			foreach(Collider c in colliders)
			{
				if (c.gameObject.name == "ball_collider")
				{
					c.transform.parent.GetComponent<BallControl>().MoveToCorner(10.0f);
				}
			}
		}
	}
}
