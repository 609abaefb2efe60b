using UnityEngine;

public class BulletAttackScripts : MonoBehaviour {
	
	//==================
	public float speed = 0.5f;
	public bool destroyOk;
	public WizardShotScripts wizardShotScripts;
	public GameObject dfB;
	public GameObject dfR;
	public GameObject hitB;
	public GameObject hitR;
	public GameObject hurtUI;
	//==================
	
	void Start () {
		// Needs an object named "Game" carrying WizardShotScripts, or Start throws.
		wizardShotScripts = GameObject.Find("Game").GetComponent<WizardShotScripts>();
	}
	
	void Update () {
		transform.Translate(0, speed*Time.deltaTime, 0);
		
		if(destroyOk){
			Destroy(gameObject);
		}
	}
	
	void OnTriggerEnter(Collider other){
		if(wizardShotScripts.swichInt == 1){//swichInt is state = 1 world.
			// The blocking shield tag depends on state. A blocked bullet only sets the flag and is
			// removed on its next Update.
			if(other.gameObject.tag == "blueblue"){//other tag is blueblue.
				Instantiate(dfB, transform.position, transform.rotation);//is instantiate DF_B PreFab.
				destroyOk = true;
			}
			if(other.gameObject.tag == "Untagged"){//other tag is untagged.				
				// The hit effect keeps the bullet's x but sits on the life-bar line's y.
				Vector3 pos = new Vector3(transform.position.x, wizardShotScripts.dfTransformYL.position.y, transform.position.z);//settings position.
				
				Instantiate(hitB, pos, transform.rotation);//is instantiate HitBullet_B PreFab.
				Instantiate(hurtUI, wizardShotScripts.skillTransform.position, wizardShotScripts.skillTransform.rotation);//is instantiate SkillHurt PreFab.
				// State 1 costs yLive, state 3 costs bLive.
				wizardShotScripts.yLive -= 1;//yLive - 1.
				Destroy(gameObject);
			}
		}
		
		if(wizardShotScripts.swichInt == 3){//swichInt is state = 3 world.
			if(other.gameObject.tag == "yellowyellow"){//other tag is yellowyellow.
				Instantiate(dfR, transform.position, transform.rotation);//is instantiate DF_R PreFab.
				destroyOk = true;
			}
			if(other.gameObject.tag == "Untagged"){//other tag is Untagged.
				Vector3 pos = new Vector3(transform.position.x, wizardShotScripts.dfTransformBL.position.y, transform.position.z);//settings position.
				Instantiate(hitR, pos, transform.rotation);//is instantiate HitBullet_R prefab.
				Instantiate(hurtUI, wizardShotScripts.skillTransform.position, wizardShotScripts.skillTransform.rotation);//is instantiate SkillHurt prefab.
				wizardShotScripts.bLive -= 1;//bLive - 1.
				Destroy(gameObject);
			}
		}
		
		// In states 0 and 2, any contact removes the bullet.
		if(wizardShotScripts.swichInt == 0){//swichInt is state = 0 world.
			Destroy(gameObject);
		}
		
		if(wizardShotScripts.swichInt == 2){//swichInt is state = 2 world.
			Destroy(gameObject);
		}
		
		// Destroy waits until the end of the frame, so this check still runs after the Destroy
		// calls above.
		if(other.gameObject.tag == "Untagged"){//other tag is Untagged.
			destroyOk = true;
		}
	}
}
