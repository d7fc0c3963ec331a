/// <summary>
/// Builds a registry, while the class's static fields initialize, that maps integer IDs to
/// animation types and creates animation objects from those IDs. Each ID field calls pushClassLink
/// with a type, which appends it to the shared allAnimationClass list and returns its position, so
/// an ID is the type's index in registration order. Button fields call pushBtnLink instead, which
/// registers nothing and yields -1. At run time createAnimationInstance turns an ID back into a new
/// object through reflection, getClassAt and getNbClass expose the list, and the impact helpers
/// pick one of two impact IDs and can place a UI effect at the mouse. Everything depends on static
/// initializer order: the list must exist before the first ID field runs, and each ID keeps its
/// value only while the field order stays the same.
/// </summary>
[System.Serializable]
public class AnimationFactory
{
   
	/// <summary>
	/// Shared list of registered types, indexed by ID. C# runs static field initializers in textual
	/// order, so this declaration must stay above every pushClassLink field. If it moved below
	/// them, the list would still be null when the first push runs, and static initialization of
	/// the class would fail with a NullReferenceException wrapped in a TypeInitializationException.
	/// </summary>
	[System.NonSerialized]
	public static VectorFlash<System.Type> allAnimationClass = new VectorFlash< System.Type >() ;

	/// <summary>
	/// This is the first registration, so the newly created list takes its first slot here and
	/// EMPTY becomes 0. Every later class ID is one more than the class field before it. The base
	/// FlashAnimation type sits in this slot, so createAnimationInstance(EMPTY) builds a plain
	/// FlashAnimation rather than a subclass.
	/// </summary>
	[System.NonSerialized]
	public static int EMPTY = pushClassLink(typeof(FlashAnimation)) ; 
	
	/// <summary>
	/// How the numbering works: after EMPTY is pushed the length is 1, this push makes it 2, and
	/// pushClassLink returns 2 - 1 = 1. The next field below then gets 2, and so on down the file.
	/// Moving or inserting a field shifts every class ID after it, so any stored or hard-coded
	/// integer copy of an ID would then name a different type.
	/// </summary>
	[System.NonSerialized]
	public static int ID_FX_GEAR_IN_BACK = pushClassLink(typeof(FX_GEAR_IN_BACK)) ; 

	/// <summary>
	/// The four rock types sit on adjacent lines, so ID_FX_ROCK1 through ID_FX_ROCK4 are
	/// consecutive and ID_FX_ROCK1 + k gives rock k + 1 for k from 0 to 3. This holds only while
	/// nothing is inserted between them.
	/// </summary>
	[System.NonSerialized]
	public static int ID_FX_ROCK1 = pushClassLink(typeof(FX_ROCK1)) ; 

	[System.NonSerialized]
	public static int ID_FX_ROCK2 = pushClassLink(typeof(FX_ROCK2)) ; 

	[System.NonSerialized]
	public static int ID_FX_ROCK3 = pushClassLink(typeof(FX_ROCK3)) ; 

	[System.NonSerialized]
	public static int ID_FX_ROCK4 = pushClassLink(typeof(FX_ROCK4)) ; 

	[System.NonSerialized]
	public static int ID_FX_ROCK_FACEDOWN = pushClassLink(typeof(FX_ROCK_FACEDOWN)) ; 

	/// <summary>
	/// The three flyer piece IDs are consecutive, so ID_FX_FLYER_PIECE01 + 2 equals
	/// ID_FX_FLYER_PIECE03 for as long as this field order holds.
	/// </summary>
	[System.NonSerialized]
	public static int ID_FX_FLYER_PIECE01 = pushClassLink(typeof(FX_FLYER_PIECE01)) ; 

	[System.NonSerialized]
	public static int ID_FX_FLYER_PIECE02 = pushClassLink(typeof(FX_FLYER_PIECE02)) ; 

	[System.NonSerialized]
	public static int ID_FX_FLYER_PIECE03 = pushClassLink(typeof(FX_FLYER_PIECE03)) ; 

	[System.NonSerialized]
	public static int ID_FX_RUNNING_SMOKE = pushClassLink(typeof(FX_RUNNING_SMOKE)) ; 

	[System.NonSerialized]
	public static int ID_FX_THUNDERNESS = pushClassLink(typeof(FX_THUNDERNESS)) ; 

	[System.NonSerialized]
	public static int ID_FX_BOAT_BACKGROUNDCHANGE = pushClassLink(typeof(FX_BOAT_BACKGROUNDCHANGE)) ; 

	[System.NonSerialized]
	public static int ID_FX_ROCKSTAND = pushClassLink(typeof(FX_ROCKSTAND)) ; 

	[System.NonSerialized]
	public static int ID_FX_MINIGAME3_FLYER_HIT = pushClassLink(typeof(FX_MINIGAME3_FLYER_HIT)) ; 

	[System.NonSerialized]
	public static int ID_FX_MINIGAME3_FLYER_IDLE = pushClassLink(typeof(FX_MINIGAME3_FLYER_IDLE)) ; 

	[System.NonSerialized]
	public static int ID_FX_MINIGAME3_ICONX2 = pushClassLink(typeof(FX_MINIGAME3_ICONX2)) ; 

	[System.NonSerialized]
	public static int ID_FX_MINIGAME3_AQUA_MINE = pushClassLink(typeof(FX_MINIGAME3_AQUA_MINE)) ; 

	[System.NonSerialized]
	public static int ID_FX_BLOODPUFF1 = pushClassLink(typeof(FX_BLOODPUFF1)) ; 

	[System.NonSerialized]
	public static int ID_FX_BIG_LINE = pushClassLink(typeof(FX_BIG_LINE)) ; 

	[System.NonSerialized]
	public static int ID_FX_ARROW_MINIGAME3 = pushClassLink(typeof(FX_ARROW_MINIGAME3)) ; 

	[System.NonSerialized]
	public static int ID_FX_UPGRADESTRUCTURE = pushClassLink(typeof(FX_UPGRADESTRUCTURE)) ; 

	[System.NonSerialized]
	public static int ID_FX_TUTOPOWERSMASHLASTBOSS = pushClassLink(typeof(FX_TUTOPOWERSMASHLASTBOSS)) ; 

	[System.NonSerialized]
	public static int ID_FX_START_EDGE = pushClassLink(typeof(FX_START_EDGE)) ; 

	[System.NonSerialized]
	public static int ID_FX_NOAH_IDLE = pushClassLink(typeof(FX_NOAH_IDLE)) ; 

	[System.NonSerialized]
	public static int ID_FX_NOAH_INTRO = pushClassLink(typeof(FX_NOAH_INTRO)) ; 

	[System.NonSerialized]
	public static int ID_FX_NOAH_INTRO_QUOTE = pushClassLink(typeof(FX_NOAH_INTRO_QUOTE)) ; 

	[System.NonSerialized]
	public static int ID_FX_NOAH_QUOTE_1 = pushClassLink(typeof(FX_NOAH_QUOTE_1)) ; 

	[System.NonSerialized]
	public static int ID_FX_NOAH_QUOTE_2 = pushClassLink(typeof(FX_NOAH_QUOTE_2)) ; 

	[System.NonSerialized]
	public static int ID_FX_NOAH_QUOTE_3 = pushClassLink(typeof(FX_NOAH_QUOTE_3)) ; 

	[System.NonSerialized]
	public static int ID_FX_NOAH_QUOTE_LOSE = pushClassLink(typeof(FX_NOAH_QUOTE_LOSE)) ; 

	[System.NonSerialized]
	public static int ID_FX_CHEST = pushClassLink(typeof(FX_CHEST)) ; 

