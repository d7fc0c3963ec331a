/*
 * Singleton MonoBehaviour that advances start-up one step per PreloadFrame call, loads fla assets
 * on demand and recycles display objects. PreloadFrame first sizes the per-entry arrays; a later
 * call runs Init to build the Stage and register the instance, then creates the main game through
 * CreateMain, adds it to the stage and calls its init. CreateNewSymbol and CacheDisplayObject
 * share four per-type pools, so released objects are reused.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;


[Serializable]
public class SymbolManager : MonoBehaviour
{
	[NonSerialized]
	private static SymbolManager _instance ;

	// a array of meta fla
	public MetaFla[] metaFlas ;
	// a array of the path of the different fla to load
	public String[] metaFlasToLoad ;
	/// <summary>
	/// Parallel to metaFlasToLoad and metaFlas: each entry is true once the matching asset has been
	/// loaded into metaFlas.
	/// </summary>
	public bool[] metaFlasToLoaded ;

	/// <summary>
	/// Preload progress. PreloadFrame moves it from 0 straight to metaFlasToLoad.Length in one
	/// call, without loading any assets.
	/// </summary>
	private int metaFlasLoadedIndex = 0 ;

	private Stage _stage ;
	public bool mainCreated = false ;

    public bool isInit = false ;

    //cache
	private int _cpt = 0 ;
	/// <summary>
	/// Pools of reusable objects: CacheDisplayObject pushes into them, and CreateNewSymbol pops the
	/// most recently cached one.
	/// </summary>
	private MovieClipArray _cachedMovieClip = new MovieClipArray();
	private ButtonSelectArray _cachedButtonSelect = new ButtonSelectArray();
	private ShapeObjectArray _cachedShapeObject = new ShapeObjectArray();
	private TextFieldArray _cachedTextField = new TextFieldArray();

	private EmptyMainGame _main ;

    protected virtual void UpdateFrame()
    {
        _main.update() ;
    }

    public virtual void StartGame() {}

	/// <summary>
	/// Reports progress up to 0.5: 0.4 once every entry is counted, 0.45 after Init, and 0.5 once
	/// main exists. With four entries and none counted, it returns 0.
	/// </summary>
	public virtual float GetPrctPreloadComplete()
	{
		if( metaFlasToLoad == null || metaFlasLoadedIndex >= metaFlasToLoad.Length )
		    return isInit ? ( mainCreated ? 0.5f : 0.45f ) : 0.4f ;
		else
		    return metaFlasToLoad.Length > 0 ? (float)metaFlasLoadedIndex / metaFlasToLoad.Length * 0.4f : 0.4f ;
	}

	public virtual void PreloadFrame()
	{
		if( metaFlasLoadedIndex < metaFlasToLoad.Length )
		{
			// Runs on the first call only, allocating the per-entry arrays with every flag false.
			// Actual loading waits for GetMetaDisplayObject or PreloadMetaFla.
			if( metaFlasLoadedIndex == 0 )
			{
				metaFlas = new MetaFla[metaFlasToLoad.Length ] ;
				metaFlasToLoaded = new bool[metaFlasToLoad.Length ] ;
				for( int i = 0 ; i < metaFlasToLoad.Length ; i++ )
					metaFlasToLoaded[i] = false ;
			}

			metaFlasLoadedIndex = metaFlasToLoad.Length ;
		}
		else
		{
		    if( !isInit ) Init() ;
			if( !mainCreated )
			{
				// Set before CreateMain runs, so later frames never create a second main.
				mainCreated = true ;
				_main = CreateMain();
				if( _main == null )
					new Error("Must override SymbolManager.CreateMain") ;
				_stage.addChild(_main) ;
				_main.init() ;


			}

		}
	}


	protected virtual void Init()
	{
		// Repeat calls return here, so the Stage and singleton are set up once per instance.
		if( isInit ) return ;

		Math.Init() ;
		_instance = this ;
		_stage = new Stage();
		isInit = true ;
	}


	/* FONCTIONNALITES : GENERALES */

	// retrieve a meta display object
	public virtual MetaDisplayObject GetMetaDisplayObject( int idFla, int classId )
	{
		// Out-of-range ids are logged and return null instead of throwing.
		if( idFla >= metaFlas.Length || idFla <= -1) {
			Debug.Log ("GetMetaDisplayObject : " + idFla + "/" + classId );
			return null ;
		}
		// The first request loads the asset by its path in metaFlasToLoad; later requests reuse
		// the entry in metaFlas.
		if( !metaFlasToLoaded[ idFla ] )
		{
			metaFlas[ idFla ] = (MetaFla)Resources.Load( metaFlasToLoad[ idFla ], typeof( MetaFla ) ) ;
			metaFlasToLoaded[ idFla ] = true ;
		}

		return metaFlas[idFla].GetMetaDisplayObject( classId ) ;
	}

	// Preload completely fla. Useful if all libray asset related to the fla must be loaded just before the end of the preloader (assmblySpritesheets)
	public virtual void PreloadMetaFla( int idFla )
	{
		if( !metaFlasToLoaded[ idFla ] )
		{
			metaFlas[ idFla ] = (MetaFla)Resources.Load( metaFlasToLoad[ idFla ], typeof( MetaFla ) ) ;
			metaFlasToLoaded[ idFla ] = true ;
		}
	}


	// Here the ressources are released from memory. Can causedelays in the game flow
	public virtual void UnloadMetaFla(int i){
        // Dropping the reference and clearing the flag makes the next GetMetaDisplayObject call
        // load the asset again.
        if( metaFlasToLoaded[ i ] )
        {
            metaFlas[ i ] = null ;
            metaFlasToLoaded[ i ] = false ;
        }
    }

	// create a new symbol
	public virtual DisplayObject CreateNewSymbol( MetaDisplayObject m )
	{
		// Text fields and shapes are configured directly from m. Any other kind is first looked up
		// by fla and class id, and the result decides between a button and a movie clip.
		if( m.isTextField() ) {
			TextField tf = null;
			if (_cachedTextField.length > 0) tf = _cachedTextField.pop();
			else tf = new TextField() ;
			tf.LoadFromMeta(m) ;
			return tf ;
		}
		else if( m.isShape() ) {
			ShapeObject shape = null;
			if (_cachedShapeObject.length > 0) shape = _cachedShapeObject.pop();
			else shape = new ShapeObject() ;
			shape.LoadFromMeta(m) ;
			return shape ;
		}

		MetaDisplayObject theMeta = GetMetaDisplayObject( m.metaFlaId, m.theClassId ) ;

		if( theMeta.isButton ) {
			ButtonSelect bt = null;
			if (_cachedButtonSelect.length > 0) bt = _cachedButtonSelect.pop();
			else bt = new ButtonSelect();
			bt.LoadFromMeta(theMeta) ;
			return bt ;
		}
		else {
			MovieClip mc = null;
			if (_cachedMovieClip.length > 0) mc = _cachedMovieClip.pop();
			else mc = new MovieClip();
			mc.LoadFromMeta(theMeta) ;
			return mc ;
		}
	}

	public virtual void CacheDisplayObject(DisplayObject d) {
		// The first matching test wins, so an object enters at most one pool; a MovieClip that is
		// also a FlashAnimation goes into none.
		if(d is TextField) _cachedTextField.push(d as TextField); 
		else if(d is ShapeObject) _cachedShapeObject.push(d as ShapeObject); 
		else if(d is ButtonSelect) _cachedButtonSelect.push(d as ButtonSelect); 
		else if(d is MovieClip && !(d is FlashAnimation)) _cachedMovieClip.push(d as MovieClip);

		DisplayObjectContainer doc = d as DisplayObjectContainer;
		DisplayObject child = null ;
		// Children are detached and cached depth first, even when the parent itself matched no
		// pool. The loop ends only once removeChild has emptied the container.
		if(doc != null) {
			while(doc.numChildren>0) {
				child = doc.firstChild;
				doc.removeChild(child);
				CacheDisplayObject(child);
			}
		}
	}


	/* OVERRIDEn */
	protected virtual EmptyMainGame CreateMain() { return null ; }

	/// <summary>
	/// From here on, the Unity message handlers and hooks are virtual defaults that do nothing or
	/// return null, -1 or 0.
	/// </summary>
	public virtual void Update() {}
	public virtual void OnApplicationQuit() {}
	public virtual void OnApplicationPause(bool pause) {}

	public virtual void playIntro() {}
	public virtual MetaFla GetMetaFlaByName(String name) { return null ; }
	public virtual int GetMetaFlaIdByName(String name) { return -1 ; }

	public virtual TextAsset GetFontTextAsset(String str) { return null ; }
	public virtual TextAsset GetFontAsset(String str) { return null ; }

	public virtual Object GetManualPrefab() { return null ; }
	public virtual void ClearCache() {}
	public virtual void UnloadAll() {}
	public virtual void UnloadAllNow() {}

	public virtual MetaCachedGO GetPrefabById(int prefabId, String loadName, DisplayObject s, int packedSpriteFrame, bool isLite, bool isShape) { return null ; }
	public virtual MetaCachedGO GetPrefabByTextField(TextField s) { return null ; }
	public virtual MetaCachedGO GetPrefabByShapeObject(ShapeObject s) { return null ; }
	public virtual int GetPrefabIdFromFontName(String fontName) { return 0 ; }
	public virtual String GetFontPrefabFromFontName(String fontName) { return null ; }

	public virtual void Preload(UnityScript.Lang.Array flaToPreload) {}
	public virtual void PreloadSingle(String metaFlaName) {}
	public virtual void Unload(UnityScript.Lang.Array flaToUnload) {}

	public virtual int numPrefabs { get { return 0 ; } }
	public virtual DisplayObjectRenderer GetDisplayRenderer() { return null ; }


	/* GETTERS/SETTERS */
	public virtual Stage stage { get { return _stage ; } }
	/// <summary>
	/// Null until PreloadFrame has created the main game.
	/// </summary>
	public virtual EmptyMainGame main { get { return _main ; } }

	/* STATIQUES */
	public static SymbolManager getInstance() { return _instance ; }

}
