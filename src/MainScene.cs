using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// The game's one scene, built in code as the Unity scene held it: every object, its inspector
/// values and its button wiring. Art and sound are blank placeholders named after what they show.
/// GameSystem is activated last, so that its Awake finds everything set.
/// </summary>
public static class MainScene
{
    public static void Build()
    {
        Transform prefabs = Node("Prefabs", null).transform;
        prefabs.gameObject.SetActive(false);

        GameObject system = new GameObject("GameSystem");
        system.SetActive(false);
        GameSystem gs = system.AddComponent<GameSystem>();
        ResourcesSystem rs = system.AddComponent<ResourcesSystem>();
        StringSystem ss = system.AddComponent<StringSystem>();
        InterFaceSystem ifs = system.AddComponent<InterFaceSystem>();
        FishBoxSystem fbs = system.AddComponent<FishBoxSystem>();
        BallSystem bs = system.AddComponent<BallSystem>();
        CrystalSystem cs = system.AddComponent<CrystalSystem>();
        MessageSystem ms = system.AddComponent<MessageSystem>();
        AchievementSystem achievements = system.AddComponent<AchievementSystem>();
        gs.DeleteAll = false;
        gs.RSInstance = rs;
        gs.SSInstance = ss;
        gs.IFSInstance = ifs;
        gs.FBSInstance = fbs;
        gs.BSInstance = bs;
        gs.CSInstance = cs;
        gs.MSInstance = ms;
        gs.ASInstance = achievements;
        ss.GSInstance = gs;
        ifs.GSInstance = gs;
        fbs.GSInstance = gs;
        bs.GSInstance = gs;
        cs.GSInstance = gs;
        ms.GSInstance = gs;

        rs.GSInstance = gs;
        rs.Empty = Art("Empty");
        rs.EmptyBall = Art("EmptyBall");
        rs.EmptyCrystal = Art("EmptyCrystal");
        rs.BackgroundImageList = Arts("Background", 18);
        rs.MaterialList = Arts("Material", 4);
        rs.BallImageList = Arts("Ball", 20);
        rs.CrystalImageList = Arts("Crystal", 24);
        rs.DescriptionImageList = Arts("Description", 3);
        rs.MusicList = Clips("Music", 6);
        rs.SoundList = Clips("Sound", 8);
        rs.MusicAudioSource = new GameObject("Music").AddComponent<AudioSource>();
        rs.MusicAudioSource.transform.SetParent(system.transform);
        rs.BallAudioSourceList = Sources("BallSound", 4, system.transform);
        rs.OtherAudioSourceList = Sources("Sound", 4, system.transform);
        rs.BallList = Scripts<Ball>("Ball", 20, system.transform);
        rs.CrystalList = Scripts<Crystal>("Crystal", 24, system.transform);

        BuildFishBox(fbs, prefabs);
        BuildMenu(gs, ifs, prefabs);

        GameObject infoBox = Node("AchievementInfoBox", null);
        infoBox.SetActive(false);
        achievements.AchievementInfoBox = infoBox;
        achievements.AchievementImage = Picture("Image", infoBox.transform);
        achievements.AchievementName = Label("Name", infoBox.transform);
        achievements.AchievementInfo = Label("Info", infoBox.transform);
        Press("CloseButton", infoBox.transform, achievements.AchievementInfoBox_Click);
        achievements.EmptyAchievement = Art("EmptyAchievement");
        achievements.AchievementImageList = Arts("Achievement", 15);
        achievements.AchievementItemList = Scripts<Achievement>("Achievement", 30, system.transform);

        Transform messages = Node("Messages", null).transform;
        ms.MessageBox = new GameObject[3];
        ms.MessageInfo = new Text[3];
        for (int i = 0; i < 3; i++)
        {
            ms.MessageBox[i] = Node("MessageBox" + i, messages);
            ms.MessageBox[i].SetActive(false);
            ms.MessageInfo[i] = Label("Text", ms.MessageBox[i].transform);
        }
        Press("CloseButton", ms.MessageBox[0].transform, ms.Button0_Click);
        ms.ButtonText1 = Caption(Press("OkButton", ms.MessageBox[1].transform, ms.Button1_Click));
        ms.ButtonText2 = Caption(Press("ConfirmButton", ms.MessageBox[2].transform, ms.Button2_Click));
        ms.ButtonText3 = Caption(Press("CancelButton", ms.MessageBox[2].transform, ms.Button3_Click));

        system.SetActive(true);
    }