	[System.NonSerialized]
	public static int ID_FX_TRAVEL_TIME_LOOP2 = pushClassLink(typeof(FX_TRAVEL_TIME_LOOP2)) ; 

	[System.NonSerialized]
	public static int ID_FX_THUNDERSTORM = pushClassLink(typeof(FX_THUNDERSTORM)) ; 

	[System.NonSerialized]
	public static int ID_FX_BONUS_CHEST = pushClassLink(typeof(FX_BONUS_CHEST)) ; 

	[System.NonSerialized]
	public static int ID_FX_LASTBOSSPLANK = pushClassLink(typeof(FX_LASTBOSSPLANK)) ; 

	[System.NonSerialized]
	public static int ID_FX_SPLASH = pushClassLink(typeof(FX_SPLASH)) ; 

	[System.NonSerialized]
	public static int ID_FX_WEAPON_IMPACT_EXPLOSION = pushClassLink(typeof(FX_WEAPON_IMPACT_EXPLOSION)) ; 

	/// <summary>
	/// The cash effects 1 to 4 are registered back to back, so their IDs are four consecutive
	/// integers starting at ID_FX_CASH1.
	/// </summary>
	[System.NonSerialized]
	public static int ID_FX_CASH1 = pushClassLink(typeof(FX_CASH1)) ; 

	[System.NonSerialized]
	public static int ID_FX_CASH2 = pushClassLink(typeof(FX_CASH2)) ; 

	[System.NonSerialized]
	public static int ID_FX_CASH3 = pushClassLink(typeof(FX_CASH3)) ; 

	[System.NonSerialized]
	public static int ID_FX_CASH4 = pushClassLink(typeof(FX_CASH4)) ; 

	/// <summary>
	/// Clouds are not registered in variant order. If ID_FX_CLOUD1_1 is n, the first variant of
	/// clouds 2 to 5 takes n+1 to n+4, then CLOUD1_2 is n+5, CLOUD1_3 is n+6 and CLOUD2_2 is n+7.
	/// An offset computed from the cloud and variant numbers would therefore point at the wrong
	/// type.
	/// </summary>
	[System.NonSerialized]
	public static int ID_FX_CLOUD1_1 = pushClassLink(typeof(FX_CLOUD1_1)) ; 

	[System.NonSerialized]
	public static int ID_FX_CLOUD2_1 = pushClassLink(typeof(FX_CLOUD2_1)) ; 

	[System.NonSerialized]
	public static int ID_FX_CLOUD3_1 = pushClassLink(typeof(FX_CLOUD3_1)) ; 

	[System.NonSerialized]
	public static int ID_FX_CLOUD4_1 = pushClassLink(typeof(FX_CLOUD4_1)) ; 

	[System.NonSerialized]
	public static int ID_FX_CLOUD5_1 = pushClassLink(typeof(FX_CLOUD5_1)) ; 

	[System.NonSerialized]
	public static int ID_FX_CLOUD1_2 = pushClassLink(typeof(FX_CLOUD1_2)) ; 

	[System.NonSerialized]
	public static int ID_FX_CLOUD1_3 = pushClassLink(typeof(FX_CLOUD1_3)) ; 

	[System.NonSerialized]
	public static int ID_FX_CLOUD2_2 = pushClassLink(typeof(FX_CLOUD2_2)) ; 

	[System.NonSerialized]
	public static int ID_FX_CLOUD2_3 = pushClassLink(typeof(FX_CLOUD2_3)) ; 

	[System.NonSerialized]
	public static int ID_FX_CLOUD3_2 = pushClassLink(typeof(FX_CLOUD3_2)) ; 

	[System.NonSerialized]
	public static int ID_FX_CLOUD3_3 = pushClassLink(typeof(FX_CLOUD3_3)) ; 

	[System.NonSerialized]
	public static int ID_FX_CLOUD4_2 = pushClassLink(typeof(FX_CLOUD4_2)) ; 

	[System.NonSerialized]
	public static int ID_FX_CLOUD4_3 = pushClassLink(typeof(FX_CLOUD4_3)) ; 

	[System.NonSerialized]
	public static int ID_FX_CLOUD5_2 = pushClassLink(typeof(FX_CLOUD5_2)) ; 

	[System.NonSerialized]
	public static int ID_FX_CLOUD5_3 = pushClassLink(typeof(FX_CLOUD5_3)) ; 

	[System.NonSerialized]
	public static int ID_FX_MISSED = pushClassLink(typeof(FX_MISSED)) ; 

	[System.NonSerialized]
	public static int ID_FX_CLOSE_CALL = pushClassLink(typeof(FX_CLOSE_CALL))	;

	/// <summary>
	/// Each ground and parallax group lists levels 1 to 3 in order. Within one group, the level-1
	/// ID plus (level - 1) gives that level's ID. The groups follow one another, so
	/// ID_FX_PARALLAX1_LEVEL1 equals ID_FX_GROUND_LEVEL3 + 1.
	/// </summary>
	[System.NonSerialized]
	public static int ID_FX_GROUND_LEVEL1 = pushClassLink(typeof(FX_GROUND_LEVEL1)) ; 

	[System.NonSerialized]
	public static int ID_FX_GROUND_LEVEL2 = pushClassLink(typeof(FX_GROUND_LEVEL2)) ; 

	[System.NonSerialized]
	public static int ID_FX_GROUND_LEVEL3 = pushClassLink(typeof(FX_GROUND_LEVEL3)) ; 

	[System.NonSerialized]
	public static int ID_FX_PARALLAX1_LEVEL1 = pushClassLink(typeof(FX_PARALLAX1_LEVEL1)) ; 

	[System.NonSerialized]
	public static int ID_FX_PARALLAX1_LEVEL2 = pushClassLink(typeof(FX_PARALLAX1_LEVEL2)) ; 

	[System.NonSerialized]
	public static int ID_FX_PARALLAX1_LEVEL3 = pushClassLink(typeof(FX_PARALLAX1_LEVEL3)) ; 

	[System.NonSerialized]
	public static int ID_FX_PARALLAX2_LEVEL1 = pushClassLink(typeof(FX_PARALLAX2_LEVEL1)) ; 

	[System.NonSerialized]
	public static int ID_FX_PARALLAX2_LEVEL2 = pushClassLink(typeof(FX_PARALLAX2_LEVEL2)) ; 

	[System.NonSerialized]
	public static int ID_FX_PARALLAX2_LEVEL3 = pushClassLink(typeof(FX_PARALLAX2_LEVEL3)) ; 

	/// <summary>
	/// Hit quotes 0 to 5 are followed directly by intro quotes 0 to 5. As a result,
	/// ID_FX_CHEST_QUOTE_HIT_0 + k is hit quote k, and ID_FX_CHEST_QUOTE_INTRO_0 equals
	/// ID_FX_CHEST_QUOTE_HIT_0 + 6.
	/// </summary>
	[System.NonSerialized]
	public static int ID_FX_CHEST_QUOTE_HIT_0 = pushClassLink(typeof(FX_CHEST_QUOTE_HIT_0)) ; 

	[System.NonSerialized]
	public static int ID_FX_CHEST_QUOTE_HIT_1 = pushClassLink(typeof(FX_CHEST_QUOTE_HIT_1)) ; 

	[System.NonSerialized]
	public static int ID_FX_CHEST_QUOTE_HIT_2 = pushClassLink(typeof(FX_CHEST_QUOTE_HIT_2)) ; 

	[System.NonSerialized]
	public static int ID_FX_CHEST_QUOTE_HIT_3 = pushClassLink(typeof(FX_CHEST_QUOTE_HIT_3)) ; 

