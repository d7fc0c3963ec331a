/// <summary>
/// Ties named sound and display classes to their assets. Each Sound subclass loads one AudioClip
/// from Resources under Sfx/ the first time GetClip is called and keeps it in a static field
/// declared by that subclass, so clips are never shared across subclasses. Each FlashAnimation or
/// ButtonSelect subclass does its work in its constructor instead: it asks the SymbolManager
/// singleton for one metadata object by a fixed pair of integers and passes the result to
/// LoadFromMeta. SymbolManager.getInstance must therefore be ready to answer GetMetaDisplayObject
/// before any display class is created. The pairs are grouped by first argument, and within a group
/// the second argument counts up in declaration order.
/// </summary>
[System.Serializable]
public class SFX_UI_BONUS_BEEP_2 : Sound {
  /// <summary>
  /// Static, so every instance of this class reads and writes the same clip. It starts null and is
  /// filled by the first GetClip call that finds an asset.
  /// </summary>
  [System.NonSerialized]
  private static UnityEngine.AudioClip _audioClip;
  /// <summary>
  /// Gives the Sound base class its clip through this override and loads the asset only when first
  /// asked.
  /// </summary>
  protected override UnityEngine.AudioClip GetClip() {
    // Resources.Load takes a path relative to a Resources folder, without the file extension. The
    // as cast yields null if the asset is missing or is not an AudioClip. In that case the field
    // stays null, so the load is tried again on every later call instead of being cached. Unity's
    // overloaded null test also treats a destroyed clip as null, which triggers a fresh load.
    if (_audioClip == null) _audioClip = UnityEngine.Resources.Load("Sfx/SFX_UI_BONUS_BEEP_2") as UnityEngine.AudioClip;
    // Can return null when the load found nothing. Resources.Load does not throw for a missing
    // path, so this method does not throw either.
    return _audioClip;
  }
}

/// <summary>
/// Declares its own static field. The clip cached by SFX_UI_BONUS_BEEP_2 above is not visible here,
/// and this class loads and holds its clip separately.
/// </summary>
[System.Serializable]
public class SFX_HIT_KRAKEN : Sound {
  [System.NonSerialized]
  private static UnityEngine.AudioClip _audioClip;
  protected override UnityEngine.AudioClip GetClip() {
    // The path is a string literal that matches the class name. Renaming the class leaves the
    // asset path unchanged, and renaming the asset means editing this string.
    if (_audioClip == null) _audioClip = UnityEngine.Resources.Load("Sfx/SFX_HIT_KRAKEN") as UnityEngine.AudioClip;
    return _audioClip;
  }
}

[System.Serializable]
public class SFX_UI_MEDAL_MINIGAME : Sound {
  [System.NonSerialized]
  private static UnityEngine.AudioClip _audioClip;
  protected override UnityEngine.AudioClip GetClip() {
    // Worked example: two instances of SFX_UI_MEDAL_MINIGAME each call GetClip. The first call
    // runs Resources.Load and stores the clip. The second finds the field already set and returns
    // the same clip without loading.
    if (_audioClip == null) _audioClip = UnityEngine.Resources.Load("Sfx/SFX_UI_MEDAL_MINIGAME") as UnityEngine.AudioClip;
    return _audioClip;
  }
}

[System.Serializable]
public class SFX_VOICE_ACTING_END_10_LOL2 : Sound {
  [System.NonSerialized]
  private static UnityEngine.AudioClip _audioClip;
  protected override UnityEngine.AudioClip GetClip() {
    // Digits and underscores in the literal are taken verbatim, so this looks for exactly
    // Sfx/SFX_VOICE_ACTING_END_10_LOL2.
    if (_audioClip == null) _audioClip = UnityEngine.Resources.Load("Sfx/SFX_VOICE_ACTING_END_10_LOL2") as UnityEngine.AudioClip;
    return _audioClip;
  }
}

