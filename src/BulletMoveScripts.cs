using UnityEngine;

public class BulletMoveScripts : MonoBehaviour {
	
	//==============
	public float speed = 0.5f;
	//==============
	
	// Use this for initialization
	void Start () {		
	}
	
	// Update is called once per frame
	void Update () {
		// Speed is in units per second, along the bullet's own up axis.
		transform.Translate(0, speed*Time.deltaTime, 0);//bullet transform.
	}
	
	void OnTriggerEnter(Collider other){
		// Only untagged colliders stop this bullet.
		if(other.gameObject.tag == "Untagged"){//other tag is untagged.
			Destroy(gameObject);//Destory bullet.
		}
	}
}