	[System.NonSerialized]
	public static int ID_FX_CHEST_QUOTE_HIT_4 = pushClassLink(typeof(FX_CHEST_QUOTE_HIT_4)) ;
	
	[System.NonSerialized]
	public static int ID_FX_CHEST_QUOTE_HIT_5 = pushClassLink(typeof(FX_CHEST_QUOTE_HIT_5)) ; 

	[System.NonSerialized]
	public static int ID_FX_CHEST_QUOTE_INTRO_0 = pushClassLink(typeof(FX_CHEST_QUOTE_INTRO_0)) ; 

	[System.NonSerialized]
	public static int ID_FX_CHEST_QUOTE_INTRO_1 = pushClassLink(typeof(FX_CHEST_QUOTE_INTRO_1)) ; 

	[System.NonSerialized]
	public static int ID_FX_CHEST_QUOTE_INTRO_2 = pushClassLink(typeof(FX_CHEST_QUOTE_INTRO_2)) ; 

	[System.NonSerialized]
	public static int ID_FX_CHEST_QUOTE_INTRO_3 = pushClassLink(typeof(FX_CHEST_QUOTE_INTRO_3)) ; 

	[System.NonSerialized]
	public static int ID_FX_CHEST_QUOTE_INTRO_4 = pushClassLink(typeof(FX_CHEST_QUOTE_INTRO_4)) ; 

	[System.NonSerialized]
	public static int ID_FX_CHEST_QUOTE_INTRO_5 = pushClassLink(typeof(FX_CHEST_QUOTE_INTRO_5)) ; 

	/// <summary>
	/// Enemy types continue the same counter as the effects above. The grouping is only textual,
	/// and no separate range or base value marks where enemies begin.
	/// </summary>
	[System.NonSerialized]
	public static int ID_ENEMY_BLOB_IDLE = pushClassLink(typeof(ENEMY_BLOB_IDLE)) ; 

	[System.NonSerialized]
	public static int ID_ENEMY_BLOB_SPLASHIN = pushClassLink(typeof(ENEMY_BLOB_SPLASHIN)) ; 

	[System.NonSerialized]
	public static int ID_ENEMY_CANON_IDLE = pushClassLink(typeof(ENEMY_CANON_IDLE)) ; 

	[System.NonSerialized]
	public static int ID_ENEMY_CANON_MONSTERIN = pushClassLink(typeof(ENEMY_CANON_MONSTERIN)) ; 

	[System.NonSerialized]
	public static int ID_ENEMY_CANON_FIRE = pushClassLink(typeof(ENEMY_CANON_FIRE)) ; 

	[System.NonSerialized]
	public static int ID_ENEMY_FLYER_BIG_IDLE = pushClassLink(typeof(ENEMY_FLYER_BIG_IDLE)) ; 
	
	[System.NonSerialized]
	public static int ID_ENEMY_BIG_FLYER_HIT = pushClassLink(typeof(ENEMY_BIG_FLYER_HIT)) ; 
	[System.NonSerialized]
	public static int ID_ENEMY_AQUA_MINE = pushClassLink(typeof(ENEMY_AQUA_MINE)) ; 

	[System.NonSerialized]
	public static int ID_ENEMY_FLYER_DEATH = pushClassLink(typeof(ENEMY_FLYER_DEATH)) ; 

	[System.NonSerialized]
	public static int ID_ENEMY_FLYER_IDLE = pushClassLink(typeof(ENEMY_FLYER_IDLE)) ; 

	[System.NonSerialized]
	public static int ID_ENEMY_RUNNER_DIE = pushClassLink(typeof(ENEMY_RUNNER_DIE))	 ; 
	
	[System.NonSerialized]
	public static int ID_ENEMY_RUNNER_RUN = pushClassLink(typeof(ENEMY_RUNNER_RUN)) ; 

	[System.NonSerialized]
	public static int ID_ENEMY_VINE_IDLE = pushClassLink(typeof(ENEMY_VINE_IDLE)) 	; 

	[System.NonSerialized]
	public static int ID_ENEMY_VINE_OPEN = pushClassLink(typeof(ENEMY_VINE_OPEN)); 
	
	/// <summary>
	/// The four cash bag idle variants take consecutive IDs, so the variant number minus one can be
	/// added to ID_ENEMY_CASHBAG_IDLE_1.
	/// </summary>
	[System.NonSerialized]
	public static int ID_ENEMY_CASHBAG_IDLE_1 = pushClassLink(typeof(ENEMY_CASHBAG_IDLE_1))	 ; 

	[System.NonSerialized]
	public static int ID_ENEMY_CASHBAG_IDLE_2 = pushClassLink(typeof(ENEMY_CASHBAG_IDLE_2)) ; 

	[System.NonSerialized]
	public static int ID_ENEMY_CASHBAG_IDLE_3 = pushClassLink(typeof(ENEMY_CASHBAG_IDLE_3)) ; 

	[System.NonSerialized]
	public static int ID_ENEMY_CASHBAG_IDLE_4 = pushClassLink(typeof(ENEMY_CASHBAG_IDLE_4)) ; 

	[System.NonSerialized]
	public static int ID_FX_ROCK_GROUND = pushClassLink(typeof(FX_ROCK_GROUND)) ; 

	[System.NonSerialized]
	public static int ID_FX_ROCK_GROUND_SMOKE = pushClassLink(typeof(FX_ROCK_GROUND_SMOKE)) ; 

	[System.NonSerialized]
	public static int ID_FX_ROCK_CRUMBLING = pushClassLink(typeof(FX_ROCK_CRUMBLING)) ; 

	[System.NonSerialized]
	public static int ID_FX_ROCK_GROUND_SLIDE = pushClassLink(typeof(FX_ROCK_GROUND_SLIDE)) ; 

	[System.NonSerialized]
	public static int ID_FX_ROCK_GROUND_WITHOUT_BACK = pushClassLink(typeof(FX_ROCK_GROUND_WITHOUT_BACK)) ; 

	/// <summary>
	/// Monster state types begin here and run down to ID_MONSTER_DISAPPEAR. Their relative order
	/// matters for the comparison with the minigame 2 set further down.
	/// </summary>
	[System.NonSerialized]
	public static int ID_MONSTER_CRASHED = pushClassLink(typeof(MONSTER_CRASHED)) ; 

	[System.NonSerialized]
	public static int ID_MONSTER_GOINGDOWN = pushClassLink(typeof(MONSTER_GOINGDOWN)) ; 

	[System.NonSerialized]
	public static int ID_MONSTER_GOINGUP = pushClassLink(typeof(MONSTER_GOINGUP)) ; 

	[System.NonSerialized]
	public static int ID_MONSTER_IDLE = pushClassLink(typeof(MONSTER_IDLE)) ; 

	[System.NonSerialized]
	public static int ID_MONSTER_REBOUND1 = pushClassLink(typeof(MONSTER_REBOUND1))	 ; 
	
	[System.NonSerialized]
	public static int ID_MONSTER_REBOUND2 = pushClassLink(typeof(MONSTER_REBOUND2)) ; 

	[System.NonSerialized]
	public static int ID_MONSTER_REBOUND3 = pushClassLink(typeof(MONSTER_REBOUND3))	 ; 
	
	[System.NonSerialized]
	public static int ID_MONSTER_RUN = pushClassLink(typeof(MONSTER_RUN)) ; 

	[System.NonSerialized]
	public static int ID_MONSTER_UPTODOWN = pushClassLink(typeof(MONSTER_UPTODOWN)) ; 

	[System.NonSerialized]
	public static int ID_MONSTER_DASH = pushClassLink(typeof(MONSTER_DASH)) ; 

