using UnityEngine;

public class PowerScripts : MonoBehaviour {
	
	//=====================
	public WizardShotScripts wizardShotScripts;//power setting.
	//=====================
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void PowerUpUp(){
		// Sets power to 15 instead of adding, so repeat pickups do not stack.
		wizardShotScripts.shotFight = 15;//magic power 15.
		wizardShotScripts.PowerK();
		Destroy(gameObject);
	}
}
