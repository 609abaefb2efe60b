/*
 * Shows a loading overlay and loads a scene asynchronously, writing a percentage to a label each
 * frame until the load is done. Escape goes back to main from teach or game and quits from main,
 * and the button methods start the same coroutine with a scene name.
 */
using UnityEngine;
using System.Collections;

public class LoadingScreenScripts : MonoBehaviour {
	
	//======================================
	public GameObject backgroundUI;
	public GameObject text;
	public GameObject textProgress;
	public UILabel textProgressGUIText;
	public int loadProgress = 0;
	//======================================
	
	void Start () {
		// The overlay stays hidden until a load begins.
		backgroundUI.SetActive(false);
		text.SetActive(false);
		textProgress.SetActive(false);
	
	}
	
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape)){
			
			if(Application.loadedLevelName == "teach"){
				StartCoroutine(DisplayLoadingScreen("main"));//main
			}
			
			if(Application.loadedLevelName == "main"){
				Application.Quit();//Game end
			}
			
			if(Application.loadedLevelName == "game"){
				StartCoroutine(DisplayLoadingScreen("main"));//Main
			}
			
			
		}//KeyCode.Escape
	}
	public void StartGame(){
		StartCoroutine(DisplayLoadingScreen("game"));//Start Game
	}
	
	public void MainGame(){
		StartCoroutine(DisplayLoadingScreen("main"));//Main scene
	}
	
	public void TeachGame(){
		StartCoroutine(DisplayLoadingScreen("teach"));//TexGame Scene
	}
	
	IEnumerator DisplayLoadingScreen (string level){
		//----->LoadIng ON;
		backgroundUI.SetActive(true);
		text.SetActive(true);
		textProgress.SetActive(true);
		
		textProgressGUIText.text = loadProgress + "%";
		
		AsyncOperation async = Application.LoadLevelAsync(level);
		while(!async.isDone){//Async isDone = false
			// Progress runs from 0 to 1 and the cast truncates, so 0.456 shows as 45%.
			loadProgress = (int)(async.progress * 100);
			textProgressGUIText.text = loadProgress + "%";
			// Waiting one frame lets the label redraw while loading continues.
			yield return null;
		}//<----LoadIng OFF
	}
}