	[System.NonSerialized]
	public static int ID_MONSTER_METEOR = pushClassLink(typeof(MONSTER_METEOR)) ; 

	[System.NonSerialized]
	public static int ID_MONSTER_STUCKINGROUND = pushClassLink(typeof(MONSTER_STUCKINGROUND)) ; 

	[System.NonSerialized]
	public static int ID_MONSTER_FACEDOWN = pushClassLink(typeof(MONSTER_FACEDOWN))	 ; 

	[System.NonSerialized]
	public static int ID_MONSTER_FLIP = pushClassLink(typeof(MONSTER_FLIP))	 ; 
	
	[System.NonSerialized]
	public static int ID_MONSTER_SLIDING = pushClassLink(typeof(MONSTER_SLIDING)) ; 

	[System.NonSerialized]
	public static int ID_MONSTER_RECOVER = pushClassLink(typeof(MONSTER_RECOVER)) ; 

	[System.NonSerialized]
	public static int ID_MONSTER_DISAPPEAR = pushClassLink(typeof(MONSTER_DISAPPEAR)) ; 

	/// <summary>
	/// These effect types sit between the two monster groups, which widens the gap between each
	/// ID_MONSTER_ state and its ID_MINIGAME2_MONSTER_ counterpart but keeps that gap the same for
	/// the aligned states.
	/// </summary>
	[System.NonSerialized]
	public static int ID_FX_EXPLOSIONMINIGAME1 = pushClassLink(typeof(FX_EXPLOSIONMINIGAME1))	 ; 
	
	[System.NonSerialized]
	public static int ID_FX_CANNON_BLAST = pushClassLink(typeof(FX_CANNON_BLAST))	 ; 
	
	[System.NonSerialized]
	public static int ID_FX_GROUND_MINIGAME2 = pushClassLink(typeof(FX_GROUND_MINIGAME2))	 ; 
	
	[System.NonSerialized]
	public static int ID_FX_TUTO_FINGER = pushClassLink(typeof(FX_TUTO_FINGER)) ; 

	[System.NonSerialized]
	public static int ID_FX_MINIGAME2_LEFT = pushClassLink(typeof(FX_MINIGAME2_LEFT)) ; 

	[System.NonSerialized]
	public static int ID_FX_MINIGAME2_RIGHT = pushClassLink(typeof(FX_MINIGAME2_RIGHT)) ; 

	[System.NonSerialized]
	public static int ID_FX_GOOD = pushClassLink(typeof(FX_GOOD)) ; 

	/// <summary>
	/// IMPACT1 and IMPACT2 are the pair that getRandomImpactFX and createStaticUiFxImpact choose
	/// between. Both helpers read these fields at call time, so they follow any renumbering
	/// automatically.
	/// </summary>
	[System.NonSerialized]
	public static int ID_FX_IMPACT1 = pushClassLink(typeof(FX_IMPACT1)) ; 

	[System.NonSerialized]
	public static int ID_FX_IMPACT2 = pushClassLink(typeof(FX_IMPACT2)) ; 

	/// <summary>
	/// The combo effects exist only for multipliers 2, 3, 4 and 7, and they take four consecutive
	/// IDs. ID_FX_X7COMBO is ID_FX_X2COMBO + 3, not + 5, so an ID cannot be derived from the
	/// multiplier by adding an offset.
	/// </summary>
	[System.NonSerialized]
	public static int ID_FX_X2COMBO = pushClassLink(typeof(FX_X2COMBO)) ; 

	[System.NonSerialized]
	public static int ID_FX_X3COMBO = pushClassLink(typeof(FX_X3COMBO)) ; 

	[System.NonSerialized]
	public static int ID_FX_X4COMBO = pushClassLink(typeof(FX_X4COMBO)) ; 

	[System.NonSerialized]
	public static int ID_FX_X7COMBO = pushClassLink(typeof(FX_X7COMBO)) ; 

	/// <summary>
	/// This group repeats the monster states without DASH, METEOR, STUCKINGROUND, FACEDOWN, FLIP
	/// and SLIDING. For the nine states from CRASHED through UPTODOWN, ID_MINIGAME2_MONSTER_X minus
	/// ID_MONSTER_X is the same value. RECOVER and DISAPPEAR sit six places closer, because the
	/// main group registers those six extra states before them.
	/// </summary>
	[System.NonSerialized]
	public static int ID_MINIGAME2_MONSTER_CRASHED = pushClassLink(typeof(MINIGAME2_MONSTER_CRASHED)) ; 

	[System.NonSerialized]
	public static int ID_MINIGAME2_MONSTER_GOINGDOWN = pushClassLink(typeof(MINIGAME2_MONSTER_GOINGDOWN)) ; 

	[System.NonSerialized]
	public static int ID_MINIGAME2_MONSTER_GOINGUP = pushClassLink(typeof(MINIGAME2_MONSTER_GOINGUP)) ; 

	[System.NonSerialized]
	public static int ID_MINIGAME2_MONSTER_IDLE = pushClassLink(typeof(MINIGAME2_MONSTER_IDLE))	 ; 
	
	[System.NonSerialized]
	public static int ID_MINIGAME2_MONSTER_REBOUND1 = pushClassLink(typeof(MINIGAME2_MONSTER_REBOUND1))	 ; 
	
	[System.NonSerialized]
	public static int ID_MINIGAME2_MONSTER_REBOUND2 = pushClassLink(typeof(MINIGAME2_MONSTER_REBOUND2)) ; 

	[System.NonSerialized]
	public static int ID_MINIGAME2_MONSTER_REBOUND3 = pushClassLink(typeof(MINIGAME2_MONSTER_REBOUND3))	 ; 
	
	[System.NonSerialized]
	public static int ID_MINIGAME2_MONSTER_RUN = pushClassLink(typeof(MINIGAME2_MONSTER_RUN)) ; 

	[System.NonSerialized]
	public static int ID_MINIGAME2_MONSTER_UPTODOWN = pushClassLink(typeof(MINIGAME2_MONSTER_UPTODOWN)) ; 

	[System.NonSerialized]
	public static int ID_MINIGAME2_MONSTER_RECOVER = pushClassLink(typeof(MINIGAME2_MONSTER_RECOVER)) ; 

	[System.NonSerialized]
	public static int ID_MINIGAME2_MONSTER_DISAPPEAR = pushClassLink(typeof(MINIGAME2_MONSTER_DISAPPEAR)) ; 
	
	/// <summary>
	/// The minigame 4 and 5 effects and the last-boss missile continue the count. Nothing in this
	/// file separates minigames by ID range.
	/// </summary>
	[System.NonSerialized]
	public static int ID_FX_MINIGAME4_EXCLAMATION_MARK = pushClassLink(typeof(FX_MINIGAME4_EXCLAMATION_MARK)) ; 
	
	[System.NonSerialized]
	public static int ID_FX_MINIGAME4_EXCLAMATION_MISSILE = pushClassLink(typeof(FX_MINIGAME4_EXCLAMATION_MISSILE)) ; 
	
	[System.NonSerialized]
	public static int ID_FX_MINIGAME4_TUTO = pushClassLink(typeof(FX_MINIGAME4_TUTO)) ; 

	[System.NonSerialized]
	public static int ID_FX_SMOKE = pushClassLink(typeof(FX_SMOKE)) ; 

	[System.NonSerialized]
	public static int ID_FX_MINIGAME5_EXCLAMATION_MARK = pushClassLink(typeof(FX_MINIGAME5_EXCLAMATION_MARK)) ; 

	[System.NonSerialized]
	public static int ID_FX_MISSILE_LASTBOSS = pushClassLink(typeof(FX_MISSILE_LASTBOSS)) ; 

