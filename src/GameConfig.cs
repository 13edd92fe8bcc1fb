/*
 * Shared enumerations for power-ups, weapons, game states, rewards, missions, shop, tutorial, UI
 * and message keys, with no logic of their own. Every member here takes an implicit value starting
 * at 0 in listed order. The first member is therefore the default of any unassigned field, and
 * inserting or reordering members renumbers every later one. Some enums line up with each other by
 * position, so integer casts between them stay aligned only while their orders match.
 */
using UnityEngine;

/// <summary>
/// The first six members match PlayerUpgradeTypes by value, from Jetpack and PWUP_JETPACK at 0 to
/// Shield and PWUP_SHIELD at 5. Normal is 6 and has no upgrade counterpart.
/// </summary>
public enum PowerupType{
    Jetpack,
    Motorbike,
    Cannon,
    GearMagnet,
    GearUpgrade,
    Shield,
    Normal
}

public enum WeaponFormation {
	SINGLE,
	PARALLEL_DUAL,
	PARALLEL_TRIPLE,
	SPREAD_DUAL,
	SPREAD_TRIPLE
}

public enum ShotType {
	Weak,
	Normal,
	Charge
}

/// <summary>
/// Listed as INITIAL 0, CHARGING 1, FULL_CHARGE 2, so status &gt;= CHARGING is true only for the
/// last two.
/// </summary>
public enum WeaponChargeStatus {
	INITIAL,
	CHARGING,
	FULL_CHARGE
}

public enum WeaponBuff {
	AUTO_CHARGE,
	AUTO_FIRE
}

public enum WeaponType{
	handgun,
	rifle,
	blaster,
	special
}

public enum PlayerAppearanceMode {
	GAMEPLAY,
	MENU
}

/// <summary>
/// NONE is 0, so a newly declared field reads NONE until a cause is assigned.
/// </summary>
public enum PlayerCauseOfDeath{
   NONE,
   ENEMY,
   BOSS,
   FALLING
}

public enum PlatformNames {
  FlatPillar,
  FlatSmall,
  FlatWall,
  SlantedPillar,
  SlantedEmpty,
  FlatThin,
  FlatEmpty
}

/// <summary>
/// Members 0 to 11 share order and values with MissionRewardTypes, and only the name at 2 differs
/// (REWARD_MINERALS_IAP versus REWARD_MINERALS). Members 12 to 16, from REWARD_ARMOR to DOLLAR,
/// exist only here.
/// </summary>
public enum GameRewardTypes
{
    NONE,
    REWARD_GEARS,
    REWARD_MINERALS_IAP,
    REWARD_GACHATICKET_STANDARD,
    REWARD_GACHATICKET_PREMIUM,
    REWARD_BATTERY,
    REWARD_BOOST_XP_UP,
    REWARD_BOOST_HEALTH_UP,
    REWARD_BOOST_DURATION_UP,
    REWARD_BOOST_LAUNCH,
    REWARD_BOOST_LAUNCH_EXTENDED,
    REWARD_BOOST_AIR_SUPPORT,
    REWARD_ARMOR,
    REWARD_AGENT_POINTS,
    REWARD_GACHATICKET_AGENT,
    REWARD_MINERALS_SYSTEM,
    DOLLAR
}

/// <summary>
/// GIFT_GEARS is 0 and the default; the trailing comma after the last member is legal and adds no
/// member.
/// </summary>
public enum GiftType
{
    GIFT_GEARS,
    GIFT_MINERALS,
    GIFT_AGENT_POINTS,
    GIFT_NORMAL_GACHA_TICKET,
    GIFT_PREMIUM_GACHA_TICKET,
    GIFT_AGENT_GACHA_TICKET,
    GIFT_TECH_EXP_BOOST,
    GIFT_TECH_HEALTH_BOOST,
    GIFT_TECH_DURATION_BOOST,
    GIFT_EXTENDED_LAUNCH_BOOST,
    GIFT_MEGA_EXTENDED_LAUNCH_BOOST,
    GIFT_AIR_SUPPORT,
}

