/*
 * Base for ball types. A subclass's Reset sets speed, price and per-level base values. ResetBall
 * then binds a BallData record and derives the live stats as base times level. Level and exp
 * changes write to that record and save it through BSInstance by BallIndex. GetBallInfo copies the
 * stats into UI text arrays.
 */
using UnityEngine;
using UnityEngine.UI;

public abstract class Ball : MonoBehaviour {

    /// <summary>
    /// Static, so one GameSystem reference is shared by every ball instance.
    /// </summary>
    public static GameSystem GSInstance;

    public BallData thisBallData;

    public string[] BallName;
    public bool CanUsed;
    public float Speed;
    public int Price;
    public int MaterialIndex;
    public int LevelCondition;

    //these are var that real value  and base(relation with level)
    public static float[] SpeedBase = {0.01f,0.005f,0.001f,0.0005f,0.0001f};
    public int BallATK;                   protected int BallATKBase;
    public int WallMoney;             protected int WallMoneyBase;
    public int WallExp;                  protected int WallExpBase;
    public int CrystalMoney;         protected int CrystalMoneyBase;
    public int CrystalExp;              protected int CrystalExpBase;
    public int BallMoney;            protected int BallMoneyBase;
    public int BallExp;                 protected int BallExpBase;
    public int MaterialCount;      protected int MaterialCountBase;

    public abstract void Reset();

    public void BallLevelUp()
    {
        thisBallData.BallLevel++;

        UpdateBall();

        GSInstance.BSInstance.SaveBallData(thisBallData.BallIndex);
    }

    public string GetBallName()
    {
        return GSInstance.SSInstance.GetBallName(thisBallData.BallIndex);
    }

    public Sprite GetBallImage()
    {
        return GSInstance.RSInstance.BallImageList[thisBallData.BallIndex];
    }

    public void ResetBall(BallData ballData)
    {
        // Stores the caller's BallData reference, so later level and exp changes modify that same
        // object.
        thisBallData = ballData;

        UpdateBall();
    }

    /// <summary>
    /// Subclass Reset must run before this, or every base is 0 and every derived stat is 0. With a
    /// base of 3 at level 4, attack is 12. At level 0, all stats are 0.
    /// </summary>
    public void UpdateBall()
    {
        CanUsed = GSInstance.Player.CanUseBallList[thisBallData.BallIndex];
        BallATK = BallATKBase * thisBallData.BallLevel;
        WallMoney = WallMoneyBase * thisBallData.BallLevel;
        WallExp = WallExpBase * thisBallData.BallLevel;
        CrystalMoney = CrystalMoneyBase * thisBallData.BallLevel;
        CrystalExp = CrystalExpBase * thisBallData.BallLevel;
        BallMoney = BallMoneyBase * thisBallData.BallLevel;
        BallExp = BallExpBase * thisBallData.BallLevel;
        MaterialCount = MaterialCountBase * thisBallData.BallLevel;
    }

    public void ChangeBallExp(int change)
    {
        // Only adds exp and saves. No level-up happens here.
        thisBallData.BallExp += change;

        GSInstance.BSInstance.SaveBallData(thisBallData.BallIndex);
    }

    /// <summary>
    /// Both arrays need at least eight entries, or an index exception is thrown.
    /// </summary>
    public virtual void GetBallInfo(Text[] InfoTextList, Text[] BaseTextList)
    {
        InfoTextList[0].text = GetSpeedIndex();
        InfoTextList[1].text = BallATK.ToString();
        InfoTextList[2].text = WallMoney.ToString();
        InfoTextList[3].text = WallExp.ToString();
        InfoTextList[4].text = CrystalMoney.ToString();
        InfoTextList[5].text = CrystalExp.ToString();
        InfoTextList[6].text = BallMoney.ToString();
        InfoTextList[7].text = BallExp.ToString();

        // Speed has no per-level base, so its base slot stays empty.
        BaseTextList[0].text = string.Empty;
        BaseTextList[1].text = BallATKBase.ToString();
        BaseTextList[2].text = WallMoneyBase.ToString();
        BaseTextList[3].text = WallExpBase.ToString();
        BaseTextList[4].text = CrystalMoneyBase.ToString();
        BaseTextList[5].text = CrystalExpBase.ToString();
        BaseTextList[6].text = BallMoneyBase.ToString();
        BaseTextList[7].text = BallExpBase.ToString();

    }

    private string GetSpeedIndex()
    {
        // Exact float equality matches because subclasses assign Speed straight from SpeedBase.
        // SpeedBase[2] gives "3". Any other value gives an empty string.
        if(Speed ==0.01f)
        {
            return "1";
        }
        else if (Speed == 0.005f)
        {
            return "2";
        }
        else if (Speed == 0.001f)
        {
            return "3";
        }
        else if (Speed == 0.0005f)
        {
            return "4";
        }
        else if (Speed == 0.0001f)
        {
            return "5";
        }
        else
            return string.Empty;
    }
   
}
