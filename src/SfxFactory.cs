/*
 * Maps integer sound IDs to sound classes and provides helpers that choose a sound and play or
 * preload it. During static initialisation each ID field pushes its class into allSoundClass and
 * keeps the returned index, so an ID is simply a position in that list, and createSound turns it
 * back into a fresh Sound through reflection. The play helpers pick an ID, often at random, and
 * pass it to JukeBox, which attaches a component to an actor; music goes through fadeToMusic so
 * that the current track fades out. The two random-music methods share lastIngameMusic to avoid
 * repeats, and the preload methods build sounds only to call Preload on them.
 */
using System;
using UnityScript.Lang;



/// <summary>
/// Registry of sound classes. Each ID is the class's index in allSoundClass, taken in the order the
/// static fields are initialised, so reordering or inserting lines renumbers every later ID.
/// </summary>
[Serializable]
public class SfxFactory
{
	
	/// <summary>
	/// -1 means no in-game track has played yet, so all three are candidates on the first pick.
	/// </summary>
	[NonSerialized] static int lastIngameMusic = -1;
	
	/// <summary>
	/// Must stay above every ID field: static initialisers run in textual order, and pushClassLink
	/// would otherwise push into a list that has not been created yet.
	/// </summary>
	[NonSerialized]
	public static VectorFlash<Type> allSoundClass = new VectorFlash<Type>();
	