    private static void BuildFishBox(FishBoxSystem fbs, Transform prefabs)
    {
        fbs.AdsRange = 10;
        fbs.m_Force = 0.5f;
        fbs.Frequency = 4;
        fbs.CrystalPlayItemList = new List<CrystalPlayItem>();
        fbs.Loading = Label("Loading", null, "Loading...").gameObject;
        GameObject all = Node("FishBox", null);
        all.SetActive(false);
        fbs.All = all;
        fbs.BGImage = Picture("Background", all.transform);

        Transform tank = Node("Tank", all.transform).transform;
        fbs.BallItemListTransform = Node("Balls", tank).transform;
        fbs.CrystalItemListTransform = Node("Crystals", tank).transform;
        foreach (string wall in new[] { "TopWall", "BottomWall", "LeftWall", "RightWall" })
            Node(wall, tank).tag = "Wall";
        fbs.BallStartPosition = Places("BallStart", tank, 200);
        fbs.CrystalStartPosition = Places("CrystalStart", tank, 100);

        fbs.PlayerExpBar = Picture("ExpBar", all.transform).transform;
        fbs.PlayerInfo = new[] { Label("Money", all.transform), Label("Level", all.transform), Label("CrystalCount", all.transform) };
        Button magicBall = Press("MagicBallButton", all.transform, fbs.MagicBall_Click);
        Button crystal = Press("CrystalButton", all.transform, fbs.Crystal_Click);
        fbs.SummonButton = Press("SummonButton", all.transform, fbs.Summon_Click);
        fbs.SummonButton.interactable = false;
        Button layout = Press("LayoutButton", all.transform, fbs.Layout_Click);
        Button achievement = Press("AchievementButton", all.transform, fbs.Achievement_Click);
        fbs.ButtonText = new[] { Caption(magicBall), Caption(crystal), Caption(fbs.SummonButton), Caption(layout), Caption(achievement) };
        fbs.BallImageList = new Image[4];
        for (int i = 0; i < 4; i++)
            fbs.BallImageList[i] = Picture("BallSlot" + i, all.transform);
        Press("SettingButton", all.transform, fbs.Setting_Click);
        Press("DescriptionButton", all.transform, fbs.DescriptionButton);
        fbs.ExtraMoneyButton = Press("ExtraMoneyButton", all.transform, fbs.ExtraMoney_Click);
        fbs.ExtraMoneyButton.interactable = false;
        Press("CreditsButton", all.transform, fbs.InfiniteSky_Click);
        Press("CreateCrystalButton", all.transform, fbs.CreateCrystal_Click);

        GameObject ball = Node("Ball", prefabs);
        ball.tag = "Ball";
        BallPlayItem ballItem = ball.AddComponent<BallPlayItem>();
        ballItem.BallImage = ball.AddComponent<Image>();
        ballItem.CC2D = ball.AddComponent<CircleCollider2D>();
        ballItem.R2D = ball.AddComponent<Rigidbody2D>();
        fbs.BallPlayItem = ball;

        GameObject crystalObject = Node("Crystal", prefabs);
        crystalObject.tag = "Crystal";
        CrystalPlayItem crystalItem = crystalObject.AddComponent<CrystalPlayItem>();
        crystalItem.CrtstalImage = crystalObject.AddComponent<Image>();
        crystalItem.PC2D = crystalObject.AddComponent<PolygonCollider2D>();
        crystalObject.AddComponent<Rigidbody2D>();
        fbs.CrystalPlayItem = crystalObject;
    }

