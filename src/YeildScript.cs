/*
 * Destroys its own GameObject ArtilleryBombTime seconds after Start, using a coroutine started
 * from Start.
 */
using UnityEngine;
using System.Collections;

public class YeildScript : MonoBehaviour
{
	public float ArtilleryBombTime = 1f;
	IEnumerator YieldDelay()
	{
		yield return new WaitForSeconds(ArtilleryBombTime);
		Destroy (gameObject);
	}
	void Start ()
	{
		ArtilleryBomb ();
	}
	
	void Update ()
	{

	}
	
	void ArtilleryBomb ()
	{
		StartCoroutine (YieldDelay ());
	}
}
