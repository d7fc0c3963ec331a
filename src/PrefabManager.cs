/*
 * Pools the Unity GameObjects that render the display-object stage, loading prefabs and textures
 * from Resources on demand. GetPrefabById and its text and shape wrappers hand back the object
 * already bound to a display object, pop one from a per-id cache list, or instantiate a new one,
 * then push it onto an active linked list. Each UpdateFrame first sweeps that list: auto-cache
 * objects not requested since the previous sweep go back to their cache list, and the rest are
 * hidden until requested again. The stage renderer then draws, and any deferred cache clear or
 * unload runs last. Lite objects share one cache list and borrow sprite data from a hidden master
 * instance kept per prefab id. Preloading fills that cache early and reports progress.
 */
using System;
using UnityEngine;

using UnityScript.Lang;

[Serializable]
public class PrefabManager : SymbolManager
{
	[NonSerialized]
	private static PrefabManager _instance;

	public bool loadOnInit = false;
	public GameObject litePackedSprite;
	public bool isHD = true;

	private GameObject[] _prefabById;
	private GameObject[] _masterPackedSprite;
	private PackedSprite[] _packedSprite;
	private Texture2D[] _texture2d;

	private bool[] _loadedSprite;

	/// <summary>
	/// Heads of singly linked cache lists chained through nextCachedGO. Lite objects always use
	/// bucket 0 and the others use their prefab id.
	/// </summary>
	private MetaCachedGO[] _cachedPrefabsById;

	/// <summary>
	/// Head of the active list chained through nextActiveGO. GetPrefabById pushes objects onto the
	/// front and CacheAll unlinks them.
	/// </summary>
	private MetaCachedGO _firstActive;
	private int _numActive;

	[NonSerialized]
	private static int NUM_CACHED_MIN = 20;

	private DisplayObjectRenderer _stageRenderer;
	
	private bool _clearCache;
	private bool _unloadAll;

	private bool _allPrerendered;
	private int _preloadSoundsIndex = -1;

	private int _textprefab_annie;
	
	private int _numPreloads;
	private int _totalToPreload = 1;
	private int _numLite;
	private int _numLiteToPreload = 3;

	private bool _gameStarted;
	private float _prctPreloaded;

	private String[] _prefabsToPreload = new String[] {"MS_Interfaces_Title"};

	protected override void Init()
	{
		base.Init();
		this.stage.stageWidth = UnityEngine.Screen.width;
		this.stage.stageHeight = UnityEngine.Screen.height;

		_instance = this;
		
		// The nine slots past numPrefabs hold ids outside the meta fla range. _textprefab_annie is
		// set to numPrefabs below, so the text prefab takes the first of them. The per-sprite
		// arrays stay at numPrefabs, so those ids never get a master sprite or a texture.
		_prefabById = new GameObject[numPrefabs + 9];
		
		_cachedPrefabsById = new MetaCachedGO[numPrefabs + 9];
		
		_masterPackedSprite = new GameObject[numPrefabs];
		_loadedSprite = new bool[numPrefabs];
		_packedSprite = new PackedSprite[numPrefabs];
		_texture2d = new Texture2D[numPrefabs];

		for(int i = 0; i < _masterPackedSprite.Length; i++)
		{
			_masterPackedSprite[i] = null;
			_packedSprite[i] = null;
			_loadedSprite[i] = false;
		}

		_textprefab_annie = numPrefabs;

		this._stageRenderer = (DisplayObjectRenderer)this.gameObject.AddComponent(typeof(DisplayObjectRenderer));
		this._stageRenderer.displayObject = this.stage;

		_allPrerendered = false;
		_preloadSoundsIndex = -1;
		_numPreloads = 0;
		_totalToPreload = _prefabsToPreload.Length;
	}

	public override void OnApplicationQuit() { if(_gameStarted) {} }
	public override void OnApplicationPause(bool pause) { if(_gameStarted) {} }
	
	public override UnityEngine.Object GetManualPrefab() { return Instantiate(Resources.Load("Manual_sprite")); }
	
