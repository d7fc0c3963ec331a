/*
 * Builds two global lookup tables of Sound objects by creating one instance of each listed
 * subclass: ALL_SOUNDS holds 103 effects and ALL_MUSICS holds 10 music tracks. Slot positions are
 * fixed by the assignment order in Init, so any code that reads these arrays by number depends on
 * that order staying put. Init must run before either array is read, since every slot is null
 * until then. In the subclasses shown here, creating an instance does not load audio: each one
 * loads its clip from Resources at "Sfx/<class name>" on its first GetClip call and keeps it in a
 * static field shared by all instances of that class.
 */
using UnityEngine;

[System.Serializable]
public class AllSounds {
	[System.NonSerialized]
	public static Sound[] ALL_SOUNDS = new Sound[103];

	[System.NonSerialized]
	public static Sound[] ALL_MUSICS = new Sound[10];
	
	/// <summary>
	/// Calling Init again puts new Sound objects in every slot. For the subclasses shown, the
	/// loaded clip is still reused, because the cache is a static field of the class and not of the
	/// instance.
	/// </summary>
	public static void Init() {
		// The index is the sound's identity for callers, so reordering or inserting lines shifts
		// every later sound to a different number.
		ALL_SOUNDS[0] = new SFX_BIG_EXPLOSION();
			ALL_SOUNDS[1] = new SFX_ENTER_PICKUP();
			ALL_SOUNDS[2] = new SFX_UI_MEGAPUNCH_01();
			ALL_SOUNDS[3] = new SFX_SPLASH_1();
			ALL_SOUNDS[4] = new SFX_VOICE_ACTING_END_3_OUCH();
			ALL_SOUNDS[5] = new SFX_ENTER_CANON();
			ALL_SOUNDS[6] = new SFX_MAXIMUM_THUNDERNESS();
			ALL_SOUNDS[7] = new SFX_HIT_KRAKEN_2();
			ALL_SOUNDS[8] = new SFX_REWARD_2();
			ALL_SOUNDS[9] = new SFX_BEEP();
			ALL_SOUNDS[10] = new SFX_DELETE();
			ALL_SOUNDS[11] = new SFX_FLYING_CURRENCY_3();
			ALL_SOUNDS[12] = new SFX_ENEMY_DIE_1();
			ALL_SOUNDS[13] = new SFX_METEOR_STRIKE_HIT();
			ALL_SOUNDS[14] = new SFX_CANON_3_LOAD_3();
			ALL_SOUNDS[15] = new SFX_CANON_4_LOAD_2();
			ALL_SOUNDS[16] = new SFX_UPGRADE_SIMPLE();
			ALL_SOUNDS[17] = new SFX_CANON_4_FIRE();
			ALL_SOUNDS[18] = new SFX_ROLLOVER();
			ALL_SOUNDS[19] = new SFX_WORKSHOP_MEGA_UPGRADE();
			ALL_SOUNDS[20] = new SFX_UI_MEGAPUNCH_03();
			ALL_SOUNDS[21] = new SFX_UI_REWARD_SMALL();
			ALL_SOUNDS[22] = new SFX_VOICE_ACTING_END_2_OH_GOD();
			ALL_SOUNDS[23] = new SFX_CANON_3_FIRE();
			ALL_SOUNDS[24] = new SFX_VOICE_ACTING_END_4_DUDE_WTF();
			ALL_SOUNDS[25] = new SFX_METEOR_STRIKE_2();
			ALL_SOUNDS[26] = new SFX_UI_OPEN_CHEST_BIG();
			ALL_SOUNDS[27] = new SFX_UI_BTN_PRESS();
			ALL_SOUNDS[28] = new SFX_LAST_BOSS_INTRO();
			ALL_SOUNDS[29] = new SFX_ENEMY_DIE_3();
			ALL_SOUNDS[30] = new SFX_METEOR_DOWN_FIRE();
			ALL_SOUNDS[31] = new SFX_LOTSOFBATS();
			ALL_SOUNDS[32] = new SFX_TRAP_SETTINGS();
			ALL_SOUNDS[33] = new SFX_AQUA_MINE_EXPLOSING();
			ALL_SOUNDS[34] = new SFX_ENEMY_DIE_5();
			ALL_SOUNDS[35] = new SFX_SWORD_SWING2();
			ALL_SOUNDS[36] = new SFX_VOICE_ACTING_END_1_SCARED();
			ALL_SOUNDS[37] = new SFX_CANON_1_LOAD_2();
			ALL_SOUNDS[38] = new SFX_CANON_OUT();
			ALL_SOUNDS[39] = new SFX_CANON_3_LOAD();
			ALL_SOUNDS[40] = new SFX_VOICE_ACTING_END_7_YEAH();
			ALL_SOUNDS[41] = new SFX_ENEMY_DIE_2();
			ALL_SOUNDS[42] = new SFX_UPGRADE_ATTITUDE_2();
			ALL_SOUNDS[43] = new SFX_TRANSITION_WOOSH_01();
			ALL_SOUNDS[44] = new SFX_PICKUP_BREAK();
			ALL_SOUNDS[45] = new SFX_METEOR_STRIKE_1();
			ALL_SOUNDS[46] = new SFX_BOSS1_SPECIAL();
			ALL_SOUNDS[47] = new SFX_UI_SELECT_ANGLE();
			ALL_SOUNDS[48] = new SFX_TRANSITION_WOOSH_03();
			ALL_SOUNDS[49] = new SFX_UI_SELECT_ANGLE_2();
			ALL_SOUNDS[50] = new SFX_THUNDER();
			ALL_SOUNDS[51] = new SFX_UI_BUY();
			ALL_SOUNDS[52] = new SFX_CANON_4_LOAD();
			ALL_SOUNDS[53] = new SFX_BOOM_DEEP();
			ALL_SOUNDS[54] = new SFX_UI_BONUS_BEEP();
			ALL_SOUNDS[55] = new SFX_CROWD();
			ALL_SOUNDS[56] = new SFX_UI_BTN_OK();
			ALL_SOUNDS[57] = new SFX_ENEMY_CHARGE_UP();
			ALL_SOUNDS[58] = new SFX_HUGE_COMBO_2();
			ALL_SOUNDS[59] = new SFX_UPGRADE_ATTITUDE();
			ALL_SOUNDS[60] = new SFX_SELL();
			ALL_SOUNDS[61] = new SFX_VOICE_ACTING_END_5_HE_WONT_STOP();
			ALL_SOUNDS[62] = new SFX_SWORD_SWING1();
			ALL_SOUNDS[63] = new SFX_ENTER_VINE();
			ALL_SOUNDS[64] = new SFX_VOICE_ACTING_END_9_LOL();
			ALL_SOUNDS[65] = new SFX_HEART();
			ALL_SOUNDS[66] = new SFX_FLYING_CURRENCY_2();
			ALL_SOUNDS[67] = new SFX_CANON_5_LOAD();
			ALL_SOUNDS[68] = new SFX_SPLASH_3();
			ALL_SOUNDS[69] = new SFX_FLYING_CURRENCY_4();
			ALL_SOUNDS[70] = new SFX_ERROR();
			ALL_SOUNDS[71] = new SFX_WEAPON_AIRSTRIKE();
			ALL_SOUNDS[72] = new SFX_VOICE_ACTING_END_8_JUSTLIKEINTHEBIBLE();
			ALL_SOUNDS[73] = new SFX_ENTER_BLOB();
			ALL_SOUNDS[74] = new SFX_REWARD();
			ALL_SOUNDS[75] = new SFX_UI_TRANSITION_OPEN();
			ALL_SOUNDS[76] = new SFX_ENEMY_DIE_4();
			ALL_SOUNDS[77] = new SFX_HIT_SPIDER();
			ALL_SOUNDS[78] = new SFX_SPLASH_4();
			ALL_SOUNDS[79] = new SFX_ENEMY_DIE_6();
			ALL_SOUNDS[80] = new SFX_CANON_3_LOAD_2();
			ALL_SOUNDS[81] = new SFX_SPLASH_2();
			ALL_SOUNDS[82] = new SFX_ENEMY_DIE_8();
			ALL_SOUNDS[83] = new SFX_SPLASH_WATER();
			ALL_SOUNDS[84] = new SFX_FLYING_CURRENCY_1();
			ALL_SOUNDS[85] = new SFX_VOICE_ACTING_END_6_HOW_ABOUT_THIS();
			ALL_SOUNDS[86] = new SFX_UI_MEGAPUNCH_02();
			ALL_SOUNDS[87] = new SFX_CANON_5_FIRE();
			ALL_SOUNDS[88] = new SFX_ENTER_BLOB_2();
			ALL_SOUNDS[89] = new SFX_ENEMY_DIE_7();
			ALL_SOUNDS[90] = new SFX_HERO_CHARGE_UP_END();
			ALL_SOUNDS[91] = new SFX_TRANSITION_WOOSH_04();
			ALL_SOUNDS[92] = new SFX_CANON_1_LOAD_1();
			ALL_SOUNDS[93] = new SFX_UI_BONUS_BEEP_2();
			ALL_SOUNDS[94] = new SFX_HIT_KRAKEN();
			ALL_SOUNDS[95] = new SFX_UI_MEDAL_MINIGAME();
			ALL_SOUNDS[96] = new SFX_VOICE_ACTING_END_10_LOL2();
			ALL_SOUNDS[97] = new SFX_CANON_5_LOAD_2();
			ALL_SOUNDS[98] = new SFX_DEVICE_WOOD();
			ALL_SOUNDS[99] = new SFX_CANON_2_LOAD();
			ALL_SOUNDS[100] = new SFX_TRANSITION_WOOSH_02();
			ALL_SOUNDS[101] = new SFX_HUGE_COMBO_1();
			// Index 102 is the last slot. With all 0 to 102 assigned, no ALL_SOUNDS entry stays
			// null after Init.
			ALL_SOUNDS[102] = new SFX_CANON_5_FIRE_2();
		
		// Filled the same way as ALL_SOUNDS, and the index again identifies the track.
		ALL_MUSICS[0] = new MUSIC_FLYING_CHEST();
		ALL_MUSICS[1] = new MUSIC_INGAME_BOSS();
		ALL_MUSICS[2] = new MUSIC_INGAME_3();
		ALL_MUSICS[3] = new MUSIC_INGAME_BOSS_INTRO();
		ALL_MUSICS[4] = new MUSIC_UI_LOOP();
		ALL_MUSICS[5] = new MUSIC_INGAME_2();
		ALL_MUSICS[6] = new MUSIC_INGAME_1();
		ALL_MUSICS[7] = new MUSIC_FLYING_CHEST_WAIT();
		ALL_MUSICS[8] = new MUSIC_ENDING();
		// Slot 9 holds SFX_INTRO, a Sound subclass like the others, so it is reached through
		// ALL_MUSICS and not ALL_SOUNDS.
		ALL_MUSICS[9] = new SFX_INTRO();
	}
}