    private static void BuildMenu(GameSystem gs, InterFaceSystem ifs, Transform prefabs)
    {
        Transform menu = Node("Menu", null).transform;
        DefaultShowPage top = PageNode<DefaultShowPage>("TopBar", menu);
        top.GSInstance = gs;
        top.PlayerLevel = Label("Level", top.transform);
        top.PlayerMoney = Label("Money", top.transform);
        top.MaterialText = Labels("Material", 4, top.transform);
        Press("BackButton", top.transform, ifs.BackButtonClick);
        ifs.DefaultShowPage = top;

        MagicBallPage ballPage = PageNode<MagicBallPage>("MagicBallPage", menu);
        ballPage.GSInstance = gs;
        ballPage.Content = Content("Content", ballPage.transform);
        ballPage.BallListItemList = new List<BallListItem>();
        ballPage.BallListH3 = Node("Row", prefabs);
        BallListItem ballRow = Node("Ball", prefabs).AddComponent<BallListItem>();
        ballRow.BallImageBtn = Press("Image", ballRow.transform, ballRow.BallListItem_Click);
        ballRow.BallImage = ballRow.BallImageBtn.GetComponent<Image>();
        ballRow.BallInfoBtn = Press("InfoButton", ballRow.transform, ballRow.BURButton_Click);
        ballRow.BallInfoText = Caption(ballRow.BallInfoBtn);
        ballPage.BallListItem = ballRow.gameObject;

        MagicBallStrengthenPage ballStrengthen = PageNode<MagicBallStrengthenPage>("MagicBallStrengthenPage", menu);
        Transform page = ballStrengthen.transform;
        ballPage.MBSP = ballStrengthen;
        ballStrengthen.GSInstance = gs;
        ballStrengthen.BallName = Label("Name", page);
        ballStrengthen.BallLevel = Label("Level", page);
        ballStrengthen.BallImage = Picture("Image", page);
        ballStrengthen.MaterialImage = Picture("MaterialImage", page);
        ballStrengthen.MaterialCount = Label("MaterialCount", page);
        ballStrengthen.StrengthenButton = Press("StrengthenButton", page, ballStrengthen.StrengthenBallBtn_Click);
        ballStrengthen.StrengthenText = Caption(ballStrengthen.StrengthenButton);
        ballStrengthen.BallInfoBtn = Press("InfoButton", page, ballStrengthen.BURButton_Click);
        ballStrengthen.BallInfoText = Caption(ballStrengthen.BallInfoBtn);
        StatTable(page, 8, out ballStrengthen.BallInfoStingText, out ballStrengthen.BallInfoDataText, out ballStrengthen.BallInfoBaseText);

        CrystalPage crystalPage = PageNode<CrystalPage>("CrystalPage", menu);
        crystalPage.GSInstance = gs;
        crystalPage.Content = Content("Content", crystalPage.transform);
        crystalPage.CrystalListItemList = new List<CrystalListItem>();
        crystalPage.CrystalListH3 = Node("Row", prefabs);
        CrystalListItem crystalRow = Node("Crystal", prefabs).AddComponent<CrystalListItem>();
        crystalRow.CrystalImageBtn = Press("Image", crystalRow.transform, crystalRow.BallListItem_Click);
        crystalRow.Crystalmage = crystalRow.CrystalImageBtn.GetComponent<Image>();
        crystalRow.CrystalInfoText = Label("Text", crystalRow.transform);
        crystalPage.CrystalListItem = crystalRow.gameObject;

        CrystalStrengthenPage crystalStrengthen = PageNode<CrystalStrengthenPage>("CrystalStrengthenPage", menu);
        page = crystalStrengthen.transform;
        crystalPage.CSP = crystalStrengthen;
        crystalStrengthen.GSInstance = gs;
        crystalStrengthen.CrystalName = Label("Name", page);
        crystalStrengthen.CrystalLevel = Label("Level", page);
        crystalStrengthen.CrystalImage = Picture("Image", page);
        crystalStrengthen.MoneyCount = Label("MoneyCount", page);
        crystalStrengthen.StrengthenBtnText = Caption(Press("StrengthenButton", page, crystalStrengthen.StrengthenCrystalBtn_Click));
        StatTable(page, 5, out crystalStrengthen.CrystalInfoStingText, out crystalStrengthen.CrystalInfoDataText, out crystalStrengthen.CrystalInfoBaseText);

        SummonPage summon = PageNode<SummonPage>("SummonPage", menu);
        page = summon.transform;
        gs.SP = summon;
        summon.GSInstance = gs;
        summon.ItemRange = new[] { 50, 10, 10, 25, 5 };
        summon.ItemRangeMax = 100;
        summon.BallIndexList = new[] { 12, 13, 14, 15, 16 };
        summon.CrystalIndexList = new[] { 16, 17, 19, 20 };
        Button one = Press("OneButton", page, summon.OneTimes_Click);
        summon.OneTimesName = Label("Name", one.transform);
        summon.OneTimesMoney = Label("Price", one.transform);
        Button ten = Press("TenButton", page, summon.TenTimes_Click);
        summon.TenTimesName = Label("Name", ten.transform);
        summon.TenTimesMoney = Label("Price", ten.transform);
        summon.AdsBtn = Press("AdsButton", page, summon.Ads_Click);
        summon.AdsBtnName = Caption(summon.AdsBtn);
        summon.SummonInfoBox = Node("ResultBox", page);
        summon.SummonInfoBox.SetActive(false);
        summon.SummonImage = Picture("Image", summon.SummonInfoBox.transform);
        summon.SummonImage.gameObject.SetActive(false);
        summon.SummonInfo = Label("Text", summon.SummonInfoBox.transform);
        Press("CloseButton", summon.SummonInfoBox.transform, summon.AchievementInfoBox_Click);
        summon.GirlGodImage = Art("GirlGod");
        summon.MoneyImage = Art("Money");

        LayoutPage layout = PageNode<LayoutPage>("LayoutPage", menu);
        layout.GSInstance = gs;
        layout.BGContent = Content("Backgrounds", layout.transform);
        layout.MusicContent = Content("Music", layout.transform);
        layout.EmptyBackgroundImage = Art("EmptyBackground");
        BackgroundItem background = Node("Background", prefabs).AddComponent<BackgroundItem>();
        background.Btn = Press("Button", background.transform, background.Btn_Click);
        background.BackgroundImage = background.Btn.GetComponent<Image>();
        background.Btn_Text = Caption(background.Btn);
        layout.BGItem = background.gameObject;
        MusicItem track = Node("Track", prefabs).AddComponent<MusicItem>();
        track.Btn = Press("Button", track.transform, track.Btn_Click);
        track.Btn_Text = Caption(track.Btn);
        layout.MusicItem = track.gameObject;

        AchievementPage achievementPage = PageNode<AchievementPage>("AchievementPage", menu);
        gs.ASInstance.AP = achievementPage;
        achievementPage.GSInstance = gs;
        achievementPage.Content = Content("Content", achievementPage.transform);
        achievementPage.AchievementListH = Node("Row", prefabs);
        AchievementItem achievement = Node("Achievement", prefabs).AddComponent<AchievementItem>();
        achievement.AchImageBtn = Press("Button", achievement.transform, achievement.AchImageBtn_Click);
        achievement.AchImage = achievement.AchImageBtn.GetComponent<Image>();
        achievement.AchNameText = Label("Name", achievement.transform);
        achievementPage.AchievementItemObject = achievement.gameObject;

        SettingPage setting = PageNode<SettingPage>("SettingPage", menu);
        page = setting.transform;
        setting.GSInstance = gs;
        setting.Info = new Text[3];
        setting.Info[0] = Label("MusicLabel", page);
        setting.MusicBar = Node("MusicBar", page).AddComponent<Scrollbar>();
        setting.MusicBar.onValueChanged.AddListener(value => setting.MusicVolumeChange());
        setting.Info[1] = Label("SoundLabel", page);
        setting.SoundBar = Node("SoundBar", page).AddComponent<Scrollbar>();
        setting.SoundBar.onValueChanged.AddListener(value => setting.SoundVolumeChange());
        setting.Info[2] = Label("LanguageLabel", page);
        setting.LanguageBtn = new[] { Press("TraditionalChineseButton", page, setting.LanguageBtn1_Click), Press("SimplifiedChineseButton", page, setting.LanguageBtn2_Click) };
        Caption(setting.LanguageBtn[0], "繁體中文");
        Caption(setting.LanguageBtn[1], "简体中文");

        InfiniteSkyPage credits = PageNode<InfiniteSkyPage>("CreditsPage", menu);
        credits.GSInstance = gs;
        credits.Testing = false;
        Press("StudioButton", credits.transform, credits.InfiniteSky_Click);
        Press("Member1Button", credits.transform, credits.InfiniteSkyMember1_Click);
        Press("Member2Button", credits.transform, credits.InfiniteSkyMember2_Click);
        Press("LinkButton", credits.transform, credits.InfiniteSkyPath_Click);

        DescriptionPage description = PageNode<DescriptionPage>("DescriptionPage", menu);
        description.GSInstance = gs;
        description.PageName = Label("Title", description.transform);
        description.PageNameString = new[] { "遊戲說明", "游戏说明" };
        description.Content = Content("Content", description.transform);
        description.ImageItem = Node("Image", prefabs);
        description.ImageItem.AddComponent<Image>();
        Press("BackButton", description.transform, description.BackButton_Click);

        ifs.InterFacePage = new Page[] { ballPage, ballStrengthen, crystalPage, crystalStrengthen, summon, layout, achievementPage, setting, credits, description };
    }