	public override void Update() 
	{
		// While loadOnInit is set, the manager drives its own preloading and starts the game as
		// soon as isInit and mainCreated hold, even if preloading is below 1. Clearing the flag
		// then sends later frames to UpdateFrame.
		if(loadOnInit)
		{
			if(this.GetPrctPreloadComplete() < 1) this.PreloadFrame();
			if(isInit && mainCreated) { this.StartGame(); loadOnInit = false; }
		}
		else
			this.UpdateFrame();
	}
	
	public override void StartGame()
	{
		base.StartGame();
		_gameStarted = true;
	}

	public override void playIntro()
	{
		this.gameObject.AddComponent(typeof(IntroMovie));
	}

	public override MetaFla GetMetaFlaByName(String name) 
	{
		for(int i = 0; i < metaFlas.Length; i++)
		{
			MetaFla metaFla = metaFlas[i];
			if(metaFla.docName == name)
			{
				return metaFla;
			}
		}
		return null;
	}
	public override int GetMetaFlaIdByName(String name) 
	{ 
		for(int i = 0; i < metaFlasToLoad.Length; i++) if(metaFlasToLoad[i] == name) return i;
		return -1;
	}

	public override TextAsset GetFontTextAsset(String str)
	{ 
		return null; 
	}
	
	public override TextAsset GetFontAsset(String str)
	{ 
		return null; 
	}
	
	protected override void UpdateFrame() 
	{
		base.UpdateFrame();

		// Sweep before drawing, so anything not requested through GetPrefabById since the previous
		// sweep is hidden or returned to its cache list.
		this.CacheAll();
		this._stageRenderer.Draw();

		// ClearCache and UnloadAll only set flags, so the work waits until after the draw. An
		// unload also clears the cache, and the unload runs first.
		if(_clearCache || _unloadAll)
		{
			if(_unloadAll) { _unloadAll = false; this.UnloadAllNow(); }
			_clearCache = false;
			this.ClearCacheNow();
		}
	}

	public override void PreloadFrame()
	{
		base.PreloadFrame();
		if(mainCreated && isInit && !_allPrerendered) this.CheckPreRender();
	}

	public override float GetPrctPreloadComplete() 
	{ 
		float prct = base.GetPrctPreloadComplete();
		if(mainCreated && isInit) 
		{
			// The prerender list counts for half. With 1 of 1 entries done, it adds 0.5 to the
			// base value. An empty list forces the result to 1.
			if(_totalToPreload > 0) prct += _numPreloads / (float)_totalToPreload * 0.5f;
			else prct = 1;
		}
		return prct;
	}

	private void CheckPreRender()
	{
		// Handles one list entry per call, so prerendering spreads over frames. Once the list is
		// exhausted, _allPrerendered stops PreloadFrame from calling this.
		if(_numPreloads < _prefabsToPreload.Length)
		{
			String prefabToCreate = _prefabsToPreload[_numPreloads];

			this.PreloadSingle(prefabToCreate);

			// The first entry also parks 50 lite instances in cache bucket 0, so early lite
			// requests reuse them instead of instantiating.
			if(_numPreloads == 0) 
			{
				int id = this.GetMetaFlaIdByName(prefabToCreate);
				for(int i = 0; i < 50; i++)
				{
					MetaCachedGO meta = this.InstantiatePrefab(id, prefabToCreate, true);
					this.CacheGO(meta);
				}
			}
			
			_numPreloads++;
		}
		else
			_allPrerendered = true;
	}

	private void CacheAll()
	{
		ColliderListener.CacheAll();

		MetaCachedGO curr = _firstActive;
		MetaCachedGO prevNotUsed = null;
		MetaCachedGO nextActiveGO = null;
		
		// prevNotUsed trails the last kept node so that a removed node can be unlinked. A kept
		// node is flagged notUsed and hidden, and GetPrefabById clears the flag and shows it
		// again.
		while(curr != null)
		{
			nextActiveGO = curr.nextActiveGO;

			if(curr.autoCache && curr.notUsed) 
			{
				this.CacheGO(curr);
				if(curr == _firstActive) _firstActive = nextActiveGO;
				if(prevNotUsed != null) prevNotUsed.nextActiveGO = nextActiveGO;
				curr.nextActiveGO = null;
				_numActive--;
			} 
			else 
			{
				curr.notUsed = true;
				curr.renderer.enabled = false;
				prevNotUsed = curr;
			}

			curr = nextActiveGO;
		}
	}

