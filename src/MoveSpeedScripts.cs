using UnityEngine;

public class MoveSpeedScripts : MonoBehaviour {
	
	//=============================
	public WizardShotScripts wizardShotScripts;
	//=============================

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void SpeedUp(){//Bullet Speed + 0.5.
		wizardShotScripts.speedBool = true;//Bool settings.
		
		// Each pickup adds 0.5 to all four referenced components with no cap, e.g. 0.5 to 1.0 to
		// 1.5.
		wizardShotScripts.bulletMoveScripts.speed += 0.5f;//Speed + 0.5
		wizardShotScripts.bulletAttackScripts.speed += 0.5f;//Speed + 0.5
		
		wizardShotScripts.bulletMoveScriptsR.speed += 0.5f;//Speed + 0.5
		wizardShotScripts.bulletAttackScriptsR.speed += 0.5f;//Speed + 0.5
		
		wizardShotScripts.SpeedK();
		Destroy(gameObject);
	}
}