/// <summary>
/// NONE is 0 and the default. COMPLETEPURSUIT_ARMOR_E to _A sit at 31 to 35 in RankEnum order, so
/// COMPLETEPURSUIT_ARMOR_E + (int)RankEnum.A gives 31 + 4 = 35, COMPLETEPURSUIT_ARMOR_A.
/// </summary>
public enum MissionTypes {
	NONE,
    DESTROY_MINIONS,
	RUN_METERS,
	COLLECT_GEARS,
	JUMP_TIMES,
	DOUBLE_JUMP_TIMES,
	SCORE_VALUE,
	COMPLETEPURSUIT_TIMES,
	DESTROY_BOSS,
	INFLICT_DAMAGE,
	COLLECT_POWERUPS,
	PURCHASE_ARMORPACKAGE,
	PURCHASE_PREMIUMPACKAGE,
	LEVELUP_ARMOR,
	COMPLETEPURSUIT_RANK_ARMOR,
	USE_ANY_BOOST,
	USE_AIR_SUPPORT,
	USE_EXP_PLUS,
	USE_HEALTH_PLUS,
	USE_DURATION_PLUS,
	USE_EXTENDED_LAUNCH,
	USE_MEGA_EXTENDED_LAUNCH,
	USE_DRONE,
	PERFECT_LAUNCH_TIMES,
    DESTROY_MINIONS_CANNON,
    DESTROY_MINIONS_JETPACK,
    DESTROY_MINIONS_BIKE,
    COLLECT_GEARS_JETPACK,
    COLLECT_GEARS_BIKE,
    SPEND_GEARS,
    COLLECT_MISCELLANEOUS,
    COMPLETEPURSUIT_ARMOR_E,
    COMPLETEPURSUIT_ARMOR_D,
    COMPLETEPURSUIT_ARMOR_C,
    COMPLETEPURSUIT_ARMOR_B,
    COMPLETEPURSUIT_ARMOR_A,
    FUSE_ARMOR
}

public enum MissionRewardTypes {
	NONE,
	REWARD_GEARS,
	REWARD_MINERALS,
	REWARD_GACHATICKET_STANDARD,
	REWARD_GACHATICKET_PREMIUM,
	REWARD_BATTERY,
	REWARD_BOOST_XP_UP,
	REWARD_BOOST_HEALTH_UP,
	REWARD_BOOST_DURATION_UP,
	REWARD_BOOST_LAUNCH,
	REWARD_BOOST_LAUNCH_EXTENDED,
	REWARD_BOOST_AIR_SUPPORT
}

public enum PlayerRecordType{
    TIME_SPENT,
    RUNS,
    DISTANCE,
	GEARS_COLLECTED,
	POWERUPS_COLLECTED,
    REVIVE,
    GEARS_SPENT,
    MISSIONS_COMPLETED,
    ARMOR_CREATED,
    ENEMIES_DESTROYED,
    BOSS_DESTROYED
}

/// <summary>
/// Preparation is 0 and None is last at 14, so an unassigned GameStates field reads Preparation,
/// not None.
/// </summary>
public enum GameStates {
    Preparation,
    CinematicPreRun,
    BasicGame,
	EndGame,
    CinematicAppearBoss,
    IntroductionBoss,
    Boss,
    PostBoss,
    Jetpack,
    Motorbike,
    PostBossFever,
    CinematicEndLevel,
    ExtendedLaunch,
    GameReady,
    None
}

public enum PlatformAssemblerMode{
	NORMAL,
	JETPACK
}

public enum GashaponType {
    GACHA_STANDARD,
	GACHA_PREMIUM,
	GACHA_AGENT
}

/// <summary>
/// The revive prices are consecutive at 3, 4 and 5, so PRICE_REVIVE_0 plus 0 to 2 gives the
/// matching member. PRICE_REVIVE_0 + 3 is PRICE_DRONE_REUSE (6), not a fourth revive price.
/// </summary>
public enum GeneralPriceType {
	PRICE_STANDARD_PACKAGE,
	PRICE_PREMIUM_PACKAGE,
	PRICE_AGENT_PACKAGE,
	PRICE_REVIVE_0,
	PRICE_REVIVE_1,
	PRICE_REVIVE_2,
    PRICE_DRONE_REUSE,
    PRICE_FUSION,
    PRICE_PROMOTION_COMMON_TO_D,
    PRICE_PROMOTION_COMMON_TO_C,
    PRICE_PROMOTION_RARE_TO_C,
    PRICE_PROMOTION_RARE_TO_B,
    PRICE_PROMOTION_EPIC_TO_B,
    PRICE_PROMOTION_EPIC_TO_A,
}

public enum PlayerUpgradeTypes {
    PWUP_JETPACK,
    PWUP_BIKE,
    PWUP_CANNON,
    PWUP_GEAR_MAGNET,
    PWUP_GEAR_UPGRADE,
    PWUP_SHIELD,
}

public enum PlayerBulletType {
    NORMAL,
    CANNON,
    PIERCING,
    TWIN,
    TRI,
    EXPLOSIVE,
    INSTANT
}