[System.Serializable]
public class SFX_CANON_5_LOAD_2 : Sound {
  [System.NonSerialized]
  private static UnityEngine.AudioClip _audioClip;
  protected override UnityEngine.AudioClip GetClip() {
    if (_audioClip == null) _audioClip = UnityEngine.Resources.Load("Sfx/SFX_CANON_5_LOAD_2") as UnityEngine.AudioClip;
    return _audioClip;
  }
}

[System.Serializable]
public class SFX_DEVICE_WOOD : Sound {
  [System.NonSerialized]
  private static UnityEngine.AudioClip _audioClip;
  protected override UnityEngine.AudioClip GetClip() {
    if (_audioClip == null) _audioClip = UnityEngine.Resources.Load("Sfx/SFX_DEVICE_WOOD") as UnityEngine.AudioClip;
    return _audioClip;
  }
}

[System.Serializable]
public class SFX_CANON_2_LOAD : Sound {
  [System.NonSerialized]
  private static UnityEngine.AudioClip _audioClip;
  protected override UnityEngine.AudioClip GetClip() {
    if (_audioClip == null) _audioClip = UnityEngine.Resources.Load("Sfx/SFX_CANON_2_LOAD") as UnityEngine.AudioClip;
    return _audioClip;
  }
}

[System.Serializable]
public class SFX_TRANSITION_WOOSH_02 : Sound {
  [System.NonSerialized]
  private static UnityEngine.AudioClip _audioClip;
  protected override UnityEngine.AudioClip GetClip() {
    if (_audioClip == null) _audioClip = UnityEngine.Resources.Load("Sfx/SFX_TRANSITION_WOOSH_02") as UnityEngine.AudioClip;
    return _audioClip;
  }
}

[System.Serializable]
public class SFX_HUGE_COMBO_1 : Sound {
  [System.NonSerialized]
  private static UnityEngine.AudioClip _audioClip;
  protected override UnityEngine.AudioClip GetClip() {
    if (_audioClip == null) _audioClip = UnityEngine.Resources.Load("Sfx/SFX_HUGE_COMBO_1") as UnityEngine.AudioClip;
    return _audioClip;
  }
}

[System.Serializable]
public class SFX_CANON_5_FIRE_2 : Sound {
  [System.NonSerialized]
  private static UnityEngine.AudioClip _audioClip;
  protected override UnityEngine.AudioClip GetClip() {
    // SFX_CANON_5_FIRE_2 and SFX_CANON_5_LOAD_2 are separate classes with separate static fields,
    // so loading one never loads the other.
    if (_audioClip == null) _audioClip = UnityEngine.Resources.Load("Sfx/SFX_CANON_5_FIRE_2") as UnityEngine.AudioClip;
    return _audioClip;
  }
}

[System.Serializable]
public class MUSIC_ENDING : Sound {
  [System.NonSerialized]
  private static UnityEngine.AudioClip _audioClip;
  protected override UnityEngine.AudioClip GetClip() {
    // The music clip uses the same Sfx folder and the same lazy static caching as the short
    // effects. After its first successful load, this static field keeps a reference to it.
    if (_audioClip == null) _audioClip = UnityEngine.Resources.Load("Sfx/MUSIC_ENDING") as UnityEngine.AudioClip;
    return _audioClip;
  }
}

/// <summary>
/// First display class. Unlike the Sound classes above, it has no cache, so every new instance asks
/// the SymbolManager singleton again.
/// </summary>
[System.Serializable]
public class FX_BIG_LINE : FlashAnimation {
  /// <summary>
  /// The lookup runs during construction, so SymbolManager must already be able to answer when this
  /// object is created. Whatever GetMetaDisplayObject returns goes into LoadFromMeta without any
  /// check here.
  /// </summary>
  public FX_BIG_LINE() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 0)); }
}

[System.Serializable]
public class FX_BONUS_CHEST : FlashAnimation {
  public FX_BONUS_CHEST() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 1)); }
}

[System.Serializable]
public class FX_CASH1 : FlashAnimation {
  public FX_CASH1() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 2)); }
}

