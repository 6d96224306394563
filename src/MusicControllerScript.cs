/*
 * Turns new screen touches into sounds. Each frame, every touch in its Began phase makes the
 * script take the last entry of Input.touches, convert that entry's screen position to a world
 * point through the attached Camera, and cast a 2D ray from there. A hit on a collider not tagged
 * "Button" plays that object's AudioSource. With exactly one touch down, a "Button" hit loads the
 * "MainMenu" scene instead.
 */
using UnityEngine;

/// <summary>
/// Must sit on an object with a Camera, since every screen-to-world conversion below calls
/// GetComponent&lt;Camera&gt;(). Each touch that began this frame triggers at most one sound, for
/// the pad under the most recent touch.
/// </summary>
public class MusicControllerScript : MonoBehaviour {

	/// <summary>
	/// Slot n holds the world point computed in the branch for exactly n touches, and keeps it
	/// until that count occurs with a new touch again.
	/// </summary>
	Vector3 touchPosInWorldSpace1;
	Vector3 touchPosInWorldSpace2;
	Vector3 touchPosInWorldSpace3;
	Vector3 touchPosInWorldSpace4;
	Vector3 touchPosInWorldSpace5;
	Vector3 touchPosInWorldSpace6;
	Vector3 touchPosInWorldSpace7;
	Vector3 touchPosInWorldSpace8;
	Vector3 touchPosInWorldSpace9;
	Vector3 touchPosInWorldSpace10;
	
	public GameObject Button;

	// Use this for initialization
	void Start () {
	
	}
	