public enum ShootMode{
	NONE,
	NORMAL,
	WITH_DIRECTION,
	ARC
}

public enum TargetScenes {
	GurlPreSplash,
	GurlSplash,
	GurlMenu,
	GurlGame,
	GurlResult,
	GurlAssetLoader,
	GurlTTP,
    FreedomMain,
    FreedomArmory,
    FreedomResult,
    GurlCredits,
}

/// <summary>
/// GAME_MODE (12) and TECH_BOOST (13) are members separate from GAMEMODE (1) and TECHBOOST (6), so
/// a check against one never matches the other.
/// </summary>
public enum UI_STATE {
	MAIN,
	GAMEMODE,
	SHOP,
	DATABASE,
	TARGETS,
	ARMORY,
	TECHBOOST,
	GACHA,
	NEWS,
	LEADERBOARD,
	SETTINGS,
	POP_WINDOW,
    GAME_MODE,
    TECH_BOOST
}

/// <summary>
/// ENGLISH is 0 and so the default language value.
/// </summary>
public enum LocalizedLanguage {
    ENGLISH,
    FRENCH,
    SPANISH,
    GERMAN,
    ITALIAN
}

/// <summary>
/// Low 0, Medium 1, High 2, so a greater value is a higher quality level.
/// </summary>
public enum QualityType {
    Low,
    Medium,
    High
}

public enum UIButtonState {
	START_GAME,
	ARMORY,
	DATABASE,
	SHOP_IAP,
	SHOP_BATTERY,
	SETTINGS,
	LEADERBOARD,
	NEWS,
    MESSAGE,
	TARGET_NORMAL,
    TARGET_DAILY,
    TARGET_EVENT,
	PROGRESSION_MAP,
    STATUS_PLAYER,
	STATUS_BATTERY,
	STATUS_MINERAL,
	GACHA,
	FUROMOTE,
	CORE_UPGRADE
}

public enum UpgradeType{
    FUSION,
    PROMOTE
}

public enum IngredientUnit {
	Spoon,
	Cup,
	Bowl,
	Piece
}

public enum MyTextures {
	play,
	t_share,
	f_share,
	b_share
}

/// <summary>
/// The digits in a name are not its value: TUT_00_BASIC_GAMEPLAY is 1, TUT_06_TECH_BOOST is 6 and
/// TUT_99_END_BASIC is 8.
/// </summary>
public enum TutorialLevels {
    TUT_NONE,
    TUT_00_BASIC_GAMEPLAY,
    TUT_01_LEVEL_AND_CURRENCY_AND_BATTERY,
    TUT_02_ARMORY_BASIC_PURCHASE_AND_BASIC_TARGET,
    TUT_03_PREMIUM_ARMOR_AND_FUSION_AND_PRIORITY,
    TUT_04_CORE_BODYSUIT,
    TUT_06_TECH_BOOST,
    TUT_07_DRONE_SYSTEM,
    TUT_99_END_BASIC
}

public enum ToastPost {
	In,
	Mid,
	Out
}

/// <summary>
/// The int base is the default anyway. Members run 0 to 9, so Tutorial_UI_Step_06_00 is 9.
/// </summary>
public enum Tutorial_UI_State : int {
    Tutorial_UI_Step_01_00,
    Tutorial_UI_Step_02_00,
    Tutorial_UI_Step_02_01,
    Tutorial_UI_Step_02_02,
    Tutorial_UI_Step_03_00,
    Tutorial_UI_Step_03_01,
    Tutorial_UI_Step_03_02,
    Tutorial_UI_Step_04_00,
    Tutorial_UI_Step_04_01,
    Tutorial_UI_Step_06_00,
}

/// <summary>
/// DISABLE_ALL_PERSISTENCE is 0 and the default. The other four pair a load or delete step with
/// saving enabled or disabled.
/// </summary>
public enum PersistenceMode
{
    DISABLE_ALL_PERSISTENCE,
    LOAD_AND_ENABLE_SAVE,
    LOAD_AND_DISABLE_SAVE,
    DELETE_AND_ENABLE_SAVE,
    DELETE_AND_DISABLE_SAVE,
}

public enum ServerMode
{
    DEVELOPMENT,
    PRODUCTION
}

public enum TextureType
{
    UNKNOWN,
    PNG,
    JPG
}

