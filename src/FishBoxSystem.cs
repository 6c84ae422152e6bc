/*
 * Runs the main play screen. It spawns ball and crystal play objects from the saved player data,
 * keeps their slots and counts in step with GameSystem, and refreshes the money, level, crystal
 * and experience read-outs. Reset rebuilds the whole screen and must run after GameSystem has
 * loaded the player and reset its subsystems. Balls live in four fixed slots keyed by
 * Player.UsedBallIndex, where -1 marks an empty slot. Crystals live in a list that FixedUpdate
 * pulls toward the crystal parent transform. Button handlers play a click sound, may roll for a
 * fullscreen ad, then switch interface pages.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class FishBoxSystem : MonoBehaviour
{
    [Header("管理系統")]
    public GameSystem GSInstance;

    /// <summary>
    /// Odds for CheckShowAds: a fullscreen ad shows on about one click in AdsRange.
    /// </summary>
    public int AdsRange;

    [Header("物理重力")]
    public float m_Force;//添加力为多少  
    /// <summary>
    /// Number of fixed steps waited between pulls; FixedUpdate shows the exact period.
    /// </summary>
    public int Frequency;

    [Header("遊戲物件")]
    public Transform BallItemListTransform;

    public Transform CrystalItemListTransform;

    public GameObject Loading;

    public GameObject All;

    public GameObject BallPlayItem;

    public GameObject CrystalPlayItem;

    public Transform PlayerExpBar;

    public Image BGImage;

    public Button SummonButton;

    public Button ExtraMoneyButton;

    public Text ExtraMoneyText;

    public GameObject ExtraMoneyImage;

    [Header("文字陣列")]
    public Text[] ButtonText;

    [Header("圖片陣列")]
    public Image[] BallImageList;

    [Header("池內物件陣列")]
    public BallPlayItem[] BallPlayItemList;

    public Text[] PlayerInfo;
    /// <summary>
    /// Every spawned crystal play item; AddCrystal and RemoveCrystal keep it in step with the used
    /// count.
    /// </summary>
    public List<CrystalPlayItem> CrystalPlayItemList;

    [Header("物件初始座標陣列")]
    public Transform[] BallStartPosition;

    public Transform[] CrystalStartPosition;

    /// <summary>
    /// R2D and m_Force2 are scratch values reused for each crystal inside FixedUpdate.
    /// </summary>
    private Rigidbody2D R2D;//使用力的剛體  
    private Vector2 m_Force2;
    /// <summary>
    /// Fixed steps counted since the last pull.
    /// </summary>
    int count;

    /// <summary>
    /// The pull fires only when count has passed Frequency, then count restarts at 0. With
    /// Frequency 3, count is 0, 1, 2, 3 on the first four calls and 4 on the fifth, which pushes,
    /// so a push comes once every Frequency + 2 fixed steps.
    /// </summary>
    private void FixedUpdate()
    {
        if (count > Frequency)
        {
            if (CrystalPlayItemList.Count != 0)
            {
                foreach (CrystalPlayItem cry in CrystalPlayItemList)
                {
                    // Destroyed Unity objects compare equal to null, so such entries are skipped
                    // instead of throwing.
                    if (cry == null)
                    {
                        print("find you miss");
                        continue;
                    }

                    R2D = cry.GetComponent<Rigidbody2D>();
                    // Normalizing and then scaling by the distance gives back the raw offset, so
                    // the push grows with distance: a crystal 2 units away with m_Force 10 gets a
                    // force of 20 toward the parent.
                    m_Force2 = (CrystalItemListTransform.position - R2D.transform.position).normalized;          //创建物体A指向物体B的向量  
                    m_Force2 *= Vector2.Distance(CrystalItemListTransform.position, R2D.transform.position);  //该向量的长度即为两物体的距离  
                    R2D.AddForce(m_Force2 * m_Force);
                }
            }
            count = 0;
        }
        else
        {
            count++;
        }
    }

    public void Reset()
    {
        // ResetFishCrystal recounts used crystals through AddCrystal, so it runs before
        // UpdateCrystal prints the count.
        ResetFishCrystal();

        UpdateLevel();

        UpdateMoney();

        UpdateCrystal();

        UpdateExp();

        ResetString();

        ChangeBGImage(GSInstance.Player.BGindex);

        // The loading object stays up until the read-outs above are filled.
        Loading.SetActive(false);

        All.SetActive(true);

        // Four slots, matching every loop over UsedBallIndex in this class.
        BallPlayItemList = new BallPlayItem[4];

        for (int i = 0; i < 4; i++)
        {
            // -1 marks an empty slot, which shows the shared Empty sprite instead of spawning a
            // ball.
            if (GSInstance.Player.UsedBallIndex[i] != -1)
            {
                SetBall(i, GSInstance.BSInstance.GetBall(GSInstance.Player.UsedBallIndex[i]));
            }
            else
            {
                BallImageList[i].sprite = GSInstance.RSInstance.Empty;
            }
        }
        GSInstance.BSInstance.CheckBallAllRight();
    }

    public void ChangeBGImage(int index)
    {
        // index must lie within BackgroundImageList; it is not range-checked here.
        BGImage.sprite = GSInstance.RSInstance.BackgroundImageList[index];
    }

    public void ResetString()
    {
        // Fills the first five ButtonText entries from the current language strings;
        // GameSystem.SetLanguage reaches here through its ResetString.
        for (int i = 0; i < 5; i++)
        {
            ButtonText[i].text = GSInstance.SSInstance.GetFishBoxButtonString(i);
        }
    }

    public void CheckShowAds()
    {
        // Integer Random.Range excludes the upper bound, so 0 comes up once in AdsRange draws on
        // average: AdsRange 5 gives about one ad in five clicks, and 1 gives an ad every time.
        int nowValue = Random.Range(0, AdsRange);

        if (nowValue == 0)
        {
            GSInstance.AdsShowFULLSCREEN(2);
        }
    }

    public void CheckLevel()
    {
        // Once CanSummon is saved, later calls only enable the button; the unlock message below
        // shows just the first time level 10 is reached.
        if (GSInstance.Player.CanSummon)
        {
            SummonButton.interactable = true;
        }
        else
        {
            if (GSInstance.Player.PlayerLevel >= 10)
            {
                GSInstance.SetCanSummon();
                SummonButton.interactable = true;
                GSInstance.MSInstance.ShowMessageBox1(GSInstance.SSInstance.GetFishBoxMessage(11), GSInstance.SSInstance.GetDefaultMessage(0));
            }
        }

        // Same pattern at level 20 for the extra money button; below either threshold the button's
        // interactable state is not changed here.
        if (GSInstance.Player.CanExtraMoney)
        {
            ExtraMoneyButton.interactable = true;
        }
        else
        {
            if (GSInstance.Player.PlayerLevel >= 20)
            {
                GSInstance.SetCanExtraMoney();
                ExtraMoneyButton.interactable = true;
                GSInstance.MSInstance.ShowMessageBox1(GSInstance.SSInstance.GetFishBoxMessage(12), GSInstance.SSInstance.GetDefaultMessage(0));
            }
        }
    }

    public void UpdateMoney()
    {
        PlayerInfo[0].text = GSInstance.Player.PlayerMoney.ToString();
    }

    public void UpdateLevel()
    {
        PlayerInfo[1].text = "LV." + GSInstance.Player.PlayerLevel;
        // Every level change rechecks the unlocks, since this is the path GameSystem.UpdateLevel
        // takes after a level-up.
        CheckLevel();
    }

    public void UpdateCrystal()
    {
        // Shows used over maximum, for example "3 / 8".
        PlayerInfo[2].text = GSInstance.Player.UsedCrystaCount + " / " + GSInstance.Player.CrystalMax;
    }

    public void UpdateExp()
    {
        float ExpNow = GSInstance.Player.PlayerExp;
        float ExpMax = GSInstance.Player.PlayerExpMax;
        // Slides the bar from x = -500 when empty to 0 when full; 40 of 100 exp gives -500 + 0.4 ×
        // 500 = -300. Both values are floats, so the ratio is not truncated to 0.
        PlayerExpBar.localPosition = new Vector2(-500 + ExpNow / ExpMax * 500, 0);
    }

    #region 水球

    //添加水球
    public bool AddBall(Ball nowBall)
    {
        // Takes the lowest free slot; when all four are taken the ball is left unplaced and false
        // is returned.
        int EmptyBallBoxIndex = GetEmptyBallBoxIndex();

        if (EmptyBallBoxIndex != -1)
        {
            GSInstance.PlayOtherSound(1);

            // The player data slot is written first, so GetEmptyBallBoxIndex treats it as taken on
            // the next call.
            GSInstance.Player.UsedBallIndex[EmptyBallBoxIndex] = nowBall.thisBallData.BallIndex;

            BallPlayItemList[EmptyBallBoxIndex] = (Instantiate(BallPlayItem, RandomBallStartPosition(), RandomRotation(), BallItemListTransform)).GetComponent<BallPlayItem>();
            BallPlayItemList[EmptyBallBoxIndex].Reset(this, nowBall, EmptyBallBoxIndex);
            nowBall.thisBallData.Used = true;
            BallImageList[EmptyBallBoxIndex].sprite = GSInstance.RSInstance.BallImageList[nowBall.thisBallData.BallIndex];

            GSInstance.MSInstance.ShowMessageBox1(string.Format(GSInstance.SSInstance.GetFishBoxMessage(0), nowBall.GetBallName()), GSInstance.SSInstance.GetDefaultMessage(0));
            return true;
        }
        else
        {
            GSInstance.BSInstance.CheckBallAllRight();
            GSInstance.MSInstance.ShowMessageBox1(GSInstance.SSInstance.GetFishBoxMessage(4), GSInstance.SSInstance.GetDefaultMessage(0));
            return false;
        }
    }

    public Vector3 RandomBallStartPosition()
    {
        // Picks any index of BallStartPosition, which must hold at least one entry.
        return BallStartPosition[Random.Range(0, BallStartPosition.Length)].position;
    }

    public Vector3 RandomCrystalStartPosition()
    {
        return CrystalStartPosition[Random.Range(0, CrystalStartPosition.Length)].position;
    }

    /// <summary>
    /// Places a ball into a known slot without the sound or message AddBall gives; Reset uses it to
    /// restore saved slots.
    /// </summary>
    public void SetBall(int BallBoxIndex, Ball nowBall)
    {
        GSInstance.Player.UsedBallIndex[BallBoxIndex] = nowBall.thisBallData.BallIndex;
        BallPlayItemList[BallBoxIndex] = (Instantiate(BallPlayItem, RandomBallStartPosition(), RandomRotation(), BallItemListTransform)).GetComponent<BallPlayItem>();
        nowBall.thisBallData.Used = true;
        BallImageList[BallBoxIndex].sprite = GSInstance.RSInstance.BallImageList[nowBall.thisBallData.BallIndex];
        BallPlayItemList[BallBoxIndex].Reset(this, nowBall, BallBoxIndex);
    }

    //刪除水球
    public bool RemoveBall(Ball nowBall)
    {
        // Finds the slot by ball index; a ball that sits in no slot returns false with no message
        // and nothing changed.
        int BallBoxIndex = BallIndexGetBallBoxIndex(nowBall.thisBallData.BallIndex);
        if (BallBoxIndex != -1)
        {
            GSInstance.Player.UsedBallIndex[BallBoxIndex] = -1;
            BallImageList[BallBoxIndex].sprite = GSInstance.RSInstance.Empty;
            Destroy(BallPlayItemList[BallBoxIndex].gameObject);
            nowBall.thisBallData.Used = false;

            GSInstance.MSInstance.ShowMessageBox1(string.Format(GSInstance.SSInstance.GetFishBoxMessage(1), nowBall.GetBallName()), GSInstance.SSInstance.GetDefaultMessage(0));

            return true;
        }
        else
        {
            return false;
        }
    }

    public int GetEmptyBallBoxIndex()
    {
        // Scans slots 0 to 3 in order, so UsedBallIndex {5, -1, -1, 2} gives slot 1; -1 means
        // every slot is taken.
        for (int i = 0; i < 4; i++)
        {
            if (GSInstance.Player.UsedBallIndex[i] == -1)
            {
                return i;
            }
        }
        return -1;
    }

    public int BallIndexGetBallBoxIndex(int BallIndex)
    {
        // If the same ball index sits in two slots, the lower slot is returned.
        for (int i = 0; i < 4; i++)
        {
            if (BallIndex == GSInstance.Player.UsedBallIndex[i])
            {
                return i;
            }
        }
        return -1;
    }
    #endregion 水球

    #region 魚晶石
    /// <summary>
    /// Walks the first CrystalMax save slots, so PlayerUsedCrystal must hold at least that many;
    /// each slot flagged Used gets a play object at a random start point.
    /// </summary>
    private void ResetFishCrystal()
    {
        for (int i = 0; i < GSInstance.Player.CrystalMax; i++)
        {
            if (GSInstance.CSInstance.PlayerUsedCrystal[i].Used)
            {
                CrystalPlayItem newItem = (Instantiate(CrystalPlayItem, RandomCrystalStartPosition(), RandomRotation(), CrystalItemListTransform)).GetComponent<CrystalPlayItem>();
                newItem.Reset(this, GSInstance.CSInstance.PlayerUsedCrystal[i]);
                AddCrystal(newItem);
            }
        }
    }

    private void CheckCrystalCountMatch()
    {
        // Counts Used slots and writes the player's stored count only when it differs, so a
        // matching count costs no extra save.
        int usedCount = 0;

        for (int i = 0; i < GSInstance.Player.CrystalMax; i++)
        {
            if (GSInstance.CSInstance.PlayerUsedCrystal[i].Used)
            {
                usedCount += 1;
            }
        }

        if (GSInstance.Player.UsedCrystaCount != usedCount)
        {
            GSInstance.SetUsedCrystaCount(usedCount);
        }
    }

    public void CreateCrystal_Click()
    {
        GSInstance.PlayOtherSound(0);

        if (GSInstance.Player.CrystalMax > GSInstance.Player.UsedCrystaCount)
        {
            // Range sums the weights of the kinds the player has unlocked; locked kinds add
            // nothing and cannot be rolled.
            int Range = 0;
            Crystal[] crystalInfo = GSInstance.CSInstance.PlayerCrystalInfo;

            for (int i = 0; i < crystalInfo.Length; i++)
            {
                if (GSInstance.Player.CanUseCrystalList[i])
                {
                    Range += crystalInfo[i].Range;
                }
            }

            // The int Random.Range(1, Range + 1) returns 1..Range. With weights 3 and 5 (sum 8), a
            // roll of 1 to 3 picks the first kind and 4 to 8 picks the second. A total of 1 or
            // less always returns 1.
            int randomV = Random.Range(1, Range + 1);

            // Subtracts weights in the same order as the sum, so the first kind that drives the
            // roll to 0 or below is created.
            for (int i = 0; i < crystalInfo.Length; i++)
            {
                if (GSInstance.Player.CanUseCrystalList[i])
                {
                    randomV -= crystalInfo[i].Range;

                    if (randomV <= 0)
                    {
                        CreateCrystalPlayItem(i);
                        return;
                    }
                }
            }
            // Reached, for example, when no kind is unlocked: the roll is 1, nothing is
            // subtracted, and nothing is created.
            print("???");
        }
        else
        {
            // With every slot in use the click only shows a half-second notice.
            GSInstance.MSInstance.ShowMessageBox0(GSInstance.SSInstance.GetFishBoxMessage(5), 0.5f);
        }
    }

    private void CreateCrystalPlayItem(int Crystalindex)
    {
        // Fills the first save slot not in use, raises the stored count, spawns the play object
        // and saves only that slot; with no free slot nothing changes and only a debug line
        // prints.
        for (int i = 0; i < GSInstance.Player.CrystalMax; i++)
        {
            UsedCrystalData P = GSInstance.CSInstance.PlayerUsedCrystal[i];
            if (!P.Used)
            {
                GSInstance.ChangeUsedCrystaCount(1);
                P.Reset(GSInstance.CSInstance.PlayerCrystalInfo[Crystalindex]);

                CrystalPlayItem newItem = (Instantiate(CrystalPlayItem, RandomCrystalStartPosition(), RandomRotation(), CrystalItemListTransform)).GetComponent<CrystalPlayItem>();
                newItem.Reset(this, P);
                AddCrystal(newItem);
                GSInstance.CSInstance.SaveUsedCrystalData(P.thisIndex);
                return;
            }
        }
        print("2");
    }

    public Quaternion RandomRotation()
    {
        // Integer Random.Range gives whole degrees from 0 to 359 around the z axis.
        return Quaternion.Euler(new Vector3(0f, 0f, Random.Range(0, 360)));
    }

    private void AddCrystal(CrystalPlayItem Cry)
    {
        // Every add ends in a recount, so the stored count follows the Used flags even when
        // ResetFishCrystal re-adds crystals that were already counted.
        CrystalPlayItemList.Add(Cry);
        CheckCrystalCountMatch();
    }

    public void RemoveCrystal(CrystalPlayItem Cry)
    {
        // Taking the item out of the list first stops FixedUpdate from pushing it. The final
        // recount goes by the Used flags, so it overrides the decrement if the two disagree.
        CrystalPlayItemList.Remove(Cry);
        GSInstance.ChangeUsedCrystaCount(-1);
        Destroy(Cry.gameObject);

        CheckCrystalCountMatch();
    }

    public void CrystalDeath(UsedCrystalData usedCrystalData)
    {
        GSInstance.CSInstance.DeathCrystal(usedCrystalData);
    }

    #endregion 魚晶石

    #region 遊戲系統

    public void ChangePlayerMoneyExp(int Money, int Exp)
    {
        // Money and experience each save on their own in GameSystem; this Save writes the pair
        // once more.
        GSInstance.ChangePlayerMoney(Money);
        GSInstance.ChangePlayerExp(Exp);
        GSInstance.Save();
    }

    #endregion 遊戲系統

    #region button

    public void MagicBall_Click()
    {
        GSInstance.PlayOtherSound(0);

        // MagicBall, Crystal, Layout, Achievement and Setting roll for an ad before the page
        // change; Summon, DescriptionButton and InfiniteSky never do.
        CheckShowAds();

        GSInstance.IFSInstance.ChangePage(0);
    }

    public void Crystal_Click()
    {
        GSInstance.PlayOtherSound(0);

        CheckShowAds();

        GSInstance.IFSInstance.ChangePage(2);
    }

    public void Summon_Click()
    {
        GSInstance.PlayOtherSound(0);
        GSInstance.IFSInstance.ChangePage(4);
    }

    public void Layout_Click()
    {
        GSInstance.PlayOtherSound(0);

        CheckShowAds();

        GSInstance.IFSInstance.ChangePage(5);
    }

    public void Achievement_Click()
    {
        GSInstance.PlayOtherSound(0);

        CheckShowAds();
        GSInstance.IFSInstance.ChangePage(6);
    }

    public void Setting_Click()
    {
        GSInstance.PlayOtherSound(0);

        CheckShowAds();
        GSInstance.IFSInstance.ChangePage(7);
    }

    public void DescriptionButton()
    {
        GSInstance.PlayOtherSound(0);

        GSInstance.IFSInstance.ChangePage(9);
    }

    public void ExtraMoney_Click()
    {
        GSInstance.PlayOtherSound(0);

        // The first button runs ExtraMoney_Continue; the second has no callback and only closes
        // the box.
        GSInstance.MSInstance.ShowMessageBox2(GSInstance.SSInstance.GetFishBoxMessage(7), GSInstance.SSInstance.GetDefaultMessage(0), GSInstance.SSInstance.GetDefaultMessage(1), ExtraMoney_Continue, null);
    }

    public void ExtraMoney_Continue()
    {
        GSInstance.PlayOtherSound(0);

        // GameSystem stores index 1, so a finished video comes back to ExtraMoney_Result through
        // AdsReturn.
        GSInstance.AdsShowRewardedVideo(1);
    }

    public void ExtraMoney_Result()
    {
        float nowLevel = GSInstance.Player.PlayerLevel;

        // Integer roll of 50 to 100, held as a float so the product below stays fractional until
        // the cast.
        float rate = Random.Range(50, 101);

        // The reward is (50 × level + (level − 1)² × 10), scaled by rate percent and truncated.
        // Level 10 at rate 80 gives (500 + 810) × 0.8 = 1048, and level 1 at rate 50 gives 25.
        int changeNum = (int)((50 * nowLevel + (nowLevel - 1) * (nowLevel - 1) * 10) * rate / 100);

        GSInstance.ChangePlayerMoney(changeNum);

        GSInstance.PlayOtherSound(2);
    }

    public void InfiniteSky_Click()
    {
        GSInstance.PlayOtherSound(0);

        GSInstance.IFSInstance.ChangePage(8);
    }

    #endregion button
}
