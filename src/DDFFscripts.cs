using UnityEngine;

public class DDFFscripts : MonoBehaviour {
	
	//============================
	public WizardShotScripts wizardShotScripts;
	//============================

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void DestroyBullet(){//destroy bullet.
		GameObject[] gos;
		gos = GameObject.FindGameObjectsWithTag("Bullet");//game object in bullet tag.
		for (var i = 0; i < gos.Length; i++){
			// Unity's null check skips objects that are already destroyed.
			if(gos[i]){
				Destroy(gos[i]);//destory.
			}
		}
		
		// Notifies the game only after every Bullet-tagged object is queued for removal.
		wizardShotScripts.dfK();
		Destroy(gameObject);
	}
}