    /// <summary>
    /// Header labels 0 and 1 (stat, growth), then one row a stat: its label (2 on), value and base.
    /// </summary>
    private static void StatTable(Transform page, int rows, out Text[] labels, out Text[] values, out Text[] bases)
    {
        labels = new Text[rows + 2];
        values = new Text[rows];
        bases = new Text[rows];
        Transform header = Node("Header", page).transform;
        labels[0] = Label("Stat", header);
        labels[1] = Label("Growth", header);
        for (int i = 0; i < rows; i++)
        {
            Transform row = Node("Stat" + i, page).transform;
            labels[i + 2] = Label("Label", row);
            values[i] = Label("Value", row);
            bases[i] = Label("Base", row);
        }
    }

    private static GameObject Node(string name, Transform parent)
    {
        GameObject node = new GameObject(name, typeof(RectTransform));
        node.transform.SetParent(parent);
        return node;
    }

    private static RectTransform Content(string name, Transform parent) => (RectTransform)Node(name, parent).transform;

    private static T PageNode<T>(string name, Transform menu) where T : Page
    {
        GameObject page = Node(name, menu);
        page.SetActive(false);
        return page.AddComponent<T>();
    }

    private static Text Label(string name, Transform parent, string text = "")
    {
        Text label = Node(name, parent).AddComponent<Text>();
        label.text = text;
        return label;
    }