	/// <summary>
	/// This is the first push into an empty list, so it gets ID 0. The next eight music entries
	/// take IDs 1 to 8, which puts ID_MUSIC_INGAME_1 to 3 at 1, 2 and 3.
	/// </summary>
	[NonSerialized]
	public static int ID_MUSIC_UI_LOOP = pushClassLink(typeof(MUSIC_UI_LOOP));
	[NonSerialized]
	public static int ID_MUSIC_INGAME_1 = pushClassLink(typeof(MUSIC_INGAME_1));
	[NonSerialized]
	public static int ID_MUSIC_INGAME_2 = pushClassLink(typeof(MUSIC_INGAME_2));
	[NonSerialized]
	public static int ID_MUSIC_INGAME_3 = pushClassLink(typeof(MUSIC_INGAME_3));
	[NonSerialized]
	public static int ID_MUSIC_ENDING = pushClassLink(typeof(MUSIC_ENDING));
	[NonSerialized]
	public static int ID_MUSIC_INGAME_BOSS_INTRO = pushClassLink(typeof(MUSIC_INGAME_BOSS_INTRO));
	[NonSerialized]
	public static int ID_MUSIC_INGAME_BOSS  = pushClassLink(typeof(MUSIC_INGAME_BOSS));
	[NonSerialized]
	public static int ID_MUSIC_FLYING_CHEST_WAIT  = pushClassLink(typeof(MUSIC_FLYING_CHEST_WAIT));
	[NonSerialized]
	public static int ID_MUSIC_FLYING_CHEST  = pushClassLink(typeof(MUSIC_FLYING_CHEST));
	/// <summary>
	/// Music and effects share one index space, so this first effect gets ID 9, right after the
	/// nine music entries. The same ints are accepted by both playSound and fadeToMusic.
	/// </summary>
	[NonSerialized]
	public static int ID_SFX_ENTER_BLOB_2 = pushClassLink(typeof(SFX_ENTER_BLOB_2));
	[NonSerialized]
	public static int ID_SFX_METEOR_STRIKE_HIT = pushClassLink(typeof(SFX_METEOR_STRIKE_HIT));
	[NonSerialized]
	public static int ID_SFX_UI_OPEN_CHEST_BIG = pushClassLink(typeof(SFX_UI_OPEN_CHEST_BIG));
	[NonSerialized]
	public static int ID_SFX_PICKUP_BREAK = pushClassLink(typeof(SFX_PICKUP_BREAK));
	[NonSerialized]
	public static int ID_SFX_AQUA_MINE_EXPLOSING = pushClassLink(typeof(SFX_AQUA_MINE_EXPLOSING));
	[NonSerialized]
	public static int ID_SFX_FLYING_CURRENCY_1 = pushClassLink(typeof(SFX_FLYING_CURRENCY_1));
	[NonSerialized]
	public static int ID_SFX_FLYING_CURRENCY_2 = pushClassLink(typeof(SFX_FLYING_CURRENCY_2));
	[NonSerialized]
	public static int ID_SFX_FLYING_CURRENCY_3 = pushClassLink(typeof(SFX_FLYING_CURRENCY_3));
	[NonSerialized]
	public static int ID_SFX_FLYING_CURRENCY_4 = pushClassLink(typeof(SFX_FLYING_CURRENCY_4));
	[NonSerialized]
	public static int ID_SFX_VOICE_ACTING_END_1_SCARED = pushClassLink(typeof(SFX_VOICE_ACTING_END_1_SCARED));
	[NonSerialized]
	public static int ID_SFX_VOICE_ACTING_END_2_OH_GOD = pushClassLink(typeof(SFX_VOICE_ACTING_END_2_OH_GOD));
	[NonSerialized]
	public static int ID_SFX_VOICE_ACTING_END_3_OUCH = pushClassLink(typeof(SFX_VOICE_ACTING_END_3_OUCH));
	[NonSerialized]
	public static int ID_SFX_VOICE_ACTING_END_4_DUDE_WTF = pushClassLink(typeof(SFX_VOICE_ACTING_END_4_DUDE_WTF));
	[NonSerialized]
	public static int ID_SFX_VOICE_ACTING_END_5_HE_WONT_STOP = pushClassLink(typeof(SFX_VOICE_ACTING_END_5_HE_WONT_STOP));
	[NonSerialized]
	public static int ID_SFX_VOICE_ACTING_END_6_HOW_ABOUT_THIS = pushClassLink(typeof(SFX_VOICE_ACTING_END_6_HOW_ABOUT_THIS));
	[NonSerialized]
	public static int ID_SFX_VOICE_ACTING_END_7_YEAH = pushClassLink(typeof(SFX_VOICE_ACTING_END_7_YEAH));
	[NonSerialized]
	public static int ID_SFX_VOICE_ACTING_END_8_JUSTLIKEINTHEBIBLE = pushClassLink(typeof(SFX_VOICE_ACTING_END_8_JUSTLIKEINTHEBIBLE));
	[NonSerialized]
	public static int ID_SFX_VOICE_ACTING_END_9_LOL = pushClassLink(typeof(SFX_VOICE_ACTING_END_9_LOL));
	[NonSerialized]
	public static int ID_SFX_VOICE_ACTING_END_10_LOL2 = pushClassLink(typeof(SFX_VOICE_ACTING_END_10_LOL2));
	[NonSerialized]
	public static int ID_SFX_BIG_EXPLOSION = pushClassLink(typeof(SFX_BIG_EXPLOSION));
	[NonSerialized]
	public static int ID_SFX_ENEMY_CHARGE_UP = pushClassLink(typeof(SFX_ENEMY_CHARGE_UP));
	[NonSerialized]
	public static int ID_SFX_SELL = pushClassLink(typeof(SFX_SELL));
	[NonSerialized]
	public static int ID_SFX_MAXIMUM_THUNDERNESS = pushClassLink(typeof(SFX_MAXIMUM_THUNDERNESS));
	[NonSerialized]
	public static int ID_SFX_METEOR_STRIKE_1 = pushClassLink(typeof(SFX_METEOR_STRIKE_1));
	[NonSerialized]
	public static int ID_SFX_BOSS1_SPECIAL = pushClassLink(typeof(SFX_BOSS1_SPECIAL));
	[NonSerialized]
	public static int ID_SFX_SPLASH_3 = pushClassLink(typeof(SFX_SPLASH_3));
	[NonSerialized]
	public static int ID_SFX_SPLASH_4 = pushClassLink(typeof(SFX_SPLASH_4));
	[NonSerialized]
	public static int ID_SFX_SPLASH_1 = pushClassLink(typeof(SFX_SPLASH_1));
	[NonSerialized]
	public static int ID_SFX_SPLASH_2 = pushClassLink(typeof(SFX_SPLASH_2));
	[NonSerialized]
	public static int ID_SFX_UPGRADE_SIMPLE = pushClassLink(typeof(SFX_UPGRADE_SIMPLE));
	[NonSerialized]
	public static int ID_SFX_TRAP_SETTINGS = pushClassLink(typeof(SFX_TRAP_SETTINGS));
	[NonSerialized]
	public static int ID_SFX_THUNDER = pushClassLink(typeof(SFX_THUNDER));
	[NonSerialized]
	public static int ID_SFX_BEEP = pushClassLink(typeof(SFX_BEEP));
	[NonSerialized]
	public static int ID_SFX_REWARD_2 = pushClassLink(typeof(SFX_REWARD_2));
	[NonSerialized]
	public static int ID_SFX_REWARD = pushClassLink(typeof(SFX_REWARD));
	[NonSerialized]
	public static int ID_SFX_UI_REWARD_SMALL = pushClassLink(typeof(SFX_UI_REWARD_SMALL));
	[NonSerialized]
	public static int ID_SFX_ERROR = pushClassLink(typeof(SFX_ERROR));
	[NonSerialized]
	public static int ID_SFX_HUGE_COMBO_2 = pushClassLink(typeof(SFX_HUGE_COMBO_2));
	[NonSerialized]
	public static int ID_SFX_HUGE_COMBO_1 = pushClassLink(typeof(SFX_HUGE_COMBO_1));
	[NonSerialized]
	public static int ID_SFX_LOTSOFBATS = pushClassLink(typeof(SFX_LOTSOFBATS));
	[NonSerialized]
	public static int ID_SFX_HEART = pushClassLink(typeof(SFX_HEART));
	[NonSerialized]
	public static int ID_SFX_LAST_BOSS_INTRO = pushClassLink(typeof(SFX_LAST_BOSS_INTRO));
	[NonSerialized]
	public static int ID_SFX_SPLASH_WATER = pushClassLink(typeof(SFX_SPLASH_WATER));
	[NonSerialized]
	public static int ID_SFX_HIT_SPIDER = pushClassLink(typeof(SFX_HIT_SPIDER));
	[NonSerialized]
	public static int ID_SFX_UI_BTN_OK = pushClassLink(typeof(SFX_UI_BTN_OK));
	[NonSerialized]
	public static int ID_SFX_UI_BTN_PRESS = pushClassLink(typeof(SFX_UI_BTN_PRESS));
	[NonSerialized]
	public static int ID_SFX_UI_BUY = pushClassLink(typeof(SFX_UI_BUY));
	[NonSerialized]
	public static int ID_SFX_UI_MEGAPUNCH_01 = pushClassLink(typeof(SFX_UI_MEGAPUNCH_01));
	[NonSerialized]
	public static int ID_SFX_UI_MEGAPUNCH_02 = pushClassLink(typeof(SFX_UI_MEGAPUNCH_02));
	[NonSerialized]
	public static int ID_SFX_UI_MEGAPUNCH_03 = pushClassLink(typeof(SFX_UI_MEGAPUNCH_03));
	[NonSerialized]
	public static int ID_SFX_DELETE = pushClassLink(typeof(SFX_DELETE));
	[NonSerialized]
	public static int ID_SFX_ENTER_PICKUP = pushClassLink(typeof(SFX_ENTER_PICKUP));
	[NonSerialized]
	public static int ID_SFX_HIT_KRAKEN = pushClassLink(typeof(SFX_HIT_KRAKEN));
	[NonSerialized]
	public static int ID_SFX_HIT_KRAKEN_2 = pushClassLink(typeof(SFX_HIT_KRAKEN_2));
	[NonSerialized]
	public static int ID_SFX_HERO_CHARGE_UP_END = pushClassLink(typeof(SFX_HERO_CHARGE_UP_END));
	[NonSerialized]
	public static int ID_SFX_UPGRADE_ATTITUDE_2 = pushClassLink(typeof(SFX_UPGRADE_ATTITUDE_2));
	[NonSerialized]
	public static int ID_SFX_WORKSHOP_MEGA_UPGRADE = pushClassLink(typeof(SFX_WORKSHOP_MEGA_UPGRADE));
	[NonSerialized]
	public static int ID_SFX_TRANSITION_WOOSH_01 = pushClassLink(typeof(SFX_TRANSITION_WOOSH_01));
	[NonSerialized]
	public static int ID_SFX_TRANSITION_WOOSH_02 = pushClassLink(typeof(SFX_TRANSITION_WOOSH_02));
	[NonSerialized]
	public static int ID_SFX_TRANSITION_WOOSH_03 = pushClassLink(typeof(SFX_TRANSITION_WOOSH_03));
	[NonSerialized]
	public static int ID_SFX_TRANSITION_WOOSH_04 = pushClassLink(typeof(SFX_TRANSITION_WOOSH_04));
	[NonSerialized]
	public static int ID_SFX_UI_TRANSITION_OPEN = pushClassLink(typeof(SFX_UI_TRANSITION_OPEN));
	[NonSerialized]
	public static int ID_SFX_DEVICE_WOOD = pushClassLink(typeof(SFX_DEVICE_WOOD));
	[NonSerialized]
	public static int ID_SFX_SWORD_SWING1 = pushClassLink(typeof(SFX_SWORD_SWING1));
	[NonSerialized]
	public static int ID_SFX_SWORD_SWING2 = pushClassLink(typeof(SFX_SWORD_SWING2));
	[NonSerialized]
	public static int ID_SFX_BOOM_DEEP = pushClassLink(typeof(SFX_BOOM_DEEP));
	[NonSerialized]
	public static int ID_SFX_ROLLOVER = pushClassLink(typeof(SFX_ROLLOVER));
	[NonSerialized]
	public static int ID_SFX_UI_MEDAL_MINIGAME = pushClassLink(typeof(SFX_UI_MEDAL_MINIGAME));
	[NonSerialized]
	public static int ID_SFX_WEAPON_AIRSTRIKE = pushClassLink(typeof(SFX_WEAPON_AIRSTRIKE));
	[NonSerialized]
	public static int ID_SFX_CROWD = pushClassLink(typeof(SFX_CROWD));
	[NonSerialized]
	public static int ID_SFX_METEOR_DOWN_FIRE = pushClassLink(typeof(SFX_METEOR_DOWN_FIRE));
	[NonSerialized]
	public static int ID_SFX_ENTER_CANON = pushClassLink(typeof(SFX_ENTER_CANON));
	[NonSerialized]
	public static int ID_SFX_ENTER_BLOB = pushClassLink(typeof(SFX_ENTER_BLOB));
	[NonSerialized]
	public static int ID_SFX_CANON_OUT = pushClassLink(typeof(SFX_CANON_OUT));
	[NonSerialized]
	public static int ID_SFX_CANON_3_FIRE = pushClassLink(typeof(SFX_CANON_3_FIRE));
	[NonSerialized]
	public static int ID_SFX_CANON_3_LOAD = pushClassLink(typeof(SFX_CANON_3_LOAD));
	[NonSerialized]
	public static int ID_SFX_CANON_3_LOAD_2 = pushClassLink(typeof(SFX_CANON_3_LOAD_2));
	[NonSerialized]
	public static int ID_SFX_CANON_3_LOAD_3 = pushClassLink(typeof(SFX_CANON_3_LOAD_3));
	[NonSerialized]
	public static int ID_SFX_CANON_4_FIRE = pushClassLink(typeof(SFX_CANON_4_FIRE));
	[NonSerialized]
	public static int ID_SFX_CANON_4_LOAD = pushClassLink(typeof(SFX_CANON_4_LOAD));
	[NonSerialized]
	public static int ID_SFX_CANON_4_LOAD_2 = pushClassLink(typeof(SFX_CANON_4_LOAD_2));
	[NonSerialized]
	public static int ID_SFX_CANON_5_FIRE = pushClassLink(typeof(SFX_CANON_5_FIRE));
	[NonSerialized]
	public static int ID_SFX_CANON_5_FIRE_2 = pushClassLink(typeof(SFX_CANON_5_FIRE_2));
	[NonSerialized]
	public static int ID_SFX_CANON_5_LOAD = pushClassLink(typeof(SFX_CANON_5_LOAD));
	[NonSerialized]
	public static int ID_SFX_CANON_5_LOAD_2 = pushClassLink(typeof(SFX_CANON_5_LOAD_2));
	[NonSerialized]
	public static int ID_SFX_CANON_1_LOAD_1 = pushClassLink(typeof(SFX_CANON_1_LOAD_1));
	[NonSerialized]
	public static int ID_SFX_CANON_1_LOAD_2 = pushClassLink(typeof(SFX_CANON_1_LOAD_2));
	[NonSerialized]
	public static int ID_SFX_CANON_2_LOAD = pushClassLink(typeof(SFX_CANON_2_LOAD));
	[NonSerialized]
	public static int ID_SFX_ENEMY_DIE_7 = pushClassLink(typeof(SFX_ENEMY_DIE_7));
	[NonSerialized]
	public static int ID_SFX_ENEMY_DIE_8 = pushClassLink(typeof(SFX_ENEMY_DIE_8));
	[NonSerialized]
	public static int ID_SFX_ENEMY_DIE_1 = pushClassLink(typeof(SFX_ENEMY_DIE_1));
	[NonSerialized]
	public static int ID_SFX_ENEMY_DIE_2 = pushClassLink(typeof(SFX_ENEMY_DIE_2));
	[NonSerialized]
	public static int ID_SFX_ENEMY_DIE_3 = pushClassLink(typeof(SFX_ENEMY_DIE_3));
	[NonSerialized]
	public static int ID_SFX_ENEMY_DIE_4 = pushClassLink(typeof(SFX_ENEMY_DIE_4));
	[NonSerialized]
	public static int ID_SFX_ENEMY_DIE_5 = pushClassLink(typeof(SFX_ENEMY_DIE_5));
	[NonSerialized]
	public static int ID_SFX_ENEMY_DIE_6 = pushClassLink(typeof(SFX_ENEMY_DIE_6));
	[NonSerialized]
	public static int ID_SFX_ENTER_VINE = pushClassLink(typeof(SFX_ENTER_VINE));
	[NonSerialized]
	public static int ID_SFX_UI_SELECT_ANGLE = pushClassLink(typeof(SFX_UI_SELECT_ANGLE));
	[NonSerialized]
	public static int ID_SFX_UI_SELECT_ANGLE_2 = pushClassLink(typeof(SFX_UI_SELECT_ANGLE_2));
	[NonSerialized]
	public static int ID_SFX_UI_BONUS_BEEP = pushClassLink(typeof(SFX_UI_BONUS_BEEP));
	/// <summary>
	/// This is the 110th registration, so it gets ID 109 and allSoundClass ends static
	/// initialisation with a length of 110.
	/// </summary>
	[NonSerialized]
	public static int ID_SFX_UI_BONUS_BEEP_2 = pushClassLink(typeof(SFX_UI_BONUS_BEEP_2));
	
	
	/// <summary>
	/// Appends the class and returns its index; pushing the same class twice gives it two IDs.
	/// </summary>
	public static int pushClassLink(Type pClass)
	{
		// After the push, the new class sits at the last slot. For example, when the list holds 9
		// classes, this push makes the length 10 and the method returns 9.
		allSoundClass.push(pClass);
		return allSoundClass.length - 1;
	}
	