[System.Serializable]
public class FX_CASH2 : FlashAnimation {
  public FX_CASH2() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 3)); }
}

[System.Serializable]
public class FX_CASH3 : FlashAnimation {
  /// <summary>
  /// Worked example: new FX_CASH3() calls GetMetaDisplayObject(0, 4), then hands that result to
  /// LoadFromMeta. The 4 comes from its place in the 0 group, which starts at FX_BIG_LINE with 0,
  /// not from the digit in its name.
  /// </summary>
  public FX_CASH3() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 4)); }
}

[System.Serializable]
public class FX_CASH4 : FlashAnimation {
  public FX_CASH4() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 5)); }
}

[System.Serializable]
public class FX_CLOSE_CALL : FlashAnimation {
  public FX_CLOSE_CALL() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 6)); }
}

[System.Serializable]
public class FX_EXPLOSIONMINIGAME1 : FlashAnimation {
  public FX_EXPLOSIONMINIGAME1() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 7)); }
}

[System.Serializable]
public class FX_GOOD : FlashAnimation {
  public FX_GOOD() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 8)); }
}

[System.Serializable]
public class FX_IMPACT1 : FlashAnimation {
  public FX_IMPACT1() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 9)); }
}

[System.Serializable]
public class FX_IMPACT2 : FlashAnimation {
  public FX_IMPACT2() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 10)); }
}

[System.Serializable]
public class FX_MISSED : FlashAnimation {
  public FX_MISSED() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 11)); }
}

[System.Serializable]
public class FX_ROCK1 : FlashAnimation {
  public FX_ROCK1() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 12)); }
}

[System.Serializable]
public class FX_ROCK2 : FlashAnimation {
  public FX_ROCK2() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 13)); }
}

[System.Serializable]
public class FX_ROCK3 : FlashAnimation {
  public FX_ROCK3() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 14)); }
}

[System.Serializable]
public class FX_ROCK4 : FlashAnimation {
  public FX_ROCK4() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 15)); }
}

/// <summary>
/// The second argument of each class in the 0 group equals its place in declaration order; this
/// seventeenth class gets 16. Each constructor holds its own literal, so inserting a class in the
/// middle renumbers nothing.
/// </summary>
[System.Serializable]
public class FX_ROCK_CRUMBLING : FlashAnimation {
  public FX_ROCK_CRUMBLING() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 16)); }
}

[System.Serializable]
public class FX_ROCK_FACEDOWN : FlashAnimation {
  public FX_ROCK_FACEDOWN() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 17)); }
}

[System.Serializable]
public class FX_ROCK_GROUND : FlashAnimation {
  public FX_ROCK_GROUND() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 18)); }
}

[System.Serializable]
public class FX_ROCK_GROUND_SLIDE : FlashAnimation {
  public FX_ROCK_GROUND_SLIDE() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 19)); }
}

[System.Serializable]
public class FX_ROCK_GROUND_SMOKE : FlashAnimation {
  public FX_ROCK_GROUND_SMOKE() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 20)); }
}

[System.Serializable]
public class FX_ROCK_GROUND_WITHOUT_BACK : FlashAnimation {
  public FX_ROCK_GROUND_WITHOUT_BACK() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 21)); }
}

[System.Serializable]
public class FX_THUNDERNESS : FlashAnimation {
  public FX_THUNDERNESS() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 22)); }
}

[System.Serializable]
public class FX_TUTO_FINGER : FlashAnimation {
  public FX_TUTO_FINGER() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 23)); }
}

[System.Serializable]
public class FX_WEAPON_IMPACT_EXPLOSION : FlashAnimation {
  public FX_WEAPON_IMPACT_EXPLOSION() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 24)); }
}

[System.Serializable]
public class FX_X2COMBO : FlashAnimation {
  /// <summary>
  /// The combo classes take the consecutive values 25 to 28 even though their names go from X4 to
  /// X7. Name and number are independent.
  /// </summary>
  public FX_X2COMBO() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 25)); }
}