	void Update () {
		
		
		// The loop variable t is used only for its phase, so if two touches begin in the same
		// frame, the branches below run twice on the same last touch.
		foreach( Touch t in Input.touches)
		{
			if( t.phase == TouchPhase.Began )
			{

				// These branches exclude each other on Input.touchCount, so one runs for counts 1
				// to 10. Index count - 1 picks the last entry; for example, 3 touches read
				// touches[2].
				if( Input.touchCount == 1 ) {
					
					Vector2 t1 = Input.touches[0].position;
					// The new Vector3 has z = 0, meaning zero distance from the camera, so only x
					// and y carry the touch position.
					touchPosInWorldSpace1 = GetComponent<Camera>().ScreenToWorldPoint(new Vector3(t1.x, t1.y));
					RaycastHit2D hit = Physics2D.Raycast(GetComponent<Camera>().ScreenToWorldPoint(new Vector3 (t1.x,t1.y)),transform.forward);
					// rayc is null when nothing was hit, and both tests below check hit.collider
					// first, so rayc.tag is never read on null.
					GameObject rayc = hit.collider != null ? hit.collider.gameObject : null;
					
					if(hit.collider != null && rayc.tag!="Button"){
						// Any collider not tagged "Button" that the ray can hit must carry an
						// AudioSource, since the result of GetComponent is used without a check.
						rayc.GetComponent<AudioSource>().Play();
					}
				
					// Only the single-touch branch reacts to the "Button" tag; with two or more
					// touches a Button hit does nothing.
					if(hit.collider != null && rayc.tag=="Button"){
						// Application.LoadLevel finds the scene by name, so a scene called
						// "MainMenu" must be in the build.
						Application.LoadLevel("MainMenu");
					}
				}

				if( Input.touchCount == 2 ) {
					
					// Same steps as the single-touch case, reading the second entry, touches[1].
					Vector2 t2 = Input.touches[1].position;
					touchPosInWorldSpace2 = GetComponent<Camera>().ScreenToWorldPoint(new Vector3(t2.x, t2.y));
					RaycastHit2D hit = Physics2D.Raycast(GetComponent<Camera>().ScreenToWorldPoint(new Vector3 (t2.x,t2.y)),transform.forward);
					GameObject rayc = hit.collider != null ? hit.collider.gameObject : null;
					
					if(hit.collider != null && rayc.tag!="Button"){
						rayc.GetComponent<AudioSource>().Play();
					}
				}

				if( Input.touchCount == 3 ) {
					
					Vector2 t3 = Input.touches[2].position;
					touchPosInWorldSpace3 = GetComponent<Camera>().ScreenToWorldPoint(new Vector3(t3.x, t3.y));
					RaycastHit2D hit = Physics2D.Raycast(GetComponent<Camera>().ScreenToWorldPoint(new Vector3 (t3.x,t3.y)),transform.forward);
					GameObject rayc = hit.collider != null ? hit.collider.gameObject : null;
					
					if(hit.collider != null && rayc.tag!="Button"){
						rayc.GetComponent<AudioSource>().Play();
					}
				}


				if( Input.touchCount == 4 ) {
					
					Vector2 t4 = Input.touches[3].position;
					touchPosInWorldSpace4 = GetComponent<Camera>().ScreenToWorldPoint(new Vector3(t4.x, t4.y));
					RaycastHit2D hit = Physics2D.Raycast(GetComponent<Camera>().ScreenToWorldPoint(new Vector3 (t4.x,t4.y)),transform.forward);
					GameObject rayc = hit.collider != null ? hit.collider.gameObject : null;
					
					if(hit.collider != null && rayc.tag!="Button"){
						rayc.GetComponent<AudioSource>().Play();
					}
				}
				
				if( Input.touchCount == 5 ) {
					
					Vector2 t5 = Input.touches[4].position;
					touchPosInWorldSpace5 = GetComponent<Camera>().ScreenToWorldPoint(new Vector3(t5.x, t5.y));
					RaycastHit2D hit = Physics2D.Raycast(GetComponent<Camera>().ScreenToWorldPoint(new Vector3 (t5.x,t5.y)),transform.forward);
					GameObject rayc = hit.collider != null ? hit.collider.gameObject : null;
					
					if(hit.collider != null && rayc.tag!="Button"){
						rayc.GetComponent<AudioSource>().Play();
					}
				}

				if( Input.touchCount == 6 ) {
					
					Vector2 t6 = Input.touches[5].position;
					touchPosInWorldSpace6 = GetComponent<Camera>().ScreenToWorldPoint(new Vector3(t6.x, t6.y));
					RaycastHit2D hit = Physics2D.Raycast(GetComponent<Camera>().ScreenToWorldPoint(new Vector3 (t6.x,t6.y)),transform.forward);
					GameObject rayc = hit.collider != null ? hit.collider.gameObject : null;
					
					if(hit.collider != null && rayc.tag!="Button"){
						rayc.GetComponent<AudioSource>().Play();
					}
				}

				if( Input.touchCount == 7 ) {
					
					Vector2 t7 = Input.touches[6].position;
					touchPosInWorldSpace7 = GetComponent<Camera>().ScreenToWorldPoint(new Vector3(t7.x, t7.y));
					RaycastHit2D hit = Physics2D.Raycast(GetComponent<Camera>().ScreenToWorldPoint(new Vector3 (t7.x,t7.y)),transform.forward);
					GameObject rayc = hit.collider != null ? hit.collider.gameObject : null;
					
					if(hit.collider != null && rayc.tag!="Button"){
						rayc.GetComponent<AudioSource>().Play();
					}

				
				}

				if( Input.touchCount == 8 ) {
					
					Vector2 t8 = Input.touches[7].position;
					touchPosInWorldSpace8 = GetComponent<Camera>().ScreenToWorldPoint(new Vector3(t8.x, t8.y));
					RaycastHit2D hit = Physics2D.Raycast(GetComponent<Camera>().ScreenToWorldPoint(new Vector3 (t8.x,t8.y)),transform.forward);
					GameObject rayc = hit.collider != null ? hit.collider.gameObject : null;
					
					if(hit.collider != null && rayc.tag!="Button"){
						rayc.GetComponent<AudioSource>().Play();
					}
				}

				if( Input.touchCount == 9 ) {
					
					Vector2 t9 = Input.touches[8].position;
					touchPosInWorldSpace9 = GetComponent<Camera>().ScreenToWorldPoint(new Vector3(t9.x, t9.y));
					RaycastHit2D hit = Physics2D.Raycast(GetComponent<Camera>().ScreenToWorldPoint(new Vector3 (t9.x,t9.y)),transform.forward);
					GameObject rayc = hit.collider != null ? hit.collider.gameObject : null;
					
					if(hit.collider != null && rayc.tag!="Button"){
						rayc.GetComponent<AudioSource>().Play();
					}
				}

				// Ten is the highest count handled; with eleven or more touches down, a beginning
				// touch plays nothing.
				if( Input.touchCount == 10 ) {
					
					Vector2 t10 = Input.touches[9].position;
					touchPosInWorldSpace10 = GetComponent<Camera>().ScreenToWorldPoint(new Vector3(t10.x, t10.y));
					RaycastHit2D hit = Physics2D.Raycast(GetComponent<Camera>().ScreenToWorldPoint(new Vector3 (t10.x,t10.y)),transform.forward);
					GameObject rayc = hit.collider != null ? hit.collider.gameObject : null;
					
					if(hit.collider != null && rayc.tag!="Button"){
						rayc.GetComponent<AudioSource>().Play();
					}
				}
				
				
			}
		}
	}
}