	private void CacheGO(MetaCachedGO m)
	{
		// Push onto the front of the bucket; GetPrefabById pops from the same end.
		m.nextCachedGO = _cachedPrefabsById[m.cacheId];
		_cachedPrefabsById[m.cacheId] = m;
		m.onCache();
	}

	public override void ClearCache() { _clearCache = true; }

	private void ClearCacheNow() 
	{
		// Empties every bucket and destroys each pooled object; objects on the active list are
		// left alone.
		for(int i = 0; i < _cachedPrefabsById.Length; i++)
		{
			MetaCachedGO curr = _cachedPrefabsById[i];
			MetaCachedGO next = null;

			_cachedPrefabsById[i] = null;

			while(curr != null)
			{
				next = curr.nextCachedGO;
				curr.Dispose();
				Destroy(curr.go);
				curr = next;
			}
		}
	}

	private MetaCachedGO InstantiatePrefab(int prefabId, String loadName, bool isLite)
	{
		GameObject prefab = _prefabById[prefabId];

		// The first request for an id loads the prefab. Ids below numPrefabs also load a texture
		// from PngHD/ or Png/, depending on isHD, named by element 1 of
		// FlashUtils.mySplit(loadName, "/"). That texture goes on the prefab's shared material, so
		// all its instances share it.
		if(prefab == null) 
		{
			_prefabById[prefabId] = Resources.Load(loadName) as GameObject;
			prefab = _prefabById[prefabId];

			if(prefabId < _texture2d.Length)
			{
				UnityScript.Lang.Array loadArray = FlashUtils.mySplit(loadName, "/");
				String loadTexture = (String)loadArray[1];

				if(this.isHD)
					_texture2d[prefabId] = Resources.Load("PngHD/" + loadTexture) as Texture2D;
				else
					_texture2d[prefabId] = Resources.Load("Png/" + loadTexture) as Texture2D;
				
				if(prefab == null) Debug.LogError("Prefab missing in /FlashPrefabs : " + loadName);
				
				prefab.renderer.sharedMaterial.mainTexture = _texture2d[prefabId];
			}
		}
		
		GameObject go = null;
		MetaCachedGO meta = new MetaCachedGO();

		// A non-lite object is a full clone with its own bucket. A lite object is a clone of the
		// litePackedSprite template, so it takes bucket 0 whatever its prefab id.
		if(!isLite)
		{
			go = Instantiate(prefab) as GameObject;
			
			meta.id = prefabId;
			meta.cacheId = prefabId;
			meta.packedSprite = go.GetComponent(typeof(SpriteText)) as SpriteText;
		}
		else
		{
			// Creates, once per id, a hidden master instance whose material and PackedSprite every
			// lite clone of that id borrows.
			if(!_loadedSprite[prefabId])
			{
				_masterPackedSprite[prefabId] = Instantiate(prefab) as GameObject;
				_masterPackedSprite[prefabId].SetActive(false);
				_packedSprite[prefabId] = _masterPackedSprite[prefabId].GetComponent(typeof(PackedSprite)) as PackedSprite;
				_loadedSprite[prefabId] = true;
			}

			GameObject masterPackedSprite = _masterPackedSprite[prefabId];
			PackedSprite packedSprite = _packedSprite[prefabId];
			LitePackedSprite litePacked = null;

			go = Instantiate(this.litePackedSprite) as GameObject;
			go.renderer.sharedMaterial = masterPackedSprite.renderer.sharedMaterial;
			
			litePacked = go.GetComponent(typeof(LitePackedSprite)) as LitePackedSprite;
			litePacked.packedSprite = packedSprite;
			
			meta.id = prefabId;
			meta.cacheId = 0;
			meta.packedSprite = litePacked;
			
			_numLite++;
		}

		meta.go = go;
		
		meta.meshF = go.GetComponent(typeof(MeshFilter)) as MeshFilter;
		meta.textMesh = go.GetComponent(typeof(TextMesh)) as TextMesh;
		
		meta.isLite = isLite;
		
		if(meta.meshF != null)
		{
			meta.mesh = meta.meshF.sharedMesh;
			meta.meshVertices = meta.mesh.vertices;
		}
		
		meta.transform = go.transform;
		meta.renderer = go.renderer;
		if(meta.renderer != null) meta.material = meta.renderer.sharedMaterial;
		
		meta.firstDraw = true;

		return meta;
	}

