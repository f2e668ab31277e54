/// <summary>
/// Shared game constants: PlayerPrefs key names, plus integer codes that are stored under those
/// keys or used as array indexes and state values. Event numbers index
/// ApplicationController.eventInfo, whose slots hold EventInfo values. ItemInfo values are the
/// per-item states held in ApplicationController.itemInfo. All members are static readonly fields
/// rather than const, so they cannot be used as switch case labels or attribute arguments.
/// </summary>
public static class Const {
	/// <summary>
	/// Each string is itself the storage key. Changing one means data saved under the old string is
	/// no longer found under the new one.
	/// </summary>
	public static class PlayerPrefsKey
	{
		public static readonly string VersionNo					= "VersionNo";
		public static readonly string SoundOn					= "SoundOn";
		public static readonly string MusicVolume				= "MusicVolume";
		public static readonly string EffectVolume				= "EffectVolume";
		public static readonly string SaveGameOn				= "SaveGameOn";
		public static readonly string EventInfo					= "EventInfo";
		public static readonly string HintInfo					= "HintInfo";
		public static readonly string ItemInfo					= "ItemInfo";
		public static readonly string Item1						= "Item1";
		public static readonly string Item2						= "Item2";
		public static readonly string Item3						= "Item3";
		public static readonly string Item4						= "Item4";
		public static readonly string Item5						= "Item5";
		public static readonly string Item6						= "Item6";
		public static readonly string Language					= "Language";
		public static readonly string PanelWallNo				= "PanelWallNo";
		public static readonly string SaveEventInfo				= "SaveEventInfo";
		public static readonly string SaveHintInfo				= "SaveHintInfo";
		public static readonly string SaveItemInfo				= "SaveItemInfo";
		public static readonly string SaveItem1					= "SaveItem1";
		public static readonly string SaveItem2					= "SaveItem2";
		public static readonly string SaveItem3					= "SaveItem3";
		public static readonly string SaveItem4					= "SaveItem4";
		public static readonly string SaveItem5					= "SaveItem5";
		public static readonly string SaveItem6					= "SaveItem6";
		public static readonly string ShojiOpen					= "ShojiOpen";
		public static readonly string ItemSakuraPartsCount			= "ItemSakuraPartsCount";
		public static readonly string AndonLight				= "AndonLight";
		public static readonly string ThrowShuriken				= "ThrowShuriken";
		public static readonly string SenkoHanabi				= "SenkoHanabi";
	}

	/// <summary>
	/// Two-state codes: 0 for off, 1 for on.
	/// </summary>
	public static class Sound
	{
		public static readonly int					SOUND_OFF							= 0;
		public static readonly int					SOUND_ON							= 1;
	}

	/// <summary>
	/// Two-state flag codes, 0 and 1.
	/// </summary>
	public static class SaveGame
	{
		public static readonly int					DATA_NASHI							= 0;
		public static readonly int					DATA_ARI							= 1;
	}

	/// <summary>
	/// Item numbers run from 0 to 18 with no gaps. An array indexed by every one of them needs 19
	/// slots. UseKeyButton uses such a number as an index into ApplicationController.itemInfo.
	/// </summary>
	public static class Item
	{
		public static readonly int					NAYA_KEY							= 0;
		public static readonly int					SAKURA_PARTS1						= 1;
		public static readonly int					SAKURA_PARTS2						= 2;
		public static readonly int					PIC_PARTS1							= 3;
		public static readonly int					PIC_PARTS2							= 4;
		public static readonly int					SANKAKU_PARTS						= 5;
		public static readonly int					HURIN								= 6;
		public static readonly int					SHOJI_KEY							= 7;
		public static readonly int					TAMAAMI								= 8;
		public static readonly int					TOTTE								= 9;
		public static readonly int					SHURIKEN							= 10;
		public static readonly int					MEMO								= 11;
		public static readonly int					HANABI								= 12;
		public static readonly int					OMEN								= 13;
		public static readonly int					LAST_KEY							= 14;
		public static readonly int					PIC_PARTS_GATTAI					= 15;
		public static readonly int					SAKURA_PARTS						= 16;
		public static readonly int					SAKURA_PARTS_2KO					= 17;
		public static readonly int					OPEN_MEMO							= 18;
	}

	/// <summary>
	/// Per-item states stored in ApplicationController.itemInfo. UseKeyButton unlocks only when the
	/// key item's state equals SELECT_ITEM (2). The numbering jumps from ZOOM_ITEM (4) to
	/// DELETE_ITEM (9).
	/// </summary>
	public static class ItemInfo
	{
		public static readonly int					NO_ITEM						= 0;
		public static readonly int					GET_ITEM					= 1;
		public static readonly int					SELECT_ITEM					= 2;
		public static readonly int					PUT_ITEM					= 3;
		public static readonly int					ZOOM_ITEM					= 4;
		public static readonly int					DELETE_ITEM					= 9;
	}

