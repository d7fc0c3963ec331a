/*
 * Shows a loading bar while it creates the game manager from Resources and drives its preloading,
 * then fades out and hands over the cameras. Start scales and centres the GUI pieces. Each Update
 * advances the percentage: it first climbs by 0.01 until it passes PRCT_MIN, then creates the
 * manager inactive and maps the manager's progress into the rest of the bar. At 1, Finish fades to
 * white, and onEndFade removes the preloader, activates the game and cameras, starts the game and
 * fades back in.
 */
using System;
using UnityEngine;

using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class Preloader : MonoBehaviour
{
	public GUITexture slider;
	public GUITexture sliderBack;
	public GUITexture front;
	public SpriteText prctTxt;
	public Camera[] camToDestroy;
	public Camera[] camToActivate;
	private float _widthSlider;

	public GameObject go960x640;

	private float PRCT_MIN = 0.1f;

	private float _prct;
	private int _prctInt;
	private Rect _sliderPosition;

	private bool _gameLoaded;
	private PrefabManager _game;
	private GameObject _gameGo;

	private class EndFadeCallable : Boo.Lang.ICallable
	{
		private Preloader _owner;

		public EndFadeCallable(Preloader owner) { _owner = owner; }

		public object Call(object[] args)
		{
			_owner.onEndFade();
			return null;
		}
	}

	public virtual void Start()
	{
		float frameRateCap = 60;

		camToActivate[0].orthographicSize = 239;

		Vector3 camPosition = camToActivate[0].transform.localPosition;
		camPosition.x = 360;
		camToActivate[0].transform.localPosition = camPosition;
		camPosition = camToActivate[0].transform.localPosition;
		camPosition.y = -240;
		camToActivate[0].transform.localPosition = camPosition;

		Application.targetFrameRate = (int)frameRateCap;

		if(Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor) QualitySettings.vSyncCount = 0;
		
		FadeGUI.getInstance().FadeFromTo(32, Color.white, new Color(1, 1, 1, 0), null);


		prctTxt.Text = "0%";

		Rect frontPosition = front.pixelInset;
		_sliderPosition = slider.pixelInset;
		Rect sliderBackPosition = sliderBack.pixelInset;

		float scaleAdapt = 1;

		// Screens wider than 1400 double the bar pieces and screens narrower than 500 halve them.
		// The same factor scales the 35-pixel slider offset.
		if(Screen.width > 1400)
		{
			scaleAdapt = 2;

			frontPosition.height *= scaleAdapt;
			_sliderPosition.height *= scaleAdapt;
			sliderBackPosition.height *= scaleAdapt;
			
			frontPosition.width *= scaleAdapt;
			_sliderPosition.width *= scaleAdapt;
			sliderBackPosition.width *= scaleAdapt;
		}
		else if(Screen.width < 500)
		{
			scaleAdapt = 0.5f;
			
			frontPosition.height *= scaleAdapt;
			_sliderPosition.height *= scaleAdapt;
			sliderBackPosition.height *= scaleAdapt;
			
			frontPosition.width *= scaleAdapt;
			_sliderPosition.width *= scaleAdapt;
			sliderBackPosition.width *= scaleAdapt;
		}

		// The full width is kept before being zeroed, because the fill is redrawn each frame as
		// _prct times this width.
		_widthSlider = _sliderPosition.width;

		frontPosition.x = (Screen.width - frontPosition.width) * 0.5f;
		frontPosition.y = (Screen.height - frontPosition.height) * 0.5f;
		front.pixelInset = frontPosition;
		
		_sliderPosition.x = (Screen.width - _sliderPosition.width) * 0.5f;
		_sliderPosition.y = ((Screen.height - _sliderPosition.height) * 0.5f) + 35 * scaleAdapt;
		_sliderPosition.width = 0;
		slider.pixelInset = _sliderPosition;
		
		sliderBackPosition.x = (Screen.width - sliderBackPosition.width) * 0.5f;
		sliderBackPosition.y = ((Screen.height - sliderBackPosition.height) * 0.5f) + 35 * scaleAdapt;
		sliderBack.pixelInset = sliderBackPosition;
		
		if(ResolutionManager.isIPad()) camToActivate[0].orthographicSize = 270;
	}

	public virtual void Update()
	{
		this.PreloadAll();
	}

	private void PreloadAll()
	{
		// Skipping frames during fades also stops Finish from being called again once its fade has
		// begun.
		if(FadeGUI.getInstance().getIsFading()) return;

		if(_gameLoaded) {
			// The manager's progress fills the rest of the bar: 0.5 gives 0.1 + 0.5 × 0.9 = 0.55,
			// shown as 55%.
			_prct = PRCT_MIN + _game.GetPrctPreloadComplete()*(1 - PRCT_MIN);
			if(_prct < 1) _game.PreloadFrame();
		}
		else
		{
			_prct += 0.01f;
		}

		_prctInt = (int)(_prct*100);
		prctTxt.Text = _prctInt + "%";
		_sliderPosition.width = _prct * _widthSlider;
		slider.pixelInset = _sliderPosition;

		// The manager is kept inactive, so its own Update doesn't run and the PreloadFrame call
		// above drives its loading.
		if(_prct > PRCT_MIN && !_gameLoaded) {
			GameObject templ = Resources.Load("FlashManager") as GameObject;
			_gameGo = Instantiate(templ) as GameObject;
			_gameGo.SetActive(false);
			_game = _gameGo.GetComponent(typeof(SymbolManager)) as PrefabManager;
			
			// HD textures are off in the editor; elsewhere they are used only when the screen is
			// at least 1900 wide.
			if(Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor) _game.isHD = false;
			else _game.isHD = Screen.width >= 1900;

			_gameLoaded = true;
		}
		
		if(_prct >= 1) 
		{
			Finish();
		}
	}

	public virtual void Finish()
	{
		prctTxt.Text = "100%";

		FadeGUI.getInstance().FadeTo(32, Color.white, new Callback(new EndFadeCallable(this), this, null));
	}

	/// <summary>
	/// Runs when the fade to white ends. It activates the game object before calling StartGame on
	/// it.
	/// </summary>
	private void onEndFade()
	{
		for(int i = 0; i < camToDestroy.Length; i++)
		{
			Camera cam = camToDestroy[i];
			Destroy(cam.gameObject);
		}

		Destroy(this.gameObject);
		Destroy(prctTxt.gameObject);
		
		_gameGo.SetActive(true);

		for(int i = 0; i < camToActivate.Length; i++) camToActivate[i].gameObject.SetActive(true);
		Camera.SetupCurrent(camToActivate[0]);

		_game.StartGame();
		
		FadeGUI.getInstance().FadeToNothing(32, null);
	}
}