	public override MetaCachedGO GetPrefabById(int prefabId, String loadName, DisplayObject s, int packedSpriteFrame, bool isLite, bool isShape) 
	{ 
		// A display object that already owns an object is just flagged used and shown again,
		// bypassing the cache.
		if(s.hasMetaGo) 
		{
			s.metaGo.notUsed = false;
			s.metaGo.renderer.enabled = true;

			return s.metaGo;
		}
		else
		{

		MetaCachedGO cachedGO = null;

		int cacheId;
		if(isLite) cacheId = 0;
		else cacheId = prefabId;

		cachedGO = _cachedPrefabsById[cacheId];
		MetaCachedGO meta = null;

		// The _HD suffix applies only to shapes and lite objects; text prefab names are left
		// unchanged.
		if(isHD)
			if(isShape || isLite) loadName = loadName + "_HD";

		if(cachedGO == null)
		{
			meta = this.InstantiatePrefab(prefabId, loadName, isLite);
		}
		else
		{
			_cachedPrefabsById[cacheId] = cachedGO.nextCachedGO;
			
			meta = cachedGO;
			meta.nextCachedGO = null;
			meta.onUncache();
		}
		
		meta.nextActiveGO = _firstActive;
		_firstActive = meta;

		// Bucket 0 objects may come from any prefab, so a shape rebinds to this id's master sprite
		// before jumping to its frame. The master is created first if it is missing, loading the
		// prefab and texture too if needed.
		if(isShape)
		{
			LitePackedSprite litePacked = meta.packedSprite as LitePackedSprite;
			if(!_loadedSprite[prefabId])
			{
				GameObject prefab = _prefabById[prefabId];
				if(prefab == null) 
				{
					_prefabById[prefabId] = Resources.Load(loadName) as GameObject;
					prefab = _prefabById[prefabId];

					if(prefabId < _texture2d.Length) {
						UnityScript.Lang.Array loadArray = FlashUtils.mySplit(loadName, "/");
						String loadTexture = (String)loadArray[1];

						if(this.isHD)
							_texture2d[prefabId] = Resources.Load("PngHD/" + loadTexture) as Texture2D;
						else
							_texture2d[prefabId] = Resources.Load("Png/" + loadTexture) as Texture2D;

						prefab.renderer.sharedMaterial.mainTexture = _texture2d[prefabId];
					}
				}
				_masterPackedSprite[prefabId] = Instantiate(prefab) as GameObject;
				_masterPackedSprite[prefabId].SetActive(false);
				_packedSprite[prefabId] = _masterPackedSprite[prefabId].GetComponent(typeof(PackedSprite)) as PackedSprite;
				_loadedSprite[prefabId] = true;
			}
			litePacked.packedSprite = _packedSprite[prefabId];
			litePacked.packedSpriteIndex = prefabId;
			litePacked.packedSpriteFrame = packedSpriteFrame;

			litePacked.GotoFrame(packedSpriteFrame);
		}

		_numActive++;
		
		meta.notUsed = false;
		
		meta.displayObject = s;
		meta.firstDrawPerCache = true;

		// Binding the object here lets the next request for this display object take the fast path
		// above.
		s.metaGo = meta;
		s.hasMetaGo = true;

		
		return meta;

		}
	}

	public override void UnloadAll() { _unloadAll = true; }

