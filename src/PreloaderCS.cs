/*
 * Animates a loading bar by sliding a GUITexture's pixel inset from its starting x toward endX,
 * adding 0.01 progress each frame. Early on it instantiates the FlashManager prefab, keeps it
 * inactive across the scene change, and activates it after level 2 is requested.
 */
using UnityEngine;

public class PreloaderCS : MonoBehaviour
{
	public GUITexture slider;
	public int endX;
	private float _startX;
	private float _prct;
	private Rect _sliderPosition;
	private bool _gameLoaded;
	private GameObject _gameGo;

	void Start() {
		_startX = slider.pixelInset.x;
		_sliderPosition = slider.pixelInset;
	}

	void Update() {
		_prct += 0.01f;
		_sliderPosition.x = GetX();
		slider.pixelInset = _sliderPosition;

		// The _gameLoaded flag makes the prefab load only once.
		if(_prct > 0.1f && !_gameLoaded) {
			GameObject fmPrefab = (GameObject)Resources.Load("FlashManager");
			_gameGo = (GameObject)Instantiate(fmPrefab);
			DontDestroyOnLoad(_gameGo);
			_gameGo.SetActive(false);
			_gameLoaded = true;
		}

		if(_prct >= 1) {
			Finish();
		}
	}

	private void Finish(){
		Application.LoadLevel(2);
		_gameGo.SetActive(true);
	}

	private float GetX() {
		// Linear interpolation, for example startX 10, endX 210 and _prct 0.5 give 110.
		return _startX + (_prct * (endX - _startX));
	}

}
