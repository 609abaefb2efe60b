using UnityEngine;

public class BloodUpScripts : MonoBehaviour {
	
	//====================
	public WizardShotScripts wizardShotScripts;
	//====================
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Life only rises in state 1 or 3 and stops at 10. BloodK and self-destruction always run.
	/// </summary>
	public void BloodUpUp(){//Blood +1
		if(
		wizardShotScripts.swichInt == 1 &&//swichInt is state1 World
		wizardShotScripts.yLive < 10//yLive < 10
		){wizardShotScripts.yLive +=1;}//yLive +1
		
		if(
		wizardShotScripts.swichInt == 3 &&//swichInt is state3 World
		wizardShotScripts.yLive < 10//yLive < 10;
		){wizardShotScripts.yLive +=1;}//yLive +1
		
		wizardShotScripts.BloodK();
		Destroy(gameObject);
	}
}