	/// <summary>
	/// Contraption states are registered in an irregular order. For contraption 1, FIREMAX comes
	/// before FIRE; for contraption 2, FIRE comes before FIREMAX. IDLE and LOADED for contraptions
	/// 1 and 2 are added only after contraption 4. The contraption number and state therefore
	/// cannot be turned into an ID by arithmetic, and each must be read from its own field.
	/// </summary>
	[System.NonSerialized]
	public static int ID_CONTRAPTION_1_FIREMAX = pushClassLink(typeof(CONTRAPTION_1_FIREMAX)) ; 

	[System.NonSerialized]
	public static int ID_CONTRAPTION_1_FIRE = pushClassLink(typeof(CONTRAPTION_1_FIRE)) ; 

	[System.NonSerialized]
	public static int ID_CONTRAPTION_1_LOAD = pushClassLink(typeof(CONTRAPTION_1_LOAD)) ; 

	[System.NonSerialized]
	public static int ID_CONTRAPTION_2_FIRE = pushClassLink(typeof(CONTRAPTION_2_FIRE)) ; 

	[System.NonSerialized]
	public static int ID_CONTRAPTION_2_FIREMAX = pushClassLink(typeof(CONTRAPTION_2_FIREMAX))	 ; 
	
	[System.NonSerialized]
	public static int ID_CONTRAPTION_2_LOAD = pushClassLink(typeof(CONTRAPTION_2_LOAD)) ; 

	[System.NonSerialized]
	public static int ID_CONTRAPTION_3_FIRE = pushClassLink(typeof(CONTRAPTION_3_FIRE)) ; 

	[System.NonSerialized]
	public static int ID_CONTRAPTION_3_IDLE = pushClassLink(typeof(CONTRAPTION_3_IDLE)) ; 

	[System.NonSerialized]
	public static int ID_CONTRAPTION_3_LOAD = pushClassLink(typeof(CONTRAPTION_3_LOAD)) ; 

	[System.NonSerialized]
	public static int ID_CONTRAPTION_4_FIRE = pushClassLink(typeof(CONTRAPTION_4_FIRE)) ; 

	[System.NonSerialized]
	public static int ID_CONTRAPTION_4_IDLE = pushClassLink(typeof(CONTRAPTION_4_IDLE)) ; 

	[System.NonSerialized]
	public static int ID_CONTRAPTION_4_LOAD = pushClassLink(typeof(CONTRAPTION_4_LOAD)) ; 

	[System.NonSerialized]
	public static int ID_CONTRAPTION_4_LOADED = pushClassLink(typeof(CONTRAPTION_4_LOADED)) ; 

	/// <summary>
	/// These late entries give contraption 1 its IDLE and LOADED states. They lie after all of
	/// contraption 4's states, so ID_CONTRAPTION_1_IDLE is larger than ID_CONTRAPTION_4_LOADED.
	/// </summary>
	[System.NonSerialized]
	public static int ID_CONTRAPTION_1_IDLE = pushClassLink(typeof(CONTRAPTION_1_IDLE)) ; 

	[System.NonSerialized]
	public static int ID_CONTRAPTION_1_LOADED = pushClassLink(typeof(CONTRAPTION_1_LOADED)) ; 

	[System.NonSerialized]
	public static int ID_CONTRAPTION_2_IDLE = pushClassLink(typeof(CONTRAPTION_2_IDLE)) ; 

	[System.NonSerialized]
	public static int ID_CONTRAPTION_2_LOADED = pushClassLink(typeof(CONTRAPTION_2_LOADED)) ; 

	[System.NonSerialized]
	public static int ID_CONTRAPTION_3_LOADED = pushClassLink(typeof(CONTRAPTION_3_LOADED)) ; 

	[System.NonSerialized]
	public static int ID_CONTRAPTION_2_ASSETRAMINGBULL_MAX = pushClassLink(typeof(CONTRAPTION_2_ASSETRAMINGBULL_MAX)) ; 

	[System.NonSerialized]
	public static int ID_CONTRAPTION_3_FIREMAX = pushClassLink(typeof(CONTRAPTION_3_FIREMAX))	 ; 
	
	[System.NonSerialized]
	public static int ID_CONTRAPTION_4_FIREMAX = pushClassLink(typeof(CONTRAPTION_4_FIREMAX))	 ; 
	
	/// <summary>
	/// Contraption 5's five states are registered together as FIRE, FIREMAX, IDLE, LOAD and LOADED.
	/// This group is the only contraption set whose states occupy one unbroken run of IDs.
	/// </summary>
	[System.NonSerialized]
	public static int ID_CONTRAPTION_5_FIRE = pushClassLink(typeof(CONTRAPTION_5_FIRE))	 ; 
	
	[System.NonSerialized]
	public static int ID_CONTRAPTION_5_FIREMAX = pushClassLink(typeof(CONTRAPTION_5_FIREMAX))	 ; 
	
	[System.NonSerialized]
	public static int ID_CONTRAPTION_5_IDLE = pushClassLink(typeof(CONTRAPTION_5_IDLE)) ; 

	[System.NonSerialized]
	public static int ID_CONTRAPTION_5_LOAD = pushClassLink(typeof(CONTRAPTION_5_LOAD)) ; 

	[System.NonSerialized]
	public static int ID_CONTRAPTION_5_LOADED = pushClassLink(typeof(CONTRAPTION_5_LOADED)) ; 

	/// <summary>
	/// Idle variants are registered only for 2 to 5, with no variant 1. ID_ASSETMONSTER_IDLE_2 is
	/// the base of four consecutive IDs, so variant v is ID_ASSETMONSTER_IDLE_2 + (v - 2).
	/// </summary>
	[System.NonSerialized]
	public static int ID_ASSETMONSTER_IDLE_2 = pushClassLink(typeof(ASSETMONSTER_IDLE_2)) ; 

	[System.NonSerialized]
	public static int ID_ASSETMONSTER_IDLE_3 = pushClassLink(typeof(ASSETMONSTER_IDLE_3)) ; 

	[System.NonSerialized]
	public static int ID_ASSETMONSTER_IDLE_4 = pushClassLink(typeof(ASSETMONSTER_IDLE_4)) ; 

	[System.NonSerialized]
	public static int ID_ASSETMONSTER_IDLE_5 = pushClassLink(typeof(ASSETMONSTER_IDLE_5)) ; 

	/// <summary>
	/// The five water cannon effects are consecutive in contraption-number order, so
	/// ID_FX_WATER_CONTRAPTION_CANON_1 + (n - 1) gives cannon n.
	/// </summary>
	[System.NonSerialized]
	public static int ID_FX_WATER_CONTRAPTION_CANON_1 = pushClassLink(typeof(FX_WATER_CONTRAPTION_CANON_1)) ; 

	[System.NonSerialized]
	public static int ID_FX_WATER_CONTRAPTION_CANON_2 = pushClassLink(typeof(FX_WATER_CONTRAPTION_CANON_2)) ; 

	[System.NonSerialized]
	public static int ID_FX_WATER_CONTRAPTION_CANON_3 = pushClassLink(typeof(FX_WATER_CONTRAPTION_CANON_3)) ; 

	[System.NonSerialized]
	public static int ID_FX_WATER_CONTRAPTION_CANON_4 = pushClassLink(typeof(FX_WATER_CONTRAPTION_CANON_4)) ; 

	[System.NonSerialized]
	public static int ID_FX_WATER_CONTRAPTION_CANON_5 = pushClassLink(typeof(FX_WATER_CONTRAPTION_CANON_5)) ; 