[System.Serializable]
public class FX_X3COMBO : FlashAnimation {
  public FX_X3COMBO() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 26)); }
}

[System.Serializable]
public class FX_X4COMBO : FlashAnimation {
  public FX_X4COMBO() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 27)); }
}

[System.Serializable]
public class FX_X7COMBO : FlashAnimation {
  public FX_X7COMBO() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 28)); }
}

/// <summary>
/// The MONSTER_ classes continue the 0 group at 29 rather than starting a new group, so they share
/// a first argument with the FX_ classes.
/// </summary>
[System.Serializable]
public class MONSTER_CRASHED : FlashAnimation {
  public MONSTER_CRASHED() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 29)); }
}

[System.Serializable]
public class MONSTER_DASH : FlashAnimation {
  public MONSTER_DASH() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 30)); }
}

[System.Serializable]
public class MONSTER_DISAPPEAR : FlashAnimation {
  public MONSTER_DISAPPEAR() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 31)); }
}

[System.Serializable]
public class MONSTER_FACEDOWN : FlashAnimation {
  public MONSTER_FACEDOWN() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 32)); }
}

[System.Serializable]
public class MONSTER_FLIP : FlashAnimation {
  public MONSTER_FLIP() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 33)); }
}

[System.Serializable]
public class MONSTER_GOINGDOWN : FlashAnimation {
  public MONSTER_GOINGDOWN() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 34)); }
}

[System.Serializable]
public class MONSTER_GOINGUP : FlashAnimation {
  public MONSTER_GOINGUP() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 35)); }
}

[System.Serializable]
public class MONSTER_IDLE : FlashAnimation {
  public MONSTER_IDLE() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 36)); }
}

[System.Serializable]
public class MONSTER_METEOR : FlashAnimation {
  public MONSTER_METEOR() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 37)); }
}

[System.Serializable]
public class MONSTER_REBOUND1 : FlashAnimation {
  public MONSTER_REBOUND1() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 38)); }
}

[System.Serializable]
public class MONSTER_REBOUND2 : FlashAnimation {
  public MONSTER_REBOUND2() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 39)); }
}

[System.Serializable]
public class MONSTER_REBOUND3 : FlashAnimation {
  public MONSTER_REBOUND3() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 40)); }
}

[System.Serializable]
public class MONSTER_RECOVER : FlashAnimation {
  public MONSTER_RECOVER() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 41)); }
}

[System.Serializable]
public class MONSTER_RUN : FlashAnimation {
  public MONSTER_RUN() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 42)); }
}

[System.Serializable]
public class MONSTER_SLIDING : FlashAnimation {
  public MONSTER_SLIDING() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 43)); }
}

[System.Serializable]
public class MONSTER_STUCKINGROUND : FlashAnimation {
  public MONSTER_STUCKINGROUND() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 44)); }
}

[System.Serializable]
public class MONSTER_UPTODOWN : FlashAnimation {
  public MONSTER_UPTODOWN() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 45)); }
}

[System.Serializable]
public class UI_MAXTHUNDER : FlashAnimation {
  /// <summary>
  /// The 0 group ends at 47 with the next class, so 48 classes pass 0 as the first argument.
  /// </summary>
  public UI_MAXTHUNDER() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 46)); }
}

[System.Serializable]
public class UI_METEORSTRIKE : FlashAnimation {
  public UI_METEORSTRIKE() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(0, 47)); }
}

/// <summary>
/// A new first argument, 1, restarts the second at 0. This group runs from 0 to 12 without gaps.
/// </summary>
[System.Serializable]
public class ASSETMONSTER_IDLE_2 : FlashAnimation {
  public ASSETMONSTER_IDLE_2() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(1, 0)); }
}

[System.Serializable]
public class ASSETMONTICULE_2 : FlashAnimation {
  public ASSETMONTICULE_2() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(1, 1)); }
}

