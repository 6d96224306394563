/*
 * Drives a touch-based main menu. On start it creates and shows a banner ad and preloads an
 * interstitial, which is shown as soon as it loads. Each frame, every touch is checked against a
 * fixed set of named icons by casting from the touch's world position. A press shrinks the icon
 * and plays the attached audio source, a move restores its size, and a release over a same-named
 * icon hides the banner and loads that icon's scene or quits. The pressed icon is kept in Hitted
 * between frames so the move and release steps can restore its scale.
 */
using UnityEngine;

public class MainMenuControllerScript : MonoBehaviour {
	/// <summary>
	/// Holds the world point of the latest checked touch and is overwritten on every press and
	/// release check.
	/// </summary>
	Vector3 TouchedSpotInWorld;
	public AudioClip Click;
	/// <summary>
	/// Last icon pressed: set on a Began hit and read on Moved and Ended to put its scale back to
	/// 0.15. It is never set back to null, so a later move restores the last pressed icon even if
	/// the current touch started elsewhere.
	/// </summary>
	GameObject Hitted;
	bool Paused;

	private const string AD_UNIT_ID = "YOUR_AD_UNIT_ID";
	private const string INTERSTITIAL_ID = "YOUR_INTERSTITIAL_ID";

	/// <summary>
	/// Fetched from this same GameObject in Start, so every ad call here expects an AdMobPlugin
	/// component beside this script.
	/// </summary>
	private AdMobPlugin admob;

	public bool hidden = true;

	// Use this for initialization
	void Start () {
		admob = GetComponent<AdMobPlugin>();
		// The order is create, request and show the banner, then request the interstitial, whose
		// arrival raises the InterstitialLoaded event handled below.
		admob.CreateBanner(AD_UNIT_ID, AdMobPlugin.AdSize.SmartBanner, true, INTERSTITIAL_ID, false);
		admob.RequestAd();
		admob.ShowBanner();
		admob.RequestInterstitial();

		Paused = false;
	}

	/// <summary>
	/// The event is static, so the handler has to be removed again in OnDisable; otherwise it would
	/// keep calling into this component after it is disabled or destroyed by a scene load.
	/// </summary>
	void OnEnable() 
	{
		AdMobPlugin.InterstitialLoaded += HandleInterstitialLoaded;
	}
	 
	void OnDisable() 
	{
		AdMobPlugin.InterstitialLoaded -= HandleInterstitialLoaded;
	}

	/// <summary>
	/// Shows the interstitial the moment it finishes loading, without waiting for any user action.
	/// </summary>
	void HandleInterstitialLoaded() 
	{
		admob.ShowInterstitial();
	}