	/// <summary>
	/// Only variants 3 and 4 are registered for going down, and they take two adjacent IDs.
	/// </summary>
	[System.NonSerialized]
	public static int ID_ASSETMONSTER_GOINGDOWN_3 = pushClassLink(typeof(ASSETMONSTER_GOINGDOWN_3)) ; 

	[System.NonSerialized]
	public static int ID_ASSETMONSTER_GOINGDOWN_4 = pushClassLink(typeof(ASSETMONSTER_GOINGDOWN_4)) ; 

	/// <summary>
	/// Screen-level UI types are registered through the same list as the effects.
	/// createAnimationInstance builds them the same way and returns them typed as FlashAnimation.
	/// </summary>
	[System.NonSerialized]
	public static int ID_UI_CREDITS = pushClassLink(typeof(UI_CREDITS)) ; 

	[System.NonSerialized]
	public static int ID_UI_CROSSROAD = pushClassLink(typeof(UI_CROSSROAD)) ; 

	[System.NonSerialized]
	public static int ID_UI_ENDGAME = pushClassLink(typeof(UI_ENDGAME)) ; 

	[System.NonSerialized]
	public static int ID_UI_ENDMINIGAME = pushClassLink(typeof(UI_ENDMINIGAME)) ; 

	[System.NonSerialized]
	public static int ID_UI_INGAME = pushClassLink(typeof(UI_INGAME)) ; 

	[System.NonSerialized]
	public static int ID_UI_LAIR = pushClassLink(typeof(UI_LAIR)) ; 

	[System.NonSerialized]
	public static int ID_UI_MX_SCREEN = pushClassLink(typeof(UI_MX_SCREEN)) ; 

	[System.NonSerialized]
	public static int ID_UI_MINILOBBY = pushClassLink(typeof(UI_MINILOBBY)) ; 

	[System.NonSerialized]
	public static int ID_UI_MINIGAME = pushClassLink(typeof(UI_MINIGAME)) ; 

	[System.NonSerialized]
	public static int ID_UI_OPTIONS = pushClassLink(typeof(UI_OPTIONS)) ; 

	[System.NonSerialized]
	public static int ID_UI_PAUSE = pushClassLink(typeof(UI_PAUSE)) ; 

	[System.NonSerialized]
	public static int ID_UI_POPUP = pushClassLink(typeof(UI_POPUP)) ; 

	[System.NonSerialized]
	public static int ID_UI_TRANSITION = pushClassLink(typeof(UI_TRANSITION)) ; 

	[System.NonSerialized]
	public static int ID_UI_WORKSHOP = pushClassLink(typeof(UI_WORKSHOP)) ; 

	[System.NonSerialized]
	public static int ID_UI_TITLE = pushClassLink(typeof(UI_TITLE)) ; 

	[System.NonSerialized]
	public static int ID_UI_ENDMINIGAME2 = pushClassLink(typeof(UI_ENDMINIGAME2)) ; 

	[System.NonSerialized]
	public static int ID_UI_TRANSITIONSHORT = pushClassLink(typeof(UI_TRANSITIONSHORT)) ; 

	[System.NonSerialized]
	public static int ID_UI_MEDALBIGANIM = pushClassLink(typeof(UI_MEDALBIGANIM)) ; 

	[System.NonSerialized]
	public static int ID_UI_TOSSLAUNCH = pushClassLink(typeof(UI_TOSSLAUNCH)) ; 

	[System.NonSerialized]
	public static int ID_UI_LEVELUPANIM = pushClassLink(typeof(UI_LEVELUPANIM)) ; 

	[System.NonSerialized]
	public static int ID_UI_INTRO = pushClassLink(typeof(UI_INTRO))	 ; 
	
	[System.NonSerialized]
	public static int ID_UI_TUTO_MINIGAME2 = pushClassLink(typeof(UI_TUTO_MINIGAME2)) ; 

	[System.NonSerialized]
	public static int ID_UI_MAXTHUNDER = pushClassLink(typeof(UI_MAXTHUNDER)) ; 

	[System.NonSerialized]
	public static int ID_UI_METEORSTRIKE = pushClassLink(typeof(UI_METEORSTRIKE)) ; 

	[System.NonSerialized]
	public static int ID_UI_CINEMATIC = pushClassLink(typeof(UI_CINEMATIC)) ; 
	
	[System.NonSerialized]
	public static int ID_UI_ENDINGPART1 = pushClassLink(typeof(UI_ENDINGPART1)) ; 
	
	[System.NonSerialized]
	public static int ID_UI_ENDINGPART2 = pushClassLink(typeof(UI_ENDINGPART2)) ; 
	
	[System.NonSerialized]
	public static int ID_UI_LOSTFOCUS = pushClassLink(typeof(UI_LOSTFOCUS)) ; 
	
	/// <summary>
	/// Individual contraption parts follow the full screens. Each contraption's parts are listed
	/// together, but the number of parts differs per contraption, so the parts have no fixed stride
	/// between contraptions.
	/// </summary>
	[System.NonSerialized]
	public static int ID_CONTRAPTION_1_ASSETBASE = pushClassLink(typeof(CONTRAPTION_1_ASSETBASE)) ; 

	[System.NonSerialized]
	public static int ID_CONTRAPTION_1_ASSETBOBINE = pushClassLink(typeof(CONTRAPTION_1_ASSETBOBINE)) ; 

	[System.NonSerialized]
	public static int ID_CONTRAPTION_1_ASSETFOOT = pushClassLink(typeof(CONTRAPTION_1_ASSETFOOT)) ; 

	[System.NonSerialized]
	public static int ID_CONTRAPTION_1_ASSETROPE = pushClassLink(typeof(CONTRAPTION_1_ASSETROPE)) ; 

	[System.NonSerialized]
	public static int ID_CONTRAPTION_1_ASSETFOOT_MAX = pushClassLink(typeof(CONTRAPTION_1_ASSETFOOT_MAX)) ; 

	[System.NonSerialized]
	public static int ID_CONTRAPTION_2_ASSETBASE = pushClassLink(typeof(CONTRAPTION_2_ASSETBASE)) ; 

	[System.NonSerialized]
	public static int ID_CONTRAPTION_2_ASSETRAMINGBULL = pushClassLink(typeof(CONTRAPTION_2_ASSETRAMINGBULL)) ; 

	[System.NonSerialized]
	public static int ID_CONTRAPTION_2_ASSETROPE = pushClassLink(typeof(CONTRAPTION_2_ASSETROPE)) ; 

	[System.NonSerialized]
	public static int ID_CONTRAPTION_2_ASSETWHEEL = pushClassLink(typeof(CONTRAPTION_2_ASSETWHEEL)) ; 

	[System.NonSerialized]
	public static int ID_CONTRAPTION_3_ASSETBARREL = pushClassLink(typeof(CONTRAPTION_3_ASSETBARREL)) ; 

	[System.NonSerialized]
	public static int ID_CONTRAPTION_3_ASSETBARRELRING = pushClassLink(typeof(CONTRAPTION_3_ASSETBARRELRING)) ; 

	[System.NonSerialized]
	public static int ID_CONTRAPTION_3_ASSETCATTERPILLAR = pushClassLink(typeof(CONTRAPTION_3_ASSETCATTERPILLAR)) ; 

	[System.NonSerialized]
	public static int ID_CONTRAPTION_4_ASSETGUN_CANON = pushClassLink(typeof(CONTRAPTION_4_ASSETGUN_CANON)) ; 

	[System.NonSerialized]
	public static int ID_CONTRAPTION_4_ASSETNUCLEARPACK = pushClassLink(typeof(CONTRAPTION_4_ASSETNUCLEARPACK)) ; 