[System.Serializable]
public class CONTRAPTION_2_ASSETBASE : FlashAnimation {
  public CONTRAPTION_2_ASSETBASE() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(1, 2)); }
}

[System.Serializable]
public class CONTRAPTION_2_ASSETRAMINGBULL : FlashAnimation {
  public CONTRAPTION_2_ASSETRAMINGBULL() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(1, 3)); }
}

[System.Serializable]
public class CONTRAPTION_2_ASSETRAMINGBULL_MAX : FlashAnimation {
  public CONTRAPTION_2_ASSETRAMINGBULL_MAX() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(1, 4)); }
}

[System.Serializable]
public class CONTRAPTION_2_ASSETROPE : FlashAnimation {
  public CONTRAPTION_2_ASSETROPE() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(1, 5)); }
}

[System.Serializable]
public class CONTRAPTION_2_ASSETWHEEL : FlashAnimation {
  public CONTRAPTION_2_ASSETWHEEL() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(1, 6)); }
}

[System.Serializable]
public class CONTRAPTION_2_FIRE : FlashAnimation {
  public CONTRAPTION_2_FIRE() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(1, 7)); }
}

[System.Serializable]
public class CONTRAPTION_2_FIREMAX : FlashAnimation {
  public CONTRAPTION_2_FIREMAX() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(1, 8)); }
}

[System.Serializable]
public class CONTRAPTION_2_IDLE : FlashAnimation {
  public CONTRAPTION_2_IDLE() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(1, 9)); }
}

[System.Serializable]
public class CONTRAPTION_2_LOAD : FlashAnimation {
  public CONTRAPTION_2_LOAD() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(1, 10)); }
}

[System.Serializable]
public class CONTRAPTION_2_LOADED : FlashAnimation {
  public CONTRAPTION_2_LOADED() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(1, 11)); }
}

[System.Serializable]
public class FX_WATER_CONTRAPTION_CANON_2 : FlashAnimation {
  public FX_WATER_CONTRAPTION_CANON_2() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(1, 12)); }
}

[System.Serializable]
public class UI_CINEMATIC : FlashAnimation {
  /// <summary>
  /// Group 2 opens with four FlashAnimation classes at 0 to 3.
  /// </summary>
  public UI_CINEMATIC() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(2, 0)); }
}

[System.Serializable]
public class UI_ENDGAME : FlashAnimation {
  public UI_ENDGAME() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(2, 1)); }
}

[System.Serializable]
public class UI_INGAME : FlashAnimation {
  public UI_INGAME() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(2, 2)); }
}

[System.Serializable]
public class UI_TOSSLAUNCH : FlashAnimation {
  public UI_TOSSLAUNCH() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(2, 3)); }
}

/// <summary>
/// The base class changes to ButtonSelect here, and the second argument jumps from 3 to 35.
/// ButtonSelect takes the GetMetaDisplayObject result through LoadFromMeta in the same way
/// FlashAnimation does.
/// </summary>
[System.Serializable]
public class BTN_AGAIN02 : ButtonSelect {
  public BTN_AGAIN02() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(2, 35)); }
}

[System.Serializable]
public class BTN_MAP : ButtonSelect {
  public BTN_MAP() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(2, 36)); }
}

[System.Serializable]
public class BTN_THELAIR : ButtonSelect {
  public BTN_THELAIR() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(2, 37)); }
}

[System.Serializable]
public class BTN_WORKSHOP : ButtonSelect {
  public BTN_WORKSHOP() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(2, 38)); }
}

/// <summary>
/// Group 3 holds a single class, at 0.
/// </summary>
[System.Serializable]
public class FX_UPGRADESTRUCTURE : FlashAnimation {
  public FX_UPGRADESTRUCTURE() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(3, 0)); }
}

/// <summary>
/// Group 4 mixes both kinds: FlashAnimation classes at 0 to 5, then ButtonSelect classes from 22.
/// </summary>
[System.Serializable]
public class UI_MX_SCREEN : FlashAnimation {
  public UI_MX_SCREEN() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 0)); }
}