	/// <summary>
	/// The same press, move and release block is repeated once per menu icon. A new button needs a
	/// Began check that scales the icon to 0.13, stores Hitted and plays the sound, plus an Ended
	/// check that loads its scene.
	/// </summary>
	void	Update (){
		if (Input.touchCount > 0) {
			foreach (Touch touch in Input.touches) {
				if (touch.phase == TouchPhase.Began) {
					// The position is read from the first touch in the list, not from the loop
					// variable, so with several fingers down every check uses the first finger's
					// position.
					Vector3 resume = Input.touches [0].position;
					// With z at 0, ScreenToWorldPoint maps the pixel position to a world point;
					// this needs a Camera component on this same object.
					TouchedSpotInWorld = GetComponent<Camera> ().ScreenToWorldPoint (new Vector3 (resume.x, resume.y));
					RaycastHit2D Exp = Physics2D.Raycast(GetComponent<Camera>().ScreenToWorldPoint(
						new Vector3 (resume.x, resume.y)), transform.forward);
					// Only a collider whose GameObject is named exactly FishIcon reacts, so
					// renaming the object in the scene stops this button from working.
					if (Exp.collider != null && Exp.transform.name == "FishIcon") {
						// Pressed look: the icon shrinks from its normal 0.15 to 0.13.
						Exp.transform.localScale = new Vector2 (0.13f, 0.13f);
						Hitted = Exp.transform.gameObject;
						GetComponent<AudioSource> ().Play ();
					}
				}
				// Any finger movement restores the stored icon to 0.15. This removes the pressed
				// look but not the pending action.
				if (touch.phase == TouchPhase.Moved && Hitted != null) {
					Hitted.transform.localScale = new Vector2 (0.15f,0.15f);
				}
				// The release is tested at the lift-off point, so lifting over a different icon
				// triggers that icon. No matching press is needed for the load, because Hitted is
				// only used here to reset the scale.
				if (touch.phase == TouchPhase.Ended) {
					Vector3 resume = Input.touches [0].position;
					TouchedSpotInWorld = GetComponent<Camera> ().ScreenToWorldPoint (new Vector3 (resume.x, resume.y));
					RaycastHit2D Exp = Physics2D.Raycast(GetComponent<Camera>().ScreenToWorldPoint(
						new Vector3 (resume.x, resume.y)), transform.forward);
					if (Exp.collider != null && Exp.transform.name == "FishIcon") {
						// Every scene-loading branch hides the banner before it changes scene; the
						// Exit branch skips this because the application quits.
						admob.HideBanner();
						if (Hitted != null) Hitted.transform.localScale = new Vector2 (0.15f,0.15f);
						// Application.LoadLevel finds the scene by its name, so this string has to
						// match the scene's name in the build settings exactly.
						Application.LoadLevel("MouseLevel");
					}
				}
				if (touch.phase == TouchPhase.Began) {
					Vector3 resume = Input.touches [0].position;
					TouchedSpotInWorld = GetComponent<Camera> ().ScreenToWorldPoint (new Vector3 (resume.x, resume.y));
					RaycastHit2D Exp = Physics2D.Raycast(GetComponent<Camera>().ScreenToWorldPoint(
						new Vector3 (resume.x, resume.y)), transform.forward);
					if (Exp.collider != null && Exp.transform.name == "Exit") {
						Exp.transform.localScale = new Vector2 (0.13f, 0.13f);
						Hitted = Exp.transform.gameObject;
						GetComponent<AudioSource> ().Play ();
					}
				}
				if (touch.phase == TouchPhase.Moved && Hitted != null) {
					Hitted.transform.localScale = new Vector2 (0.15f,0.15f);
				}
				if (touch.phase == TouchPhase.Ended) {
					Vector3 resume = Input.touches [0].position;
					TouchedSpotInWorld = GetComponent<Camera> ().ScreenToWorldPoint (new Vector3 (resume.x, resume.y));
					RaycastHit2D Exp = Physics2D.Raycast(GetComponent<Camera>().ScreenToWorldPoint(
						new Vector3 (resume.x, resume.y)), transform.forward);
					if (Exp.collider != null && Exp.transform.name == "Exit") {
						if (Hitted != null) Hitted.transform.localScale = new Vector2 (0.15f,0.15f);
						// Application.Quit does nothing in the editor; it only closes a built
						// player.
						Application.Quit();
					}
				}
				if (touch.phase == TouchPhase.Began) {
					Vector3 resume = Input.touches [0].position;
					TouchedSpotInWorld = GetComponent<Camera> ().ScreenToWorldPoint (new Vector3 (resume.x, resume.y));
					RaycastHit2D Exp = Physics2D.Raycast(GetComponent<Camera>().ScreenToWorldPoint(
						new Vector3 (resume.x, resume.y)), transform.forward);
					if (Exp.collider != null && Exp.transform.name == "MouseIcon") {
						Exp.transform.localScale = new Vector2 (0.13f, 0.13f);
						Hitted = Exp.transform.gameObject;
						GetComponent<AudioSource> ().Play ();
					}
				}
				if (touch.phase == TouchPhase.Moved && Hitted != null) {
					Hitted.transform.localScale = new Vector2 (0.15f,0.15f);
				}
				if (touch.phase == TouchPhase.Ended) {
					Vector3 resume = Input.touches [0].position;
					TouchedSpotInWorld = GetComponent<Camera> ().ScreenToWorldPoint (new Vector3 (resume.x, resume.y));
					RaycastHit2D Exp = Physics2D.Raycast(GetComponent<Camera>().ScreenToWorldPoint(
						new Vector3 (resume.x, resume.y)), transform.forward);
					if (Exp.collider != null && Exp.transform.name == "MouseIcon") {
						admob.HideBanner();
						if (Hitted != null) Hitted.transform.localScale = new Vector2 (0.15f,0.15f);
						// This scene name contains spaces and is a different scene from the
						// MouseLevel loaded by FishIcon.
						Application.LoadLevel("Real Mouse Level");
					}
				}
				if (touch.phase == TouchPhase.Began) {
					Vector3 resume = Input.touches [0].position;
					TouchedSpotInWorld = GetComponent<Camera> ().ScreenToWorldPoint (new Vector3 (resume.x, resume.y));
					RaycastHit2D Exp = Physics2D.Raycast(GetComponent<Camera>().ScreenToWorldPoint(
						new Vector3 (resume.x, resume.y)), transform.forward);
					if (Exp.collider != null && Exp.transform.name == "JumboMouseIcon") {
						Exp.transform.localScale = new Vector2 (0.13f, 0.13f);
						Hitted = Exp.transform.gameObject;
						GetComponent<AudioSource> ().Play ();
					}
				}
				if (touch.phase == TouchPhase.Moved && Hitted != null) {
					Hitted.transform.localScale = new Vector2 (0.15f,0.15f);
				}
				if (touch.phase == TouchPhase.Ended) {
					Vector3 resume = Input.touches [0].position;
					TouchedSpotInWorld = GetComponent<Camera> ().ScreenToWorldPoint (new Vector3 (resume.x, resume.y));
					RaycastHit2D Exp = Physics2D.Raycast(GetComponent<Camera>().ScreenToWorldPoint(
						new Vector3 (resume.x, resume.y)), transform.forward);
					if (Exp.collider != null && Exp.transform.name == "JumboMouseIcon") {
						admob.HideBanner();
						if (Hitted != null) Hitted.transform.localScale = new Vector2 (0.15f,0.15f);
						Application.LoadLevel("JumboMice");
					}
				}
				if (touch.phase == TouchPhase.Began) {
					Vector3 resume = Input.touches [0].position;
					TouchedSpotInWorld = GetComponent<Camera> ().ScreenToWorldPoint (new Vector3 (resume.x, resume.y));
					RaycastHit2D Exp = Physics2D.Raycast(GetComponent<Camera>().ScreenToWorldPoint(
						new Vector3 (resume.x, resume.y)), transform.forward);
					if (Exp.collider != null && Exp.transform.name == "JumboFishIcon") {
						Exp.transform.localScale = new Vector2 (0.13f, 0.13f);
						Hitted = Exp.transform.gameObject;
						GetComponent<AudioSource> ().Play ();
					}
				}
				if (touch.phase == TouchPhase.Moved && Hitted != null) {
					Hitted.transform.localScale = new Vector2 (0.15f,0.15f);
				}
				if (touch.phase == TouchPhase.Ended) {
					Vector3 resume = Input.touches [0].position;
					TouchedSpotInWorld = GetComponent<Camera> ().ScreenToWorldPoint (new Vector3 (resume.x, resume.y));
					RaycastHit2D Exp = Physics2D.Raycast(GetComponent<Camera>().ScreenToWorldPoint(
						new Vector3 (resume.x, resume.y)), transform.forward);
					if (Exp.collider != null && Exp.transform.name == "JumboFishIcon") {
						admob.HideBanner();
						if (Hitted != null) Hitted.transform.localScale = new Vector2 (0.15f,0.15f);
						Application.LoadLevel("JumboFish");
					}
				}
				if (touch.phase == TouchPhase.Began) {
					Vector3 resume = Input.touches [0].position;
					TouchedSpotInWorld = GetComponent<Camera> ().ScreenToWorldPoint (new Vector3 (resume.x, resume.y));
					RaycastHit2D Exp = Physics2D.Raycast(GetComponent<Camera>().ScreenToWorldPoint(
						new Vector3 (resume.x, resume.y)), transform.forward);
					if (Exp.collider != null && Exp.transform.name == "LaserIcon") {
						Exp.transform.localScale = new Vector2 (0.13f, 0.13f);
						Hitted = Exp.transform.gameObject;
						GetComponent<AudioSource> ().Play ();
					}
				}
				if (touch.phase == TouchPhase.Moved && Hitted != null) {
					Hitted.transform.localScale = new Vector2 (0.15f,0.15f);
				}
				if (touch.phase == TouchPhase.Ended) {
					Vector3 resume = Input.touches [0].position;
					TouchedSpotInWorld = GetComponent<Camera> ().ScreenToWorldPoint (new Vector3 (resume.x, resume.y));
					RaycastHit2D Exp = Physics2D.Raycast(GetComponent<Camera>().ScreenToWorldPoint(
						new Vector3 (resume.x, resume.y)), transform.forward);
					if (Exp.collider != null && Exp.transform.name == "LaserIcon") {
						admob.HideBanner();
						if (Hitted != null) Hitted.transform.localScale = new Vector2 (0.15f,0.15f);
						Application.LoadLevel("RedDot");
					}
				}
				if (touch.phase == TouchPhase.Began) {
					Vector3 resume = Input.touches [0].position;
					TouchedSpotInWorld = GetComponent<Camera> ().ScreenToWorldPoint (new Vector3 (resume.x, resume.y));
					RaycastHit2D Exp = Physics2D.Raycast(GetComponent<Camera>().ScreenToWorldPoint(
						new Vector3 (resume.x, resume.y)), transform.forward);
					if (Exp.collider != null && Exp.transform.name == "KeyIcon") {
						Exp.transform.localScale = new Vector2 (0.13f, 0.13f);
						Hitted = Exp.transform.gameObject;
						GetComponent<AudioSource> ().Play ();
					}
				}
				if (touch.phase == TouchPhase.Moved && Hitted != null) {
					Hitted.transform.localScale = new Vector2 (0.15f,0.15f);
				}
				if (touch.phase == TouchPhase.Ended) {
					Vector3 resume = Input.touches [0].position;
					TouchedSpotInWorld = GetComponent<Camera> ().ScreenToWorldPoint (new Vector3 (resume.x, resume.y));
					RaycastHit2D Exp = Physics2D.Raycast(GetComponent<Camera>().ScreenToWorldPoint(
						new Vector3 (resume.x, resume.y)), transform.forward);
					if (Exp.collider != null && Exp.transform.name == "KeyIcon") {
						admob.HideBanner();
						if (Hitted != null) Hitted.transform.localScale = new Vector2 (0.15f,0.15f);
						Application.LoadLevel("KittyFoodPiano");
					}
				}
				if (touch.phase == TouchPhase.Began) {
					Vector3 resume = Input.touches [0].position;
					TouchedSpotInWorld = GetComponent<Camera> ().ScreenToWorldPoint (new Vector3 (resume.x, resume.y));
					RaycastHit2D Exp = Physics2D.Raycast(GetComponent<Camera>().ScreenToWorldPoint(
						new Vector3 (resume.x, resume.y)), transform.forward);
					if (Exp.collider != null && Exp.transform.name == "Credits") {
						Exp.transform.localScale = new Vector2 (0.13f, 0.13f);
						Hitted = Exp.transform.gameObject;
						GetComponent<AudioSource> ().Play ();
					}
				}
				if (touch.phase == TouchPhase.Moved && Hitted != null) {
					Hitted.transform.localScale = new Vector2 (0.15f,0.15f);
				}
				if (touch.phase == TouchPhase.Ended) {
					Vector3 resume = Input.touches [0].position;
					TouchedSpotInWorld = GetComponent<Camera> ().ScreenToWorldPoint (new Vector3 (resume.x, resume.y));
					RaycastHit2D Exp = Physics2D.Raycast(GetComponent<Camera>().ScreenToWorldPoint(
						new Vector3 (resume.x, resume.y)), transform.forward);
					if (Exp.collider != null && Exp.transform.name == "Credits") {
						admob.HideBanner();
						if (Hitted != null) Hitted.transform.localScale = new Vector2 (0.15f,0.15f);
						// The Credits icon loads a scene with the same name as the icon.
						Application.LoadLevel("Credits");
					}
				}
			}
		}
	}
}