    private static Text[] Labels(string name, int count, Transform parent)
    {
        Text[] labels = new Text[count];
        for (int i = 0; i < count; i++)
            labels[i] = Label(name + i, parent);
        return labels;
    }

    private static Image Picture(string name, Transform parent) => Node(name, parent).AddComponent<Image>();

    private static Button Press(string name, Transform parent, UnityAction onClick)
    {
        GameObject node = Node(name, parent);
        node.AddComponent<Image>();
        Button button = node.AddComponent<Button>();
        button.onClick.AddListener(onClick);
        return button;
    }

    private static Text Caption(Button button, string text = "") => Label("Text", button.transform, text);

    private static Transform[] Places(string name, Transform parent, float distance)
    {
        Transform[] places = new Transform[4];
        for (int i = 0; i < 4; i++)
        {
            places[i] = Node(name + i, parent).transform;
            places[i].localPosition = new Vector3(i % 2 == 0 ? -distance : distance, i < 2 ? -distance : distance, 0);
        }
        return places;
    }

    private static Sprite Art(string name) => new Sprite { name = name };

    private static Sprite[] Arts(string name, int count)
    {
        Sprite[] arts = new Sprite[count];
        for (int i = 0; i < count; i++)
            arts[i] = Art(name + i);
        return arts;
    }

    private static AudioClip[] Clips(string name, int count)
    {
        AudioClip[] clips = new AudioClip[count];
        for (int i = 0; i < count; i++)
            clips[i] = new AudioClip { name = name + i };
        return clips;
    }

    private static AudioSource[] Sources(string name, int count, Transform parent)
    {
        AudioSource[] sources = new AudioSource[count];
        for (int i = 0; i < count; i++)
        {
            sources[i] = new GameObject(name + i).AddComponent<AudioSource>();
            sources[i].transform.SetParent(parent);
        }
        return sources;
    }

    /// <summary>Components Name0 .. Name(count-1) on one object, index i holding class i.</summary>
    private static T[] Scripts<T>(string name, int count, Transform parent) where T : MonoBehaviour
    {
        GameObject holder = new GameObject(name + "List");
        holder.transform.SetParent(parent);
        T[] scripts = new T[count];
        for (int i = 0; i < count; i++)
            scripts[i] = (T)holder.AddComponent(typeof(MainScene).Assembly.GetType(name + i));
        return scripts;
    }
}
