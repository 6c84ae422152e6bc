/*
 * Holds every piece of display text the game shows, in two languages, and hands it out by slot
 * number. Each table is a jagged array whose outer index is the language (0 Traditional Chinese, 1
 * Simplified Chinese) and whose inner index is the string slot. Reset must run once before any
 * getter is called, because every table field stays null until its Reset* method builds it. Each
 * getter reads GSInstance.Language on every call, so changing that value switches all later
 * lookups without rebuilding anything. Several entries carry {0} or {1} placeholders that callers
 * must fill with string.Format.
 */
using UnityEngine;

/// <summary>
/// Being a MonoBehaviour, this sits on a GameObject; the Start and Update hooks do nothing, so the
/// tables only come into being through an outside call to Reset.
/// </summary>
public class StringSystem : MonoBehaviour {
	#region Variables
	/// <summary>
	/// Must be assigned before any getter except GetErrorMessage runs, since those getters
	/// dereference it to pick the language row.
	/// </summary>
	public GameSystem GSInstance;//GameSystem的InstanceID
	/// <summary>
	/// Outer index is the language, inner index a button slot; it is only read through
	/// GetFishBoxButtonList.
	/// </summary>
	private string[][] FishBoxButton;
	private string[][] BallInfo;
	private string[][] BallAttributes;
	private string[][] BallName;
	private string[][] BallListInfo;
	private string[][] CrystalName;
	private string[][] CrystalInfo;
	private string[][] FishBoxMessage;
	private string[][] MaterialName;
	/// <summary>
	/// Unlike the other tables this is a flat array with no language dimension, so GetErrorMessage
	/// indexes it directly.
	/// </summary>
	private string[] ErrorMessage;
	private string[][] DefaultMessage;
	private string[][] StrengthenBallInfo;
	private string[][] StrengthenCrystalInfo;
	private string[][] SettingString;
	private string[][] AchievementInfo;
	/// <summary>
	/// One whole sentence per language rather than a row of slots, so its getter takes no index.
	/// </summary>
	private string[] AchievementGeted;
	private string[][] AchievementName;
	private string[][] AchievementItem;
	private string[][] SummonText;
	#endregion
	void Start () {
	
	}
	void Update () {
	
	}
	/// <summary>
	/// Each Reset* call allocates fresh arrays and overwrites its field, so calling Reset again
	/// throws away the old tables and rebuilds them from the literals below. None of these methods
	/// reads another table, so their order here does not matter; only having all of them run before
	/// the first lookup does.
	/// </summary>
	public void Reset(){
		ResetBall ();//魔球初始化
		ResetCrystal ();//晶塊初始化
		ResetInterFace ();//介面初始化
		ResetBallListInfo ();//魔球清單上的選項字串
		ResetErrorMessage ();//錯誤資訊
		ResetMaterialName ();//素材名稱
		ResetFishBoxMessage ();//魚盒消息
		ResetDefaultMessage ();
		ResetStrengthenBallInfo ();
		ResetStrengthenCrystalInfo ();
		ResetSettingString ();
		ResetAchievement ();
		ResetSummonText ();
	}
	/// <summary>
	/// Picks the row for the current language, then the slot: Language 1 with Index 1 returns the
	/// Simplified Chinese cancel label. An Index past the row length, or a Language other than 0 or
	/// 1, throws IndexOutOfRangeException.
	/// </summary>
	public string GetDefaultMessage(int Index){
		return (DefaultMessage[GSInstance.Language][Index]);
	}
	/// <summary>
	/// Slot 2 contains a {0} placeholder after a line break, so the caller formats it before
	/// display; the other three slots are plain text.
	/// </summary>
	public string GetSummonText(int Index){
		return (SummonText[GSInstance.Language][Index]);
	}
	#region set text
	/// <summary>
	/// Both language rows hold four entries in the same order, so a slot number means the same
	/// button or notice in either language.
	/// </summary>
	void ResetSummonText(){
		SummonText = new string[2][];
		SummonText [0] = new string[4];//Traditional Chinese
		SummonText [1] = new string[4];//Simplified Chinese
		#region 0 Traditional Chinese
		SummonText [0][0] = "單次召喚";
		SummonText [0][1] = "十連召喚";
		SummonText [0][2] = "廣告十召喚\n({0})";
		SummonText [0][3] = "女神祝福 晶塊放置上限+1";
		#endregion
		#region 1 Simplified Chinese
		SummonText [1][0] = "单次召唤";
		SummonText [1][1] = "十连召唤";
		SummonText [1][2] = "广告十召唤\n({0})";
		SummonText [1][3] = "女神祝福 晶块放置上限+1";
		#endregion
	}
	/// <summary>
	/// Index runs 0 to 29 and lines up with GetAchievementInfo, so the same index gives an
	/// achievement's title and its description.
	/// </summary>
	public string GetAchievementName(int Index){
		return (AchievementName[GSInstance.Language][Index]);
	}
	/// <summary>
	/// Format with {0} as the achievement name and {1} as the reward, for example
	/// string.Format(GetAchievementGeted(), GetAchievementName(28), GetAchievementItem(0)), which
	/// yields a two-line notice.
	/// </summary>
	public string GetAchievementGeted(){
		return (AchievementGeted[GSInstance.Language]);
	}
	/// <summary>
	/// Only two reward labels exist per language, so Index is 0 or 1.
	/// </summary>
	public string GetAchievementItem(int Index){
		return (AchievementItem[GSInstance.Language][Index]);
	}
	public string GetAchievementInfo(int Index){
		return (AchievementInfo[GSInstance.Language][Index]);
	}
	/// <summary>
	/// Builds four achievement tables together. AchievementName and AchievementInfo each get 30
	/// slots per language and are kept parallel, so adding an achievement means adding one entry to
	/// both, at the same index, in both language rows.
	/// </summary>
	void ResetAchievement(){
		AchievementName = new string[2][];
		AchievementGeted = new string[2];
		AchievementItem = new string[2][];
		AchievementInfo = new string[2][];
		AchievementName [0] = new string[30];//Traditional Chinese
		AchievementName [1] = new string[30];//Simplified Chinese
		#region 0 Traditional Chinese
		AchievementName [0][0] = "魔球學徒";
		AchievementName [0][1] = "魔球師";
		AchievementName [0][2] = "魔球專家";
		AchievementName [0][3] = "魔球大師";
		AchievementName [0][4] = "小魔球";
		AchievementName [0][5] = "能量魔球";
		AchievementName [0][6] = "超級魔球";
		AchievementName [0][7] = "究極魔球";
		AchievementName [0][8] = "晶瑩剔透";
		AchievementName [0][9] = "閃亮晶晶";
		AchievementName [0][10] = "充滿魔力";
		AchievementName [0][11] = "價值連城";
		AchievementName [0][12] = "魔球初心者";
		AchievementName [0][13] = "魔球愛好者";
		AchievementName [0][14] = "魔球收藏家";
		AchievementName [0][15] = "魔球狂熱者";
		AchievementName [0][16] = "靠球發財";
		AchievementName [0][17] = "小富翁";
		AchievementName [0][18] = "大富豪";
		AchievementName [0][19] = "百萬富翁";
		AchievementName [0][20] = "日月相生";
		AchievementName [0][21] = "哲♂學";
		AchievementName [0][22] = "四元素";
		AchievementName [0][23] = "四聖獸";
		AchievementName [0][24] = "希望";
		AchievementName [0][25] = "電閃雷鳴";
		AchievementName [0][26] = "女神的祝福";
		AchievementName [0][27] = "星河工坊";
		AchievementName [0][28] = "召喚大師";
		AchievementName [0][29] = "永無止境";
		#endregion
		#region 1 Simplified Chinese
		AchievementName [1][0] = "魔球学徒";
		AchievementName [1][1] = "魔球师";
		AchievementName [1][2] = "魔球专家";
		AchievementName [1][3] = "魔球大师";
		AchievementName [1][4] = "小魔球";
		AchievementName [1][5] = "能量魔球";
		AchievementName [1][6] = "超级魔球";
		AchievementName [1][7] = "究极魔球";
		AchievementName [1][8] = "晶莹剔透";
		AchievementName [1][9] = "闪亮晶晶";
		AchievementName [1][10] = "充满魔力";
		AchievementName [1][11] = "价值连城";
		AchievementName [1][12] = "魔球初心者";
		AchievementName [1][13] = "魔球爱好者";
		AchievementName [1][14] = "魔球收藏家";
		AchievementName [1][15] = "魔球狂热者";
		AchievementName [1][16] = "靠球发财";
		AchievementName [1][17] = "小富翁";
		AchievementName [1][18] = "大富豪";
		AchievementName [1][19] = "百万富翁";
		AchievementName [1][20] = "日月相生";
		AchievementName [1][21] = "哲♂学";
		AchievementName [1][22] = "四元素";
		AchievementName [1][23] = "四圣兽";
		AchievementName [1][24] = "希望";
		AchievementName [1][25] = "电闪雷鸣";
		AchievementName [1][26] = "女神的祝福";
		AchievementName [1][27] = "星河工坊";
		AchievementName [1][28] = "召唤大师";
		AchievementName [1][29] = "永无止境";
		#endregion
		// Each of these two format strings is stored directly in its language slot, so the
		// language is the only index this table has.
		AchievementGeted [0] = "達成成就 : {0}\n獲得 : {1}";//Traditional Chinese
		AchievementGeted [1] = "达成成就 : {0}\n获得 : {1}";//Simplified Chinese
		// The reward labels read the same in both languages but are still stored per language so
		// the getter works the same way as the others.
		AchievementItem [0] = new string[2];//Traditional Chinese
		AchievementItem [1] = new string[2];//Simplified Chinese
		#region 0 Traditional Chinese
		AchievementItem [0][0] = "新BGM";
		AchievementItem [0][1] = "新背景";
		#endregion
		#region 1 Simplified Chinese
		AchievementItem [1][0] = "新BGM";
		AchievementItem [1][1] = "新背景";
		#endregion
		// Slot n here is the description for AchievementName slot n; keep the two arrays the same
		// length.
		AchievementInfo [0] = new string[30];//Traditional Chinese
		AchievementInfo [1] = new string[30];//Simplified Chinese
		#region 0 Traditional Chinese
		AchievementInfo [0][0] = "剛接觸魔球不久, 正努力學習如何運用魔球";
		AchievementInfo [0][1] = "清楚明白如何培養魔球, 並從中獲取魔力";
		AchievementInfo [0][2] = "每种魔球魔晶的特性, 都瞭如指掌";
		AchievementInfo [0][3] = "無論在魔球的培養或配搭, 都非常優秀的魔球師";
		AchievementInfo [0][4] = "一顆小小的魔球隱藏著無限的可能性";
		AchievementInfo [0][5] = "充滿能量的魔球能夠輕易地破壞晶塊";
		AchievementInfo [0][6] = "輕輕撞一下就能為你帶來大量的財富和經驗";
		AchievementInfo [0][7] = "要接受多少精靈的祝福才能夠成為如此強大的魔球?";
		AchievementInfo [0][8] = "每顆漂亮的晶塊都含有精靈們的祝福";
		AchievementInfo [0][9] = "透亮的晶塊被魔球破壞後會化作有用的錢幣";
		AchievementInfo [0][10] = "你可以利用魔球來破壞晶塊, 從而吸收當中的能量";
		AchievementInfo [0][11] = "你已經擁有人們夢寐以求的晶塊!";
		AchievementInfo [0][12] = "不同魔球擁有不同的外觀, 是不是很漂亮?";
		AchievementInfo [0][13] = "雖然同時只能使用四顆魔球, 但不代表魔球師只能擁有四顆魔球";
		AchievementInfo [0][14] = "不管魔球的素質如何, 只要有愛就行了";
		AchievementInfo [0][15] = "所有種類的魔球都是我的囊中之物!!!";
		AchievementInfo [0][16] = "只要讓魔球碰碰撞撞, 就能賺錢啦!";
		AchievementInfo [0][17] = "別人白手興家, 而魔球師是用魔球致富!";
		AchievementInfo [0][18] = "懂得好好運用魔球, 成為富豪不再是夢";
		AchievementInfo [0][19] = "能夠成為一名富可敵國的魔球師, 你算是數一數二";
		AchievementInfo [0][20] = "聽說太陽球和月光球其實是神所使用的魔球";
		AchievementInfo [0][21] = "這麼深奧的東西, 懂就懂, 不懂就不必懂";
		AchievementInfo [0][22] = "想要升級魔球, 就必須得到元素精靈們的幫助";
		AchievementInfo [0][23] = "四聖獸的力量深不可測, 能得到祂們的幫助, 你真的很幸運";
		AchievementInfo [0][24] = "一顆看似毫無用處的魔球, 還是有它的價值";
		AchievementInfo [0][25] = "電光球是世上速度最快的魔球, 使用它, 讓你體驗魔球瘋狂撞擊的快感";
		AchievementInfo [0][26] = "你竟然召喚出女神了!?真是幸運的傢伙!";
		AchievementInfo [0][27] = "感謝您的遊玩, 我們星河工坊會製作更多有趣的遊戲給大家遊玩!";
		AchievementInfo [0][28] = "已經召喚了這麼多次, 有沒有召喚到特殊的魔球和晶塊呢?";
		AchievementInfo [0][29] = "神之石是唯一一顆可以強化耐久度, 而且蘊含的能量非常強大的晶塊";
		#endregion
		#region 1 Simplified Chinese
		AchievementInfo [1][0] = "刚接触魔球不久，正努力学习如何运用魔球";
		AchievementInfo [1][1] = "清楚明白如何培养魔球，并从中获取魔力";
		AchievementInfo [1][2] = "每种魔球魔晶的特性，都了如指掌";
		AchievementInfo [1][3] = "无论在魔球的培养或配搭，都非常优秀的魔球师";
		AchievementInfo [1][4] = "一颗小小的魔球隐藏着无限的可能性";
		AchievementInfo [1][5] = "充满能量的魔球能够轻易地破坏晶块";
		AchievementInfo [1][6] = "轻轻撞一下就能为你带来大量的财富和经验";
		AchievementInfo [1][7] = "要接受多少精灵的祝福才能够成为如此强大的魔球？";
		AchievementInfo [1][8] = "每颗漂亮的晶块都含有精灵们的祝福";
		AchievementInfo [1][9] = "透亮的晶块被魔球破坏后会化作有用的钱币";
		AchievementInfo [1][10] = "你可以利用魔球来破坏晶块，从而吸收当中的能量";
		AchievementInfo [1][11] = "你已经拥有人们梦寐以求的晶块！";
		AchievementInfo [1][12] = "不同魔球拥有不同的外观，是不是很漂亮";
		AchievementInfo [1][13] = "虽然同时只能使用四颗魔球，但不代表魔球师只能拥有四颗魔球";
		AchievementInfo [1][14] = "不管魔球的素质如何，只要有爱就行了";
		AchievementInfo [1][15] = "所有种类的魔球都是我的囊中之物！";
		AchievementInfo [1][16] = "只要让魔球碰碰撞撞，就能赚钱啦！";
		AchievementInfo [1][17] = "别人白手兴家，而魔球师是用魔球致富！";
		AchievementInfo [1][18] = "懂得好好运用魔球，成为富豪不再是梦";
		AchievementInfo [1][19] = "能够成为一名富可敌国的魔球师，你算是数一数二";
		AchievementInfo [1][20] = "听说太阳球和月光球其实是神所使用的魔球";
		AchievementInfo [1][21] = "这么深奥的东西，懂就懂，不懂就不必懂";
		AchievementInfo [1][22] = "想要升级魔球，就必须得到元素精灵们的帮助";
		AchievementInfo [1][23] = "四圣兽的力量深不可测，能得到人们的帮助，你真的很幸运";
		AchievementInfo [1][24] = "一颗看似毫无用处的魔球，还是有它的价值";
		AchievementInfo [1][25] = "电光球是世上速度最快的魔球，使用它，让你体验魔球疯狂撞击的快感";
		AchievementInfo [1][26] = "你竟然召唤出女神了！？真是幸运的家伙！";
		AchievementInfo [1][27] = "感谢你的游玩，我们星河工坊会制作更多有趣的游戏给大家游玩！";
		AchievementInfo [1][28] = "已经召唤了这么多次，有没有召唤到特殊的魔球和晶块呢？";
		AchievementInfo [1][29] = "神之石是唯一一颗可以强化耐久度，而且蕴含的能量非常强大的晶块";
		#endregion
	}
	/// <summary>
	/// Three labels for the settings panel, looked up by slot in the current language.
	/// </summary>
	public string GetSettingString(int Index){
		return (SettingString[GSInstance.Language][Index]);
	}
	/// <summary>
	/// Slot order is music volume, sound effect volume, then language, matching in both rows.
	/// </summary>
	void ResetSettingString(){
		SettingString = new string[2][];
		SettingString [0] = new string[3];//Traditional Chinese
		SettingString [1] = new string[3];//Simplified Chinese
		#region 0 Traditional Chinese
		SettingString [0][0] = "音樂音量";
		SettingString [0][1] = "音效音量";
		SettingString [0][2] = "語言";
		#endregion
		#region 1 Simplified Chinese
		SettingString [1][0] = "音乐音量";
		SettingString [1][1] = "音效音量";
		SettingString [1][2] = "语言";
		#endregion
	}
	/// <summary>
	/// Index runs 0 to 6; the first two slots are section headings and the rest name crystal stats.
	/// </summary>
	public string GetStrengthenCrystalInfo(int Index){
		return (StrengthenCrystalInfo[GSInstance.Language][Index]);
	}
	/// <summary>
	/// Slots 2 through 6 name the durability and the three drops a crystal yields when destroyed.
	/// </summary>
	void ResetStrengthenCrystalInfo(){
		StrengthenCrystalInfo = new string[2][];
		StrengthenCrystalInfo [0] = new string[7];//Traditional Chinese
		StrengthenCrystalInfo [1] = new string[7];//Simplified Chinese
		#region 0 Traditional Chinese
		StrengthenCrystalInfo [0][0] = "屬性";
		StrengthenCrystalInfo [0][1] = "成長值";
		StrengthenCrystalInfo [0][2] = "耐久度";
		StrengthenCrystalInfo [0][3] = "破壞後獲得金錢量";
		StrengthenCrystalInfo [0][4] = "破壞後獲得EXP量";
		StrengthenCrystalInfo [0][5] = "破壞後獲得的素材種類";
		StrengthenCrystalInfo [0][6] = "破壞後獲得的素材量";
		#endregion
		#region 1 Simplified Chinese
		StrengthenCrystalInfo [1][0] = "属性";
		StrengthenCrystalInfo [1][1] = "成长值";
		StrengthenCrystalInfo [1][2] = "耐久度";
		StrengthenCrystalInfo [1][3] = "破坏后获得金钱量";
		StrengthenCrystalInfo [1][4] = "破坏后获得EXP量";
		StrengthenCrystalInfo [1][5] = "破坏后获得的素材种类";
		StrengthenCrystalInfo [1][6] = "破坏后获得的素材量";
		#endregion
	}
	/// <summary>
	/// Index runs 0 to 9; the first two slots are headings and slots 2 through 9 label a ball's
	/// stats.
	/// </summary>
	public string GetStrengthenBallInfo(int Index){
		return (StrengthenBallInfo[GSInstance.Language][Index]);
	}
	/// <summary>
	/// Labels in slots 2 through 9 end with a colon so the caller can append the numeric value
	/// right after them.
	/// </summary>
	void ResetStrengthenBallInfo(){
		StrengthenBallInfo = new string[2][];
		StrengthenBallInfo [0] = new string[10];//Traditional Chinese
		StrengthenBallInfo [1] = new string[10];//Simplified Chinese
		#region 0 Traditional Chinese
		StrengthenBallInfo [0][0] = "屬性";
		StrengthenBallInfo [0][1] = "成長值";
		StrengthenBallInfo [0][2] = "速度:";
		StrengthenBallInfo [0][3] = "對晶體的破壞力:";
		StrengthenBallInfo [0][4] = "撞擊邊框時獲得的金錢量:";
		StrengthenBallInfo [0][5] = "撞擊邊框時獲得的EXP量:";
		StrengthenBallInfo [0][6] = "撞擊晶體時獲得的金錢量:";
		StrengthenBallInfo [0][7] = "撞擊晶體時獲得的EXP量:";
		StrengthenBallInfo [0][8] = "撞擊魔球時獲得的金錢量:";
		StrengthenBallInfo [0][9] = "撞擊魔球時獲得的EXP量:";
		#endregion
		#region 1 Simplified Chinese
		StrengthenBallInfo [1][0] = "属性";
		StrengthenBallInfo [1][1] = "成长值";
		StrengthenBallInfo [1][2] = "速度:";
		StrengthenBallInfo [1][3] = "对晶体的破坏力:";
		StrengthenBallInfo [1][4] = "撞击边框时获得的金钱量:";
		StrengthenBallInfo [1][5] = "撞击边框时获得的EXP量:";
		StrengthenBallInfo [1][6] = "撞击晶体时获得的金钱量:";
		StrengthenBallInfo [1][7] = "撞击晶体时获得的EXP量:";
		StrengthenBallInfo [1][8] = "撞击魔球时获得的金钱量:";
		StrengthenBallInfo [1][9] = "撞击魔球时获得的EXP量:";
		#endregion
	}
	/// <summary>
	/// Only slots 0 and 1 are filled here, holding the confirm and cancel labels in each language.
	/// </summary>
	void ResetDefaultMessage(){
		DefaultMessage = new string[2][];
		DefaultMessage [0] = new string[5];//Traditional Chinese
		DefaultMessage [1] = new string[5];//Simplified Chinese
		#region 0 Traditional Chinese
		DefaultMessage [0][0] = "確認";
		DefaultMessage [0][1] = "取消";
		#endregion
		#region 1 Simplified Chinese
		DefaultMessage [1][0] = "确认";
		DefaultMessage [1][1] = "取消";
		#endregion
	}
	/// <summary>
	/// Results in slots 0 to 3 and slot 8 contain {0} and must be formatted with an item or
	/// material name before display.
	/// </summary>
	public string GetFishBoxMessage(int Index){
		return (FishBoxMessage[GSInstance.Language][Index]);
	}
	/// <summary>
	/// Thirteen slots per language hold the shop and layout notices; both rows keep the same order,
	/// so one index serves either language.
	/// </summary>
	void ResetFishBoxMessage(){
		FishBoxMessage = new string[2][];
		FishBoxMessage [0] = new string[13];//Traditional Chinese
		FishBoxMessage [1] = new string[13];//Simplified Chinese
		#region 0 Traditional Chinese
		FishBoxMessage [0][0] = "使用{0}成功";
		FishBoxMessage [0][1] = "解除{0}成功";
		FishBoxMessage [0][2] = "購買{0}成功";
		FishBoxMessage [0][3] = "{0}素材不足";
		FishBoxMessage [0][4] = "埸上魔球數量已達上限";
		FishBoxMessage [0][5] = "埸上晶塊數量已達上限";
		FishBoxMessage [0][6] = "金錢不足";
		FishBoxMessage[0][7] = "是否觀看一段廣告以獲得額外金錢";
		FishBoxMessage [0][8] = "你獲得了 {0}";
		FishBoxMessage [0][9] = "背景";
		FishBoxMessage [0][10] = "音樂";
		FishBoxMessage [0][11] = "已開放 召喚";
		FishBoxMessage[0][12] = "已開放 額外金錢";
		#endregion
		#region 1 Simplified Chinese
		FishBoxMessage [1][0] = "使用{0}成功";
		FishBoxMessage [1][1] = "解除{0}成功";
		FishBoxMessage [1][2] = "购买{0}成功";
		FishBoxMessage [1][3] = "{0}素材不足";
		FishBoxMessage [1][4] = "埸上魔球数量已达上限";
		FishBoxMessage [1][5] = "埸上晶块数量已达上限";
		FishBoxMessage [1][6] = "金钱不足";
		FishBoxMessage [1][7] = "是否观看一段广告以获得额外金钱";
		FishBoxMessage [1][8] = "你获得了 {0}";
		FishBoxMessage [1][9] = "背景";
		FishBoxMessage [1][10] = "音乐";
		FishBoxMessage [1][11] = "已开放召唤";
		FishBoxMessage [1][12] = "已开放额外金钱";
		#endregion
	}
	/// <summary>
	/// Index 0 to 3 selects one of the four element materials in the current language.
	/// </summary>
	public string GetMaterialName(int Index){
		return (MaterialName[GSInstance.Language][Index]);
	}
	/// <summary>
	/// Entries follow the same wind, fire, water, earth order as BallAttributes, so the same index
	/// gives an attribute and the material named after it.
	/// </summary>
	void ResetMaterialName(){
		MaterialName = new string[2][];
		MaterialName [0] = new string[4];//Traditional Chinese
		MaterialName [1] = new string[4];//Simplified Chinese
		#region 0 Traditional Chinese
		MaterialName [0][0] = "風元素精靈";
		MaterialName [0][1] = "火元素精靈";
		MaterialName [0][2] = "水元素精靈";
		MaterialName [0][3] = "土元素精靈";
		#endregion
		#region 1 Simplified Chinese
		MaterialName [1][0] = "风元素精灵";
		MaterialName [1][1] = "火元素精灵";
		MaterialName [1][2] = "水元素精灵";
		MaterialName [1][3] = "土元素精灵";
		#endregion
	}
	void ResetErrorMessage(){
		ErrorMessage = new string[10];//在這裡定義要用到幾個錯誤訊息
	}
	/// <summary>
	/// Index 0 to 23 selects a crystal name for the current language; going past 23 throws.
	/// </summary>
	public string GetCrystalName(int Index){
		return (CrystalName[GSInstance.Language][Index]);
	}
	/// <summary>
	/// Both language rows hold 24 names in the same order, so a crystal's index is shared between
	/// them.
	/// </summary>
	void ResetCrystal(){
		CrystalName = new string[2][];
		CrystalName[0] = new string[24];		//Traditional Chinese
		CrystalName[1] = new string[24];		//Simplified Chinese
		#region 0 Ttaditional Chinese
		CrystalName [0][0] = "紅晶";
		CrystalName [0][1] = "黃晶";
		CrystalName [0][2] = "綠晶";
		CrystalName [0][3] = "藍晶";
		CrystalName [0][4] = "火晶";
		CrystalName [0][5] = "冰晶";
		CrystalName [0][6] = "葉晶";
		CrystalName [0][7] = "石晶";
		CrystalName [0][8] = "灼熱精靈之石";
		CrystalName [0][9] = "露水精靈之石";
		CrystalName [0][10] = "大氣精靈之石";
		CrystalName [0][11] = "大地精靈之石";
		CrystalName [0][12] = "青龍晶";
		CrystalName [0][13] = "朱雀晶";
		CrystalName [0][14] = "白虎晶";
		CrystalName [0][15] = "玄武晶";
		CrystalName [0][16] = "彩虹魔晶";
		CrystalName [0][17] = "森之妖晶";
		CrystalName [0][18] = "日月聖晶";
		CrystalName [0][19] = "夢幻晶石";
		CrystalName [0][20] = "皇晶";
		CrystalName [0][21] = "神之石";
		CrystalName [0][22] = "星河小雨晶石";
		CrystalName [0][23] = "林子晴晶石";
		#endregion
		#region 1 Simplified Chinese
		CrystalName [1][0] = "红晶";
		CrystalName [1][1] = "黄晶";
		CrystalName [1][2] = "绿晶";
		CrystalName [1][3] = "蓝晶";
		CrystalName [1][4] = "火晶";
		CrystalName [1][5] = "冰晶";
		CrystalName [1][6] = "叶晶";
		CrystalName [1][7] = "石晶";
		CrystalName [1][8] = "灼热精灵之石";
		CrystalName [1][9] = "露水精灵之石";
		CrystalName [1][10] = "大气精灵之石";
		CrystalName [1][11] = "大地精灵之石";
		CrystalName [1][12] = "青龙晶";
		CrystalName [1][13] = "朱雀晶";
		CrystalName [1][14] = "白虎晶";
		CrystalName [1][15] = "玄武晶";
		CrystalName [1][16] = "彩虹魔晶";
		CrystalName [1][17] = "森之妖晶";
		CrystalName [1][18] = "日月圣晶";
		CrystalName [1][19] = "梦幻晶石";
		CrystalName [1][20] = "皇晶";
		CrystalName [1][21] = "神之石";
		CrystalName [1][22] = "星河小雨晶石";
		CrystalName [1][23] = "林子晴晶石";
		#endregion
	}
	/// <summary>
	/// Ignores GSInstance.Language entirely and returns whatever sits at Index in the flat array.
	/// </summary>
	public string GetErrorMessage(int Index){
		return (ErrorMessage[Index]);
	}
	/// <summary>
	/// Slot 3 takes the unlock level through {0}. Slot 6 holds the same two-script text in both
	/// rows, so it reads the same whichever language is active.
	/// </summary>
	void ResetBallListInfo(){
		BallListInfo=new string[2][];
		BallListInfo [0] = new string[7];//Traditional Chinese
		BallListInfo [1] = new string[7];//Simplified Chinese
		#region 0 Ttaditional Chinese
		BallListInfo [0][0] = "使用";
		BallListInfo [0][1] = "移除";
		BallListInfo [0][2] = "未解鎖";
		BallListInfo [0][3] = "LV.{0}解鎖";
		BallListInfo [0][4] = "強化";
		BallListInfo [0][5] = "已解鎖";
		BallListInfo [0][6] = "請先購買一個魔球\n请先购买一个魔球";
		#endregion
		#region 1 Simplified Chinese
		BallListInfo [1][0] = "使用";
		BallListInfo [1][1] = "移除";
		BallListInfo [1][2] = "未解锁";
		BallListInfo [1][3] = "LV.{0}解锁";
		BallListInfo [1][4] = "强化";
		BallListInfo [1][5] = "已解锁";
		BallListInfo [1][6] = "請先購買一個魔球\n请先购买一个魔球";
		#endregion
	}
	/// <summary>
	/// Returns the ball list label at Index for the current language; Index runs 0 to 6.
	/// </summary>
	public string GetBallListInfo(int Index){
		return (BallListInfo[GSInstance.Language][Index]);
	}
	/// <summary>
	/// BallAttributes is built from array initializers, so each row's length of four comes from the
	/// literal; BallName instead gets 20 slots per language filled one by one.
	/// </summary>
	void ResetBall(){
		BallAttributes=new string[2][];
		BallAttributes[0]=new string[]{"風","火","水","土"};//Traditional Chinese
		BallAttributes[1]=new string[]{"风","火","水","土"};//Simplified Chinese
		BallName=new string[2][];
		BallName[0]=new string[20];//Traditional Chinese
		BallName[1]=new string[20];//Simplified Chinese
		#region 0 Ttaditional Chinese
		BallName[0][0]="紅球";
		BallName[0][1]="黃球";
		BallName[0][2]="綠球";
		BallName[0][3]="藍球";
		BallName[0][4]="木球";
		BallName[0][5]="火焰球";
		BallName[0][6]="黃金球";
		BallName[0][7]="水晶球";
		BallName[0][8]="天空球";
		BallName[0][9]="岩石球";
		BallName[0][10]="雪花球";
		BallName[0][11]="螢光球";
		BallName[0][12]="電光球";
		BallName[0][13]="炮彈球";
		BallName[0][14]="月光球";
		BallName[0][15]="太陽球";
		BallName[0][16]="混沌球";
		BallName[0][17]="白金球";
		BallName[0][18]="彩虹球";
		BallName[0][19]="虛無球";
		#endregion
		#region 1 Simplified Chinese
		BallName[1][0]="红球";
		BallName[1][1]="黄球";
		BallName[1][2]="绿球";
		BallName[1][3]="蓝球";
		BallName[1][4]="木球";
		BallName[1][5]="火焰球";
		BallName[1][6]="黄金球";
		BallName[1][7]="水晶球";
		BallName[1][8]="天空球";
		BallName[1][9]="岩石球";
		BallName[1][10]="雪花球";
		BallName[1][11]="萤光球";
		BallName[1][12]="电光球";
		BallName[1][13]="炮弹球";
		BallName[1][14]="月光球";
		BallName[1][15]="太阳球";
		BallName[1][16]="混沌球";
		BallName[1][17]="白金球";
		BallName[1][18]="彩虹球";
		BallName[1][19]="虚无球";
		#endregion
	}
	/// <summary>
	/// Fills the two language rows side by side for each button slot, so every slot written here
	/// has a value in both languages.
	/// </summary>
	void ResetInterFace(){
		FishBoxButton=new string[2][];
		FishBoxButton[0]=new string[6];//Traditional Chinese
		FishBoxButton[1]=new string[6];//Simplified Chinese
		FishBoxButton[0][0]="魔球";
		FishBoxButton[1][0]="魔球";
		FishBoxButton[0][1]="晶塊";
		FishBoxButton[1][1]="晶块";
		FishBoxButton[0][2]="召喚";
		FishBoxButton[1][2]="召唤";
		FishBoxButton[0][3]="佈置";
		FishBoxButton[1][3]="布置";
		FishBoxButton[0][4]="成就";
		FishBoxButton[1][4]="成就";
	}
	/// <summary>
	/// Index 0 to 19 selects a ball name; the same index picks the matching ball in either
	/// language.
	/// </summary>
	public string GetBallName(int index){
		return (BallName[GSInstance.Language][index]);
	}
	/// <summary>
	/// Index 0 to 3 picks the element name in the current language, in the order the attribute
	/// literals list them.
	/// </summary>
	public string GetBallAttributes(int index){
		return (BallAttributes[GSInstance.Language][index]);
	}
	/// <summary>
	/// Goes through GetFishBoxButtonList with the current language instead of indexing the field
	/// directly, so an unknown language leads to a null list and indexing it throws
	/// NullReferenceException.
	/// </summary>
	public string GetFishBoxButtonString(int index){
		return (GetFishBoxButtonList(GSInstance.Language)[index]);
	}
	/// <summary>
	/// Only 0 and 1 return a row; any other ListIndex logs a message through Debug.Log and falls
	/// through to return null, so callers must handle a null result.
	/// </summary>
	public string[] GetFishBoxButtonList(int ListIndex){
		switch (ListIndex){
		case 0:	return FishBoxButton[0];
		case 1:	return FishBoxButton[1];
		default:Debug.Log ("String Array index out of band"+ListIndex);break;
		}
		return null;
	}
	#endregion
}
