using UnityEngine;

/// <summary>
/// The RedDot level's camera script. LaserBehaviourScript reads MoveSpeed every step. A single
/// touch that begins on the "Button"-tagged object takes the player back to the main menu.
/// </summary>
public class ToMainMenuLaserScript : MonoBehaviour {

	public float MoveSpeed = 5;

	void Update () {

		foreach( Touch t in Input.touches)
		{
			if( t.phase == TouchPhase.Began )
			{
				if( Input.touchCount == 1 ) {

					Vector2 t1 = Input.touches[0].position;
					RaycastHit2D hit = Physics2D.Raycast(GetComponent<Camera>().ScreenToWorldPoint(new Vector3 (t1.x,t1.y)),transform.forward);
					GameObject rayc = hit.collider != null ? hit.collider.gameObject : null;

					if(hit.collider != null && rayc.tag=="Button"){
						Application.LoadLevel("MainMenu");
					}
				}
			}
		}
	}
}