	/// <summary>
	/// iSfx must be an index from pushClassLink. Each call builds a new instance; a registered class
	/// that does not derive from Sound throws InvalidCastException.
	/// </summary>
	public static Sound createSound(int iSfx)
	{
		// Because IDs are plain indices, any int outside the range 0 to length minus 1 is not a
		// valid sound.
		Type soundClass = allSoundClass[iSfx];
		// Activator.CreateInstance needs a public parameterless constructor on the registered
		// class and throws MissingMethodException if there is none.
		return (Sound)Activator.CreateInstance(soundClass);
	}
	public static void onClickSound()
	{
		// Click feedback goes through JukeBox.playSound, so the sound is attached to the last
		// constructed JukeBox rather than to the object that was clicked.
		JukeBox.playSound(ID_SFX_ROLLOVER);
	}
	/// <summary>
	/// Three roughly equal thirds. Math.random is below 1, so one branch always fires.
	/// </summary>
	public static void playRandomMegaPunch()
	{
		// The same random value is compared against rising thresholds, so the first threshold it
		// falls below picks the sound.
		float rnd = Math.random();
		// The cut points 0.33 and 0.66 give the third sound a share of 0.34, slightly more than
		// the other two. For example, rnd 0.5 fails the first test and passes the second, so it
		// plays MEGAPUNCH_02.
		if (rnd < 0.33f) JukeBox.playSound(ID_SFX_UI_MEGAPUNCH_01);
		else if (rnd < 0.66f) JukeBox.playSound(ID_SFX_UI_MEGAPUNCH_02);
		else if (rnd < 1) JukeBox.playSound(ID_SFX_UI_MEGAPUNCH_03);
	}
	/// <summary>
	/// Splits the range into four equal quarters, one per woosh variant.
	/// </summary>
	public static void playRandomWoosh()
	{
		float rnd = Math.random();
		// The thresholds are 0.25, 0.5 and 0.75, so rnd 0.6 passes only the third test and plays
		// WOOSH_03.
		if (rnd < 1/4f) JukeBox.playSound(ID_SFX_TRANSITION_WOOSH_01);
		else if (rnd < 1/2f) JukeBox.playSound(ID_SFX_TRANSITION_WOOSH_02);
		else if (rnd < 3/4f) JukeBox.playSound(ID_SFX_TRANSITION_WOOSH_03);
		else if (rnd < 1) JukeBox.playSound(ID_SFX_TRANSITION_WOOSH_04);
	}
	/// <summary>
	/// Four equal quarters. The chosen sound is played at half its own volume, set after play
	/// begins; the change reaches the channel on the next refresh.
	/// </summary>
	public static void playRandomFlyingCurrency()
	{
		float rnd = Math.random();
		// Starts as null and is set by whichever branch matches, so the volume line below acts
		// only on the component that was just created.
		JukeboxSfxComponent comp = null;
		if (rnd < 1/4f) comp = JukeBox.playSound(ID_SFX_FLYING_CURRENCY_1);
		else if (rnd < 1/2f) comp = JukeBox.playSound(ID_SFX_FLYING_CURRENCY_2);
		else if (rnd < 3/4f) comp = JukeBox.playSound(ID_SFX_FLYING_CURRENCY_3);
		else if (rnd < 1) comp = JukeBox.playSound(ID_SFX_FLYING_CURRENCY_4);
		
		
		comp.sfxView.volume = .5f;
	}
	/// <summary>
	/// Picks a random in-game track other than the last one, so the same track never plays twice in
	/// a row. With one excluded, two remain: rnd 0.7 times length 2 floors to index 1. Fade length
	/// 1 frame makes the switch nearly instant.
	/// </summary>
	public static void playRandomMusic()
	{
		// The list starts as the three in-game IDs 1, 2 and 3. Each call builds a new list, so
		// removing an entry never shrinks the pool for later calls.
		UnityScript.Lang.Array musicList = new UnityScript.Lang.Array(new int[]{ID_MUSIC_INGAME_1,ID_MUSIC_INGAME_2, ID_MUSIC_INGAME_3});
		Utils.RemoveFromArray(musicList, lastIngameMusic);
		
		// Multiplying by the current length and flooring gives an index from 0 to length minus 1.
		// For example, with three entries and rnd 0.5, 1.5 floors to 1, which picks ID 2. The
		// outer cast is needed because the Array stores its items as objects.
		int musicId = (int) musicList[(int)Math.floor(Math.random() * musicList.length)]; 
		
		// A fade of 1 frame makes gotoVolumeMod equal to 1, so the new track reaches full volume
		// in one step, and the old tracks are passed to fadeToDestroy(1).
		JukeBox.fadeToMusic(musicId, 1);
		
		// This is stored after the switch and read by playRandomMusicFade as well. Calls that
		// alternate between the two methods therefore still exclude the track picked by either of
		// them.
		lastIngameMusic = musicId;
			
	}
	