/// <summary>
/// ToString() returns a member's name exactly, for example ui_general_ok, so spelling matters
/// wherever the name is used as text. Inserting a member shifts every later value.
/// </summary>
public enum SystemMessageNames
{
    confirm_buy_armor_agent,
    confirm_buy_armor_basic,
    confirm_buy_armor_premium,
    confirm_buy_battery,
	confirm_buy_iap,
    confirm_buy_name_for_price,
    confirm_exit,
    confirm_exitgame,
    confirm_fuse,
    confirm_promote,
    confirm_restart,
    message_buy_battery_success,
    message_buy_iap_cancelled,
	message_buy_iap_failed,
    message_buy_iap_success,
    message_not_enough_agentpoints,
    message_not_enough_battery,
    message_not_enough_gears,
    message_not_enough_minerals,
    ui_armor_attack,
    ui_armor_energy,
    ui_armor_health,
    ui_armory_btn_core_upgrade,
    ui_armory_btn_fusion_fuse,
    ui_armory_btn_fusion_promote,
    ui_armory_btn_gacha_shop,
    ui_armory_fusion_afterfuse_result,
    ui_armory_tab_core,
    ui_armory_tab_info,
    ui_armory_tab_upgrade,
    ui_database_player_records_best,
    ui_database_player_records_title,
    ui_database_player_records_total,
    ui_database_tab_cameo,
    ui_database_tab_enemies,
    ui_database_tab_player,
    ui_gacha_agent_description,
    ui_gacha_agent_name,
    ui_gacha_premium_description,
    ui_gacha_premium_name,
    ui_gacha_standard_description,
    ui_gacha_standard_name,
    ui_gacha_title,
    ui_game_equip,
    ui_game_exitgame,
    ui_game_pause,
    ui_game_resume,
    ui_game_score,
    ui_general_cancel,
    ui_general_claim,
    ui_general_continue,
    ui_general_no,
    ui_general_ok,
    ui_general_yes,
    ui_loading_loading,
    ui_main_btn_armory,
    ui_main_btn_database,
    ui_main_btn_shop,
    ui_main_btn_start,
    ui_main_btn_targets,
    ui_main_leaderboards,
    ui_main_start_endless,
    ui_main_start_priority,
    ui_main_tap_to_continue,
    ui_mission_daily_mission,
    ui_mission_event_mission,
    ui_mission_normal_mission,
    ui_mission_priority_mission,
    ui_mission_progres_title,
    ui_mission_tab_daily,
    ui_mission_tab_event,
    ui_mission_tab_progression,
    ui_mission_tab_targets,
    ui_news_messages_title,
    ui_news_news_title,
    ui_news_messages_tab,
    ui_news_news_tab,
    ui_result_agent_points,
    ui_result_distance,
    ui_result_gears,
    ui_result_new_area_unlock,
    ui_result_priority_complete,
    ui_result_title,
    ui_settings_invertcontrol,
    ui_settings_language,
    ui_settings_music,
    ui_settings_settings_sfx,
    ui_settings_title,
    ui_settings_toggle_off,
    ui_settings_toggle_on,
    ui_shop_tab_battery,
    ui_shop_tab_minerals,
    ui_shop_tab_other,
    ui_shop_title_batteries,
    ui_shop_title_minerals,
    ui_shop_title_offers,
    ui_leaderboard_social,
    ui_leaderboard_global,
    ui_leaderboard_international,
    ui_leaderboard_galaxial,
    ui_techboost_drones,
    ui_techboost_launch,
    ui_techboost_title,
    ui_toast_missioncomplete,
    ui_gamemode_endless_detail,
    ui_gamemode_priority_detail,
    confirm_select_fusion_sacrifice,
    confirm_select_promote_sacrifice,
    confirm_add_inventory_slot,
    confirm_no_battery,
    confirm_inventory_full,
    ui_settings_voice,
    ui_daily_bonus_title,
    confirm_skipoffer,
    ui_missout,
    confirm_skipofferafter,
    ui_armor_max_lv,
    ui_armor_max_lv_title,
    ui_priority_target_status,
    ui_armor_core_max_upgrade,
    confirm_buy_armor_agent_stock,
    confirm_buy_armor_basic_stock,
    confirm_buy_armor_premium_stock,
    ui_invite_friend,
    mission_priority_description,
    ui_target_locked_priority,
    ui_target_locked_normal,
    ui_inventory_max,
    ui_toast_missioncomplete_daily,
    ui_toast_missioncomplete_event,
    ui_armor_promote_to_unlock,
    ui_news_hunterevent_description,
    ui_news_dontshowagain,
    ui_settings_quality,
    confirm_assetdownload_wifi,
    confirm_assetdownload_success,
    confirm_assetdownload_failed,
    ui_settings_contactus
}