	/// <summary>
	/// Indexes 0 to 23 into ApplicationController.eventInfo, 24 slots in all. DOOR takes 0, so each
	/// numbered entry SHIKAKEn equals n. Example: SHIKAKE15 is 15, the slot EffectController checks
	/// before showing fireworks.
	/// </summary>
	public static class Event
	{
		public static readonly int					DOOR						= 0;
		public static readonly int					SHIKAKE1					= 1;
		public static readonly int					SHIKAKE2					= 2;
		public static readonly int					SHIKAKE3					= 3;
		public static readonly int					SHIKAKE4					= 4;
		public static readonly int					SHIKAKE5					= 5;
		public static readonly int					SHIKAKE6					= 6;
		public static readonly int					SHIKAKE7					= 7;
		public static readonly int					SHIKAKE8					= 8;
		public static readonly int					SHIKAKE9					= 9;
		public static readonly int					SHIKAKE10					= 10;
		public static readonly int					SHIKAKE11					= 11;
		public static readonly int					SHIKAKE12					= 12;
		public static readonly int					SHIKAKE13					= 13;
		public static readonly int					SHIKAKE14					= 14;
		public static readonly int					SHIKAKE15					= 15;
		public static readonly int					SHIKAKE16					= 16;
		public static readonly int					SHIKAKE17					= 17;
		public static readonly int					SHIKAKE18					= 18;
		public static readonly int					SHIKAKE19					= 19;
		public static readonly int					SHIKAKE20					= 20;
		public static readonly int					SHIKAKE21					= 21;
		public static readonly int					SHIKAKE22					= 22;
		public static readonly int					SHIKAKE23					= 23;
	}

	/// <summary>
	/// Values held in eventInfo slots. EffectController compares SHIKAKE15 against OFF and DOOR
	/// against ON.
	/// </summary>
	public static class EventInfo
	{
		public static readonly int					OFF							= 0;
		public static readonly int					ON							= 1;
	}

	/// <summary>
	/// Unlike Event, this numbering starts at 0 with SHIKAKE1, so Hint.SHIKAKEn equals n - 1.
	/// Example: SHIKAKE15 is 14 here but 15 in Event, so the two sets cannot be swapped as indexes.
	/// </summary>
	public static class Hint
	{
		public static readonly int					SHIKAKE1					= 0;
		public static readonly int					SHIKAKE2					= 1;
		public static readonly int					SHIKAKE3					= 2;
		public static readonly int					SHIKAKE4					= 3;
		public static readonly int					SHIKAKE5					= 4;
		public static readonly int					SHIKAKE6					= 5;
		public static readonly int					SHIKAKE7					= 6;
		public static readonly int					SHIKAKE8					= 7;
		public static readonly int					SHIKAKE9					= 8;
		public static readonly int					SHIKAKE10					= 9;
		public static readonly int					SHIKAKE11					= 10;
		public static readonly int					SHIKAKE12					= 11;
		public static readonly int					SHIKAKE13					= 12;
		public static readonly int					SHIKAKE14					= 13;
		public static readonly int					SHIKAKE15					= 14;
		public static readonly int					SHIKAKE16					= 15;
		public static readonly int					SHIKAKE17					= 16;
		public static readonly int					SHIKAKE18					= 17;
		public static readonly int					SHIKAKE19					= 18;
		public static readonly int					SHIKAKE20					= 19;
		public static readonly int					SHIKAKE21					= 20;
		public static readonly int					SHIKAKE22					= 21;
		public static readonly int					SHIKAKE23					= 22;
	}

	/// <summary>
	/// Two-state codes, 0 for off and 1 for on.
	/// </summary>
	public static class HintInfo
	{
		public static readonly int					OFF							= 0;
		public static readonly int					ON							= 1;
	}

	/// <summary>
	/// Language codes 0 to 11. ClearObj and ErrorMovieAdBoard compare
	/// ApplicationController.language with ARABIC (11) to swap in separate Arabic text objects.
	/// </summary>
	public static class Language
	{
		public static readonly int	ENGLISH									= 0;
		public static readonly int	JAPANESE								= 1;
		public static readonly int	CHINESE_SIMPLIFIED						= 2;
		public static readonly int	CHINESE_TRADITIONAL						= 3;
		public static readonly int	KOREAN									= 4;
		public static readonly int	SPANISH									= 5;
		public static readonly int	GERMAN									= 6;
		public static readonly int	FRENCH									= 7;
		public static readonly int	RUSSIAN									= 8;
		public static readonly int	ITALIAN									= 9;
		public static readonly int	PORTUGUESE								= 10;
		public static readonly int	ARABIC									= 11;
	}

	/// <summary>
	/// GET_ITEM is 0 and ZOOM_ITEM is 1 here, while in ItemInfo the same names are 1 and 4. Values
	/// from the two sets must not be mixed.
	/// </summary>
	public static class ZoomItemType
	{
		public static readonly int	GET_ITEM									= 0;
		public static readonly int	ZOOM_ITEM								= 1;
	}

	/// <summary>
	/// Two-state codes, 0 and 1. They share a name with the ShojiOpen key in PlayerPrefsKey.
	/// </summary>
	public static class Shoji
	{
		public static readonly int	CLOSE						= 0;
		public static readonly int	OPEN						= 1;
	}

	/// <summary>
	/// Two-state codes, 0 and 1, sharing a name with the AndonLight key.
	/// </summary>
	public static class AndonLight
	{
		public static readonly int	WHITE						= 0;
		public static readonly int	BLUE						= 1;
	}

	/// <summary>
	/// Two-state codes, 0 and 1, sharing a name with the ThrowShuriken key.
	/// </summary>
	public static class ThrowShuriken
	{
		public static readonly int	NO_THROW					= 0;
		public static readonly int	THROW						= 1;
	}

	/// <summary>
	/// Screen numbers with sparse values (100, 230, 500 and 510) rather than a run starting at 0.
	/// </summary>
	public static class Screen
	{
		public static readonly int	SCREEN_100					= 100;
		public static readonly int	SCREEN_230					= 230;
		public static readonly int	SCREEN_500					= 500;
		public static readonly int	SCREEN_510					= 510;
	}
}
