/*
 * When an enemy enters this trigger, it spawns the particle effect half a unit below the enemy
 * with the enemy's rotation and sets the camera shake's testPosition flag.
 */
using UnityEngine;

public class Ground : MonoBehaviour {

	// Use this for initialization
	public ParticleSystem particles;
	public CameraShake shake;
	public GameObject moveEnemy23;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.tag == "Enemy") {
			Instantiate (particles, new Vector2 (other.transform.position.x, other.transform.position.y - 0.5f),other.transform.rotation);
			shake.testPosition = true;
		}
	}
}