/// <summary>
/// Values run from TUT_BEGIN_00 at 0. The numbered groups begin at TUT01_00, which is 24, and
/// TUT_ENCOURAGE_00 is last at 59.
/// </summary>
public enum TutorialMessageNames : int {
    TUT_BEGIN_00,
    TUT_BEGIN_01,
    TUT_JUMP1_00,
    TUT_JUMP1_01,
    TUT_ENEMY1_00,
    TUT_ENEMY1_01,
    TUT_GEARS1_00,
    TUT_GEARS1_01,
    TUT_OBSTACLES_00,
    TUT_HEALTH_00,
    TUT_HEALTH_01,
    TUT_ENEMY2_00,
    TUT_ARMORED_00,
    TUT_ARMORED_01,
    TUT_ARMORED_02,
    TUT_ARMORED_03,
    TUT_PRACTICE1_00,
    TUT_JUMP2_00,
    TUT_JUMP2_01,
    TUT_JUMP2_02,
    TUT_PRACTICE2_00,
    TUT_BOSS_00,
    TUT_BOSS_01,
    TUT_BOSS_02,
    TUT01_00,
    TUT01_01,
    TUT01_02,
    TUT01_03,
    TUT01_04,
    TUT01_05,
    TUT02_00,
    TUT02_01,
    TUT02_02,
    TUT02_03,
    TUT02_04,
    TUT02_05,
    TUT02_06,
    TUT02_07,
    TUT02_08,
    TUT02_09,
    TUT02_10,
    TUT02_11,
    TUT02_12,
    TUT03_00,
    TUT03_01,
    TUT03_02,
    TUT03_03,
    TUT03_04,
    TUT03_05,
    TUT03_06,
    TUT03_07,
    TUT03_08,
    TUT03_09,
    TUT04_00,
    TUT04_01,
    TUT04_02,
    TUT06_00,
    TUT06_01,
    TUT06_02,
    TUT_ENCOURAGE_00
}

public enum TargetChildMenuType {
    MAIN_MENU,
    SIDE_IN_GAME,
    PAUSE_MENU
}

public enum HorizontalDragDir{
	Left,
	Right
}

public enum VerticalDragDir{
	Up,
	Down
}

public enum InputType {
	Swipe_Right,
	Swipe_Left
}

public enum ProgressMapStatus{
	PASSED,
	CURRENT,
	INACTIVE
}

public enum ButtonNextStat {
	SHOW,
	HIDDEN,
	IDLE
}

public enum BuyStatus{
	EQUIP,
	NEED_BUY,
	INSUFFICIENT_GEAR
}

public enum NewsWindowType{
	News,
	Message
}

public enum MissionMode{
	NORMAL,
	PRIORITY,
	DAILY,
	EVENT
}

/// <summary>
/// The number in a name is not its value: TIMES_5 is 1 and TIMES_500 is 5, so the value is a
/// position, not the factor.
/// </summary>
public enum MissionMultiplier{
	MISSION_MULTIPLIER_NORMAL,
	TIMES_5,
	TIMES_10,
	TIMES_50,
	TIMES_200,
	TIMES_500
}

public enum ShopItemType{
	NORMAL,
	BUNDLE,
	DISCOUNT,
	BOOSTED,
    STARTER_PACK
}

public enum GachaPriceType{
    PREMIUM,
    STANDARD
}

public enum ShopType{
	LOCAL,
	IAP
}

public enum ShopDialogType{
	LOCAL_BATTERY,
	IAP_MINERAL,
	IAP_BUNDLE,
    IAP_STARTER_PACK
}

public enum InventoryItemState {
	Default,
	Equiped,
	ReadyForFuse,
	ReadyForPromote,
	SelectedForSacrifice
}

/// <summary>
/// E is 0 and A is 4, so comparisons order E &lt; D &lt; C &lt; B &lt; A.
/// </summary>
public enum RankEnum{
	E,
	D,
	C,
	B,
	A
}

public enum InboxMessageType {
	NONE,
	PURCHASE,
	DAILY_REWARD,
	DAILY_MISSION,
	EVENT_MISSION,
	BONUS,
	SYSTEM,
	CUSTOM
}

public enum ReadStatus {
	UNREAD,
	READ
}

public enum QuestionMode {
	NONE,
	ADD,
	SUBSTRACT,
	MULTIPLY
}

/// <summary>
/// PROGRESS 0, COMPLETE 1, CLAIMED 2, with PROGRESS the default of any unassigned field.
/// </summary>
public enum ZXMissionStatus {
	PROGRESS,
	COMPLETE,
	CLAIMED
}
