/*
 * Every 29 fixed steps draws a random Num from 0 to 100; values above 95 play the squeak clip
 * here.
 */
using UnityEngine;

public class RandomSqueekerScript : MonoBehaviour {
	public int Num;
	public AudioClip HumanSqueak;
	int Spacer;
	// Use this for initialization
	void Start () {
		Spacer = 1;
	}
	
	void FixedUpdate () {
		if (Num > 95) {
			AudioSource.PlayClipAtPoint (HumanSqueak, gameObject.transform.position);
			Num = 1;
		}
		Spacer++;
		if (Spacer == 30)
		{
			Squeek ();
			Spacer = 1;
		}
	}

	void Squeek () {
		Num = Random.Range (0, 101);
	}
}