[System.Serializable]
public class UI_OPTIONS : FlashAnimation {
  public UI_OPTIONS() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 1)); }
}

[System.Serializable]
public class UI_PAUSE : FlashAnimation {
  public UI_PAUSE() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 2)); }
}

[System.Serializable]
public class UI_POPUP : FlashAnimation {
  public UI_POPUP() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 3)); }
}

[System.Serializable]
public class UI_TRANSITION : FlashAnimation {
  public UI_TRANSITION() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 4)); }
}

[System.Serializable]
public class UI_TRANSITIONSHORT : FlashAnimation {
  public UI_TRANSITIONSHORT() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 5)); }
}

/// <summary>
/// From here the buttons take consecutive values up to BTN_YES at 42, which makes twenty-one
/// buttons in this group.
/// </summary>
[System.Serializable]
public class BTN_CLOSE : ButtonSelect {
  public BTN_CLOSE() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 22)); }
}

[System.Serializable]
public class BTN_CLOSEOPTIONS : ButtonSelect {
  public BTN_CLOSEOPTIONS() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 23)); }
}

[System.Serializable]
public class BTN_CLOSEOPTIONS2 : ButtonSelect {
  public BTN_CLOSEOPTIONS2() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 24)); }
}

[System.Serializable]
public class BTN_MAINPAGE : ButtonSelect {
  public BTN_MAINPAGE() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 25)); }
}

[System.Serializable]
public class BTN_MAINPAGE2 : ButtonSelect {
  public BTN_MAINPAGE2() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 26)); }
}

[System.Serializable]
public class BTN_MUSICOFF : ButtonSelect {
  public BTN_MUSICOFF() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 27)); }
}

/// <summary>
/// Each toggle button has a twin with a 2 suffix that takes the next value, here 28 after 27. The
/// twins are separate types, so creating one never loads the other's metadata.
/// </summary>
[System.Serializable]
public class BTN_MUSICOFF2 : ButtonSelect {
  public BTN_MUSICOFF2() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 28)); }
}

[System.Serializable]
public class BTN_MUSICON : ButtonSelect {
  public BTN_MUSICON() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 29)); }
}

[System.Serializable]
public class BTN_MUSICON2 : ButtonSelect {
  public BTN_MUSICON2() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 30)); }
}

[System.Serializable]
public class BTN_NO : ButtonSelect {
  public BTN_NO() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 31)); }
}

[System.Serializable]
public class BTN_OK : ButtonSelect {
  public BTN_OK() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 32)); }
}

[System.Serializable]
public class BTN_OPTIONS : ButtonSelect {
  public BTN_OPTIONS() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 33)); }
}

[System.Serializable]
public class BTN_PAUSE : ButtonSelect {
  public BTN_PAUSE() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 34)); }
}

[System.Serializable]
public class BTN_PRICEMICRO : ButtonSelect {
  public BTN_PRICEMICRO() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 35)); }
}

[System.Serializable]
public class BTN_PRICEMICROX2 : ButtonSelect {
  public BTN_PRICEMICROX2() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 36)); }
}

[System.Serializable]
public class BTN_RESTORE : ButtonSelect {
  public BTN_RESTORE() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 37)); }
}

[System.Serializable]
public class BTN_SOUNDOFF : ButtonSelect {
  public BTN_SOUNDOFF() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 38)); }
}

[System.Serializable]
public class BTN_SOUNDOFF2 : ButtonSelect {
  public BTN_SOUNDOFF2() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 39)); }
}

[System.Serializable]
public class BTN_SOUNDON : ButtonSelect {
  public BTN_SOUNDON() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 40)); }
}

[System.Serializable]
public class BTN_SOUNDON2 : ButtonSelect {
  public BTN_SOUNDON2() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 41)); }
}

[System.Serializable]
public class BTN_YES : ButtonSelect {
  public BTN_YES() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(4, 42)); }
}