	public override void UnloadAllNow()
	{
		// Only ids that have a master sprite are unloaded. The texture is detached from the shared
		// material before the asset is unloaded, and each slot is reset so that the next request
		// reloads from Resources.
		for(int i = 0; i < _masterPackedSprite.Length; i++)
		{
			if(_loadedSprite[i])
			{
				DestroyImmediate(_masterPackedSprite[i]);
			
				this.UnloadMetaFla(i);
				
				_prefabById[i].renderer.sharedMaterial.mainTexture = null;
				Resources.UnloadAsset(_texture2d[i]);
				_texture2d[i] = null;
				
				_masterPackedSprite[i] = null;
				_packedSprite[i] = null;
				_prefabById[i] = null;
				_loadedSprite[i] = false;
			}
		}
	}

	public override MetaCachedGO GetPrefabByTextField(TextField s) 
	{ 
		// -1 means not yet resolved. Both lookups ignore the font name, so every text field uses
		// TextPrefab_Annie with id numPrefabs in its own bucket.
		if(s.prefabId == -1)
		{
			s.prefabName = getInstance().GetFontPrefabFromFontName(s.fontNameUsed);
			s.prefabId = getInstance().GetPrefabIdFromFontName(s.fontNameUsed);
		}
		return this.GetPrefabById(s.prefabId, s.prefabName, s, -1, false, false); 
	}

	public override int GetPrefabIdFromFontName(String fontName) { return _textprefab_annie; }
	public override String GetFontPrefabFromFontName(String fontName) { return "TextPrefab_Annie"; }

	public override void Preload(UnityScript.Lang.Array flaToPreload)
	{
		String docName = null;

		_prctPreloaded = 0;

		for(int i = 0; i < flaToPreload.length; i++)
		{
			docName = (String)flaToPreload[i];
			this.PreloadSingle(docName);
			// Share of the list done so far; 1 after the last step.
			_prctPreloaded = (float)(i + 1)/flaToPreload.length;
		}
	}

	public override void PreloadSingle(String metaFlaName)
	{
		int prefabId = 0;
		MetaCachedGO meta = null;

		prefabId = this.GetMetaFlaIdByName(metaFlaName);
		// Unknown names are ignored. An id whose master sprite already exists only goes through
		// PreloadMetaFla.
		if(prefabId == -1) return;
		
		this.PreloadMetaFla(prefabId);
		if(_loadedSprite[prefabId]) return;

		if(this.isHD) metaFlaName = metaFlaName + "_HD";
		
		// One lite instance builds the master sprite and is parked in bucket 0 for reuse.
		meta = this.InstantiatePrefab(prefabId, "FlashPrefabs/" + metaFlaName, true);
		this.CacheGO(meta);
	}


	public override void Unload(UnityScript.Lang.Array flaToUnload)
	{
		String docName = null;
		int prefabId = 0;

		for(int i = 0; i < flaToUnload.length; i++)
		{
			docName = (String)flaToUnload[i];
			prefabId = this.GetMetaFlaIdByName(docName);
			// Does the same per-id teardown as UnloadAllNow, logging the names that are missing or
			// not loaded.
			if(prefabId == -1) Debug.Log(docName + "/ Not found, skip");
			else if(!_loadedSprite[prefabId]) Debug.Log(docName + "/ Not Loaded, skip");
			else
			{
				DestroyImmediate(_masterPackedSprite[prefabId]);
			
				this.UnloadMetaFla(prefabId);
				
				_prefabById[prefabId].renderer.sharedMaterial.mainTexture = null;
				Resources.UnloadAsset(_texture2d[prefabId]);
				_texture2d[prefabId] = null;
				
				_masterPackedSprite[prefabId] = null;
				_packedSprite[prefabId] = null;
				_prefabById[prefabId] = null;
				_loadedSprite[prefabId] = false;
				
				Debug.Log(docName + "/ Unloaded");
			}
		}
	}

	public override MetaCachedGO GetPrefabByShapeObject(ShapeObject s)
	{
		return this.GetPrefabById(s.prefabId, s.prefabName, s, s.packedSpriteframe, true, true);
	}

	public override int numPrefabs { get { return metaFlas.Length; } }
	public override DisplayObjectRenderer GetDisplayRenderer() { return _stageRenderer; }
	protected override EmptyMainGame CreateMain() { return new MainGame(); }
	public static new PrefabManager getInstance() { return _instance; }
}
