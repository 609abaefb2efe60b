using UnityEngine;

public class TeachScritps : MonoBehaviour {

	//=============
	public GameObject[] teach;//image array
	public int teachInt;//teach ingex
	//=============
	
	// Use this for initialization
	void Start () {
		teachInt = 0;//teachInt : 0
	}
	
	// Update is called once per frame
	void Update () {
		// Every frame, only the page at teachInt is active and all others are hidden.
		for (int i = 0; i < teach.Length; i++){//array
			if(i != teachInt){
				teach[i].SetActive(false);//off
				
			} else {
					teach[i].SetActive(true);//on
	
			}
		}
		
	}
	
	public void PrevBtn(){//previous
		if(teachInt > 0){
			teachInt--;//teachInt -1
		}
	}
	
	public void MainBtn(){//Main_Scene
		Application.LoadLevel("main");
	}
	
	public void NextBtn(){//next
		// With these bounds teachInt stays within 0 to Length-1. An empty array never moves.
		if(teachInt < teach.Length-1){//Length-1 is max index.
			teachInt++;//teachInt +1
		}
	}
}