	[System.NonSerialized]
	public static int ID_CONTRAPTION_4_ASSETWHEEL = pushClassLink(typeof(CONTRAPTION_4_ASSETWHEEL)) ; 
	
	[System.NonSerialized]
	public static int ID_CONTRAPTION_5_ASSETPOWER1 = pushClassLink(typeof(CONTRAPTION_5_ASSETPOWER1)) ; 

	[System.NonSerialized]
	public static int ID_CONTRAPTION_5_ASSETPOWER2 = pushClassLink(typeof(CONTRAPTION_5_ASSETPOWER2)) ; 

	[System.NonSerialized]
	public static int ID_CONTRAPTION_5_ASSETPOWER3 = pushClassLink(typeof(CONTRAPTION_5_ASSETPOWER3)) ; 

	[System.NonSerialized]
	public static int ID_CONTRAPTION_5_ASSETPRECISION = pushClassLink(typeof(CONTRAPTION_5_ASSETPRECISION)) ; 

	[System.NonSerialized]
	public static int ID_CONTRAPTION_5_ASSETSMASH1 = pushClassLink(typeof(CONTRAPTION_5_ASSETSMASH1)) ; 

	/// <summary>
	/// The two mound types take adjacent IDs.
	/// </summary>
	[System.NonSerialized]
	public static int ID_ASSETMONTICULE_1 = pushClassLink(typeof(ASSETMONTICULE_1)) ; 

	[System.NonSerialized]
	public static int ID_ASSETMONTICULE_2 = pushClassLink(typeof(ASSETMONTICULE_2)) ; 

	/// <summary>
	/// The four flight frames are the last types pushed into the list. They are consecutive, and
	/// getNbClass therefore returns ID_ASSET_FLYER_FLIGHTFRAME04 + 1 once static initialization is
	/// done.
	/// </summary>
	[System.NonSerialized]
	public static int ID_ASSET_FLYER_FLIGHTFRAME01 = pushClassLink(typeof(ASSET_FLYER_FLIGHTFRAME01))	 ; 
	
	[System.NonSerialized]
	public static int ID_ASSET_FLYER_FLIGHTFRAME02 = pushClassLink(typeof(ASSET_FLYER_FLIGHTFRAME02)) ; 

	[System.NonSerialized]
	public static int ID_ASSET_FLYER_FLIGHTFRAME03 = pushClassLink(typeof(ASSET_FLYER_FLIGHTFRAME03)) ; 

	[System.NonSerialized]
	public static int ID_ASSET_FLYER_FLIGHTFRAME04 = pushClassLink(typeof(ASSET_FLYER_FLIGHTFRAME04)) ; 

	// Buttons
	[System.NonSerialized]
	public static int ZZ_BTN_AGAIN02 = pushBtnLink(typeof(BTN_AGAIN02)) ; 

	/// <summary>
	/// Every button field is set through pushBtnLink, so each one holds -1. Any two of them compare
	/// equal, which means a button cannot be identified from its ZZ_ value.
	/// </summary>
	[System.NonSerialized]
	public static int ZZ_BTN_CLOSE = pushBtnLink(typeof(BTN_CLOSE))	 ; 
	
	[System.NonSerialized]
	public static int ZZ_BTN_EXIT = pushBtnLink(typeof(BTN_EXIT)) ; 

	[System.NonSerialized]
	public static int ZZ_BTN_KICKIT = pushBtnLink(typeof(BTN_KICKIT)) ; 

	[System.NonSerialized]
	public static int ZZ_BTN_MAP = pushBtnLink(typeof(BTN_MAP)) ; 

	[System.NonSerialized]
	public static int ZZ_BTN_MINIGAMES = pushBtnLink(typeof(BTN_MINIGAMES)) ; 

	[System.NonSerialized]
	public static int ZZ_BTN_NO = pushBtnLink(typeof(BTN_NO)) ; 

	[System.NonSerialized]
	public static int ZZ_BTN_OK = pushBtnLink(typeof(BTN_OK)) ; 

	[System.NonSerialized]
	public static int ZZ_BTN_PLAY = pushBtnLink(typeof(BTN_PLAY)) ; 

	[System.NonSerialized]
	public static int ZZ_BTN_PLUS = pushBtnLink(typeof(BTN_PLUS)) ; 

	[System.NonSerialized]
	public static int ZZ_BTN_PRICEMICRO = pushBtnLink(typeof(BTN_PRICEMICRO)) ; 

	[System.NonSerialized]
	public static int ZZ_BTN_PRICEMICROX2 = pushBtnLink(typeof(BTN_PRICEMICROX2)) ; 

	[System.NonSerialized]
	public static int ZZ_BTN_PRICEUPGRADEMACHINE = pushBtnLink(typeof(BTN_PRICEUPGRADEMACHINE)) ; 

	[System.NonSerialized]
	public static int ZZ_BTN_SOUNDOFF = pushBtnLink(typeof(BTN_SOUNDOFF)) ; 

	[System.NonSerialized]
	public static int ZZ_BTN_SOUNDON = pushBtnLink(typeof(BTN_SOUNDON)) ; 

	[System.NonSerialized]
	public static int ZZ_BTN_THELAIR = pushBtnLink(typeof(BTN_THELAIR)) ; 

	[System.NonSerialized]
	public static int ZZ_BTN_USE = pushBtnLink(typeof(BTN_USE)) ; 

	[System.NonSerialized]
	public static int ZZ_BTN_WORKSHOP = pushBtnLink(typeof(BTN_WORKSHOP)) ; 

	[System.NonSerialized]
	public static int ZZ_BTN_YES = pushBtnLink(typeof(BTN_YES)) ; 

	[System.NonSerialized]
	public static int ZZ_BTN_CLOSEOPTIONS = pushBtnLink(typeof(BTN_CLOSEOPTIONS)) ; 

	[System.NonSerialized]
	public static int ZZ_BTN_CREDITS = pushBtnLink(typeof(BTN_CREDITS)) ; 

	[System.NonSerialized]
	public static int ZZ_BTN_DELETEDATA = pushBtnLink(typeof(BTN_DELETEDATA)) ; 

	[System.NonSerialized]
	public static int ZZ_BTN_MAINPAGE = pushBtnLink(typeof(BTN_MAINPAGE)) ; 

	[System.NonSerialized]
	public static int ZZ_BTN_MUSICOFF = pushBtnLink(typeof(BTN_MUSICOFF)) ; 

	[System.NonSerialized]
	public static int ZZ_BTN_MUSICON = pushBtnLink(typeof(BTN_MUSICON)) ; 

	[System.NonSerialized]
	public static int ZZ_BTN_OPTIONS = pushBtnLink(typeof(BTN_OPTIONS)) ; 

	/// <summary>
	/// As with the other button fields, registering here neither adds to allAnimationClass nor
	/// shifts any class ID, so button lines can be reordered freely.
	/// </summary>
	[System.NonSerialized]
	public static int ZZ_BTN_PAUSE = pushBtnLink(typeof(BTN_PAUSE)) ; 
	
	[System.NonSerialized]
	public static int ZZ_BTN_PREVIOUS = pushBtnLink(typeof(BTN_PREVIOUS)) ; 
	
	[System.NonSerialized]
	public static int ZZ_BTN_RESET = pushBtnLink(typeof(BTN_RESET)) ; 

	[System.NonSerialized]
	public static int ZZ_BTN_RESTORE = pushBtnLink(typeof(BTN_RESTORE)) ; 

	[System.NonSerialized]
	public static int ZZ_BTN_SKILLS = pushBtnLink(typeof(BTN_SKILLS)) ; 

	[System.NonSerialized]
	public static int ZZ_BTN_THELAIR02 = pushBtnLink(typeof(BTN_THELAIR02)) ; 