/// <summary>
/// Group 5 follows group 1's layout at positions 0, 1, 2 and 7 to 12, where the class names differ
/// only by the 1 or 2 suffix. Positions 3 to 6 hold parts with different names.
/// </summary>
[System.Serializable]
public class ASSETMONSTER_IDLE_1 : FlashAnimation {
  public ASSETMONSTER_IDLE_1() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(5, 0)); }
}

[System.Serializable]
public class ASSETMONTICULE_1 : FlashAnimation {
  public ASSETMONTICULE_1() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(5, 1)); }
}

[System.Serializable]
public class CONTRAPTION_1_ASSETBASE : FlashAnimation {
  public CONTRAPTION_1_ASSETBASE() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(5, 2)); }
}

[System.Serializable]
public class CONTRAPTION_1_ASSETBOBINE : FlashAnimation {
  public CONTRAPTION_1_ASSETBOBINE() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(5, 3)); }
}

[System.Serializable]
public class CONTRAPTION_1_ASSETFOOT : FlashAnimation {
  public CONTRAPTION_1_ASSETFOOT() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(5, 4)); }
}

[System.Serializable]
public class CONTRAPTION_1_ASSETFOOT_MAX : FlashAnimation {
  public CONTRAPTION_1_ASSETFOOT_MAX() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(5, 5)); }
}

[System.Serializable]
public class CONTRAPTION_1_ASSETROPE : FlashAnimation {
  /// <summary>
  /// ROPE sits at 6 here but at 5 in group 1. Classes with matching names in two groups cannot be
  /// assumed to share a second argument.
  /// </summary>
  public CONTRAPTION_1_ASSETROPE() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(5, 6)); }
}

[System.Serializable]
public class CONTRAPTION_1_FIRE : FlashAnimation {
  public CONTRAPTION_1_FIRE() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(5, 7)); }
}

[System.Serializable]
public class CONTRAPTION_1_FIREMAX : FlashAnimation {
  public CONTRAPTION_1_FIREMAX() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(5, 8)); }
}

[System.Serializable]
public class CONTRAPTION_1_IDLE : FlashAnimation {
  public CONTRAPTION_1_IDLE() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(5, 9)); }
}

[System.Serializable]
public class CONTRAPTION_1_LOAD : FlashAnimation {
  public CONTRAPTION_1_LOAD() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(5, 10)); }
}

[System.Serializable]
public class CONTRAPTION_1_LOADED : FlashAnimation {
  public CONTRAPTION_1_LOADED() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(5, 11)); }
}

[System.Serializable]
public class FX_WATER_CONTRAPTION_CANON_1 : FlashAnimation {
  public FX_WATER_CONTRAPTION_CANON_1() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(5, 12)); }
}

[System.Serializable]
public class ASSETMONSTER_IDLE_5 : FlashAnimation {
  /// <summary>
  /// Group 6 covers 0 to 3: one monster idle class at 0, then three POWER classes whose values
  /// match their suffixes 1 to 3.
  /// </summary>
  public ASSETMONSTER_IDLE_5() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(6, 0)); }
}

[System.Serializable]
public class CONTRAPTION_5_ASSETPOWER1 : FlashAnimation {
  public CONTRAPTION_5_ASSETPOWER1() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(6, 1)); }
}

[System.Serializable]
public class CONTRAPTION_5_ASSETPOWER2 : FlashAnimation {
  public CONTRAPTION_5_ASSETPOWER2() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(6, 2)); }
}

[System.Serializable]
public class CONTRAPTION_5_ASSETPOWER3 : FlashAnimation {
  /// <summary>
  /// Last pair in the file, (6, 3). Nothing derives these numbers, so a new class in this group
  /// gets 4 only if that literal is written into its constructor.
  /// </summary>
  public CONTRAPTION_5_ASSETPOWER3() { LoadFromMeta(SymbolManager.getInstance().GetMetaDisplayObject(6, 3)); }
}