	/// <summary>
	/// Same pick as playRandomMusic, but fades over 60 frames.
	/// </summary>
	public static void playRandomMusicFade()
	{
		// This builds the same fresh three-ID pool as playRandomMusic and removes the same shared
		// last pick.
		UnityScript.Lang.Array musicList = new UnityScript.Lang.Array(new int[]{ID_MUSIC_INGAME_1,ID_MUSIC_INGAME_2, ID_MUSIC_INGAME_3});
		Utils.RemoveFromArray(musicList, lastIngameMusic);
		
		// The index is worked out as in playRandomMusic. With two remaining entries, rnd 0.4 gives
		// 0.8, which floors to index 0.
		int musicId = (int) musicList[(int)Math.floor(Math.random() * musicList.length)]; 
		
		// With 60 frames, the outgoing tracks get fadeToDestroy(60) and the new track starts at
		// volume 0, rising by 1/60 per step.
		JukeBox.fadeToMusic(musicId, 60);
		
		// Shared with playRandomMusic, so the next pick from either method skips this track.
		lastIngameMusic = musicId;
	}
	
	/// <summary>
	/// Only two of the four splash variants are used: 25% SPLASH_1, 75% SPLASH_4.
	/// </summary>
	public static void playRandomWaterDrop()
	{
		float rnd = Math.random();
		// For example, rnd 0.1 plays SPLASH_1, while rnd 0.3 fails the first test and plays
		// SPLASH_4.
		if (rnd < 1/4f) JukeBox.playSound(ID_SFX_SPLASH_1);
		else if (rnd < 1) JukeBox.playSound(ID_SFX_SPLASH_4);
	}
	/// <summary>
	/// Builds a throwaway instance only to trigger loading; the instance is not kept.
	/// </summary>
	public static void preloadSound(int soundId)
	{
		// This runs createSound's index lookup and reflection, so an invalid soundId fails here
		// before Preload is reached.
		Sound sound = createSound(soundId);
		sound.Preload();
	}
	
	/// <summary>
	/// Walks every registered ID in order, so it covers all sounds as long as static initialisation
	/// has run.
	/// </summary>
	public static void preloadAll()
	{
		// The length is read once, so any class registered during the loop would not be preloaded.
		// After static initialisation this covers IDs 0 to 109.
		int len = allSoundClass.length;
		// Because an ID equals its list index, the loop counter can be passed directly as the
		// sound ID.
		for (int i = 0; i < len; i++) 
			preloadSound(i);
	} 
	
	/// <summary>
	/// Loads only the tracks playRandomMusic and the flying chest music need.
	/// </summary>
	public static void preloadIngameSounds(){
		// Loads the three tracks that playRandomMusic and playRandomMusicFade choose from.
		preloadSound(ID_MUSIC_INGAME_1);
		preloadSound(ID_MUSIC_INGAME_2);
		preloadSound(ID_MUSIC_INGAME_3);
		// Loads the two flying chest tracks alongside the in-game pool. UI, ending and boss music
		// are left for preloadAll or for loading on first play.
		preloadSound(ID_MUSIC_FLYING_CHEST_WAIT);
		preloadSound(ID_MUSIC_FLYING_CHEST);
	}
}
