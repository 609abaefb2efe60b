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
	/// The defender's life rises: yLive in state 1, bLive in state 3, stopping at 10. BloodK and
	/// self-destruction always run.
	/// </summary>
	public void BloodUpUp(){//Blood +1
		if(
		wizardShotScripts.swichInt == 1 &&//swichInt is state1 World
		wizardShotScripts.yLive < 10//yLive < 10
		){wizardShotScripts.yLive +=1;}//yLive +1
		
		if(
		wizardShotScripts.swichInt == 3 &&//swichInt is state3 World
		wizardShotScripts.bLive < 10//bLive < 10;
		){wizardShotScripts.bLive +=1;}//bLive +1
		
		wizardShotScripts.BloodK();
		Destroy(gameObject);
	}
}