	[System.NonSerialized]
	public static int ZZ_BTN_UPGRADESKILL = pushBtnLink(typeof(BTN_UPGRADESKILL)) ; 

	[System.NonSerialized]
	public static int ZZ_BTN_WORKSHOP02 = pushBtnLink(typeof(BTN_WORKSHOP02)) ; 

	[System.NonSerialized]
	public static int ZZ_BTN_SKIPINTRO = pushBtnLink(typeof(BTN_WORKSHOP02))	 ; 

	[System.NonSerialized]
	public static int ZZ_BTN_SKIP2 = pushBtnLink(typeof(BTN_SKIP2)) ; 

	[System.NonSerialized]
	public static int ZZ_BTN_SOUNDOFF2 = pushBtnLink(typeof(BTN_SOUNDOFF2)) ; 

	[System.NonSerialized]
	public static int ZZ_BTN_SOUNDON2 = pushBtnLink(typeof(BTN_SOUNDON2)) ; 

	[System.NonSerialized]
	public static int ZZ_BTN_MUSICOFF2 = pushBtnLink(typeof(BTN_MUSICOFF2)) ; 

	[System.NonSerialized]
	public static int ZZ_BTN_MUSICON2 = pushBtnLink(typeof(BTN_MUSICON2)) ; 

	[System.NonSerialized]
	public static int ZZ_BTN_CLOSEOPTIONS2 = pushBtnLink(typeof(BTN_CLOSEOPTIONS2)) ; 

	[System.NonSerialized]
	public static int ZZ_BTN_MAINPAGE2 = pushBtnLink(typeof(BTN_MAINPAGE2)) ; 

	[System.NonSerialized]
	public static int ZZ_BTN_CLOSECREDITS = pushBtnLink(typeof(BTN_CLOSECREDITS)) ; 

	[System.NonSerialized]
	public static int ZZ_BTN_KICKITTITLE = pushBtnLink(typeof(BTN_KICKITTITLE)) ; 

	[System.NonSerialized]
	public static int ZZ_BTN_EXITSHOP = pushBtnLink(typeof(BTN_EXITSHOP)) ; 

	[System.NonSerialized]
	public static int ZZ_BTN_PLUSSHOP = pushBtnLink(typeof(BTN_PLUSSHOP)) ; 
	
	[System.NonSerialized]
	public static int ZZ_BTN_SKIPSHOP = pushBtnLink(typeof(BTN_SKIPSHOP)) ; 
	
	[System.NonSerialized]
	public static int ZZ_BTN_EXITLAIR = pushBtnLink(typeof(BTN_EXITLAIR)) ; 

	/// <summary>
	/// This is the last static initializer. Because it registers nothing, the list's final length
	/// is set entirely by the pushClassLink fields above.
	/// </summary>
	[System.NonSerialized]
	public static int ZZ_BTN_MOBILE = pushBtnLink(typeof(BTN_MOBILE)) ; 

	/// <summary>
	/// Called only from static field initializers, where the textual order of those fields fixes
	/// each type's index. The same type pushed twice would take two different IDs, since nothing
	/// checks for duplicates.
	/// </summary>
	public static int pushClassLink( System.Type pClass ) 
	{
		allAnimationClass.push( pClass ) ;

		// After the push, the new entry is the last one, so length - 1 is its index. For example,
		// a list holding 5 types before the call has length 6 after it, and the method returns 5.
		return (allAnimationClass.length - 1) ;
	}
	
	/// <summary>
	/// Accepts a type but neither stores nor reads it. Every button field therefore ends up as -1,
	/// and button types never appear in allAnimationClass or in getNbClass.
	/// </summary>
	public static int pushBtnLink( System.Type pClass ) 
	{		
		return -1 ;
	}
	
	/// <summary>
	/// Turns an ID from one of the class fields above back into a fresh animation object. Each call
	/// builds a separate instance, and nothing is cached or shared between calls.
	/// </summary>
	public static FlashAnimation createAnimationInstance(int instanceType)
	{
		if (allAnimationClass[instanceType] == null)
		{
			new Error("Invalid ID");
		}

		// Activator.CreateInstance needs the stored type to have a public parameterless
		// constructor, or it throws MissingMethodException. The cast throws InvalidCastException
		// if the type does not derive from FlashAnimation.
		return (FlashAnimation)System.Activator.CreateInstance(allAnimationClass[instanceType]) ;
	}
	
	/// <summary>
	/// Gives the registered type for an ID without creating an instance. The valid IDs run from 0
	/// to getNbClass() - 1.
	/// </summary>
	public static System.Type getClassAt(int i)
	{
		return ( allAnimationClass[i] ) ;
	}
	
	/// <summary>
	/// Reports how many types pushClassLink added. Button fields never change this count.
	/// </summary>
	public static int getNbClass() 
	{
		return allAnimationClass.length ;
	}
	
	
	/// <summary>
	/// Returns ID_FX_IMPACT2 when Math.random() gives 0.5 or more, and ID_FX_IMPACT1 otherwise. The
	/// result is an ID to pass to createAnimationInstance or a similar consumer, not an animation
	/// object.
	/// </summary>
	public static int getRandomImpactFX() 
	{
		return ((Math.random() >= 0.5f) ? ID_FX_IMPACT2 : ID_FX_IMPACT1);
	}
	
	
	/// <summary>
	/// Creates a randomly chosen impact effect at the current mouse position. The position is
	/// converted from screen pixels into the fixed coordinate space given by
	/// ResolutionManager.FLASH_WIDTH and FLASH_HEIGHT.
	/// </summary>
	public static UIEffect createStaticUiFxImpact() 
	{
		// This method makes the same 50/50 choice as getRandomImpactFX.
		int impactID = ((Math.random() >= 0.5f) ? ID_FX_IMPACT2 : ID_FX_IMPACT1);
		
		// Measures the mouse offset from the screen centre in pixels. On a 1920-wide screen, a
		// mouse at x = 1440 gives xMouse = 1440 - 960 = 480.
		float xMouse = KeyManager.GetMousePos().x - (UnityEngine.Screen.width * 0.5f);
		float yMouse = KeyManager.GetMousePos().y - (UnityEngine.Screen.height * 0.5f);
		
		// Dividing by the number of screen pixels per stage unit converts the pixel offset into
		// stage units. A pointer at the right edge of the screen gives an offset of half the
		// screen width, which becomes half of FLASH_WIDTH.
		float xMouseScaled = xMouse / (UnityEngine.Screen.width / ResolutionManager.FLASH_WIDTH);
		float yMouseScaled = yMouse / (UnityEngine.Screen.height / ResolutionManager.FLASH_HEIGHT);
		
		// Adding back half the stage size moves the origin to the stage's corner. The screen
		// centre lands at FLASH_WIDTH / 2, and the right edge lands at FLASH_WIDTH. In exact
		// arithmetic the two steps reduce to mouse × FLASH size ÷ screen size.
		float mX = (ResolutionManager.FLASH_WIDTH * 0.5f) + xMouseScaled;
		float mY = (ResolutionManager.FLASH_HEIGHT * 0.5f) + yMouseScaled;
		

		// The int casts truncate toward zero, so fractional stage positions are dropped before the
		// effect is placed at the chosen impact ID.
		UIEffect uiFx = UIEffect.createStaticUiFx(impactID, (int)(mX), (int)(mY));
		// Sets the playback rate on the returned effect's view to 30. This is assigned after
		// createStaticUiFx returns, so it replaces whatever rate that call left in place.
		uiFx.renderComponent.animView.fps = 30;

		return uiFx;
	}

}
