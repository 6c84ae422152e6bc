/*
 * Keeps 20 ball records saved as JSON in PlayerPrefs and binds each one to a Ball from
 * GSInstance.RSInstance.BallList. Reset sets the static Ball.GSInstance, loads the records and
 * binds the balls. It then computes BallIsFull from the player's four slots, clears Used on balls
 * that are not placed, and saves. Equipping and removing go through GSInstance.FBSInstance, and
 * BuyBall allows a purchase only when price, player level and money all pass.
 */
using UnityEngine;

public class BallSystem : MonoBehaviour
{
    public GameSystem GSInstance;
    public bool BallIsFull;
    public BallData[] PlayerBallData;
    public Ball[] PlayerBallInfo;

    private void Start()
    {

    }

    private void Update()
    {

    }

    public void CheckBallAllRight()
    {
        // Marks which records are placed in one of the player's four slots; -1 means an empty
        // slot, and every other slot value must be a valid record index.
        bool[] PlacedList = new bool[PlayerBallData.Length];

        for (int i = 0; i < 4; i++)
        {
            if (GSInstance.Player.UsedBallIndex[i] != -1)
                PlacedList[GSInstance.Player.UsedBallIndex[i]] = true;
        }
        for (int i = 0; i < PlayerBallData.Length; i++)
        {
            // This only clears Used and never sets it. Example: slots {3, -1, 7, -1} leave records
            // 3 and 7 untouched and set Used false on the other 18; every Ball is then refreshed.
            if (!PlacedList[i])
                PlayerBallData[i].Used = false;
            PlayerBallInfo[i].UpdateBall();
        }
        SaveAllBallData();
    }

    public int GetBallLevelMax()
    {
        // Starts at 0, so an empty array yields 0; loaded records default to level 1.
        int level = 0;
        for (int i = 0; i < PlayerBallData.Length; i++)
        {
            if (PlayerBallData[i].BallLevel > level)
                level = PlayerBallData[i].BallLevel;
        }
        return level;
    }

    public void Reset()
    {
        // Ball.GSInstance is static, and it is set before any Ball is loaded or updated below.
        Ball.GSInstance = GSInstance;
        LoadBallData();
        LoadBall();
        LoadBallIsFull();
        CheckBallAllRight();
    }

    public void LoadBallIsFull()
    {
        // BallIsFull ends up true only when no slot holds -1.
        foreach (var Index in GSInstance.Player.UsedBallIndex)
        {
            if (Index == -1)
            {
                BallIsFull = false;
                return;
            }
        }
        BallIsFull = true;
    }

    public void LoadBallData()
    {
        PlayerBallData = new BallData[20];

        for (int i = 0; i < 20; i++)
        {
            string loadString = PlayerPrefs.GetString("BallData" + i.ToString());

            PlayerBallData[i] = JsonUtility.FromJson<BallData>(loadString);
            // A missing or unreadable record becomes a default with its own index, level 1, no
            // exp, and unused.
            if (PlayerBallData[i] == null) {
                PlayerBallData[i] = new BallData();
                PlayerBallData[i].BallIndex = i;
                PlayerBallData[i].BallLevel = 1;
                PlayerBallData[i].BallExp = 0;
                PlayerBallData[i].Used = false;
            }
        }
    }

    public void SaveAllBallData()
    {
        if (PlayerBallData == null)
            LoadBallData();

        for (int i = 0; i < 20; i++)
        {
            string json = JsonUtility.ToJson(PlayerBallData[i]);
            print(json);
            PlayerPrefs.SetString("BallData" + i.ToString(), json);
        }
    }

    public void SaveBallData(int Index)
    {
        if (PlayerBallData == null)
            LoadBallData();
        string json = JsonUtility.ToJson(PlayerBallData[Index]);
        print(json);
        PlayerPrefs.SetString("BallData" + Index.ToString(), json);
    }

    public Ball GetBall(int Index)
    {
        return PlayerBallInfo[Index];
    }

    public void LoadBall()
    {
        if (PlayerBallData == null)
            LoadBallData();
        PlayerBallInfo = new Ball[20];

        for (int i = 0; i < 20; i++)
        {
            // Each Ball is taken from the resource list at the stored BallIndex, then receives its
            // saved level and state through ResetBall.
            PlayerBallInfo[i] = GSInstance.RSInstance.BallList[PlayerBallData[i].BallIndex];
            PlayerBallInfo[i].ResetBall(PlayerBallData[i]);
        }
    }

    public bool RemoveUsedBall(Ball ball)
    {
        return GSInstance.FBSInstance.RemoveBall(ball);
    }

    public bool UsingBall(Ball ball)
    {
        return GSInstance.FBSInstance.AddBall(ball);
    }

    public bool BuyBall(Ball ball)
    {
        // A ball priced 0 can never be bought here, and the player's level must reach
        // LevelCondition first.
        if (ball.Price != 0 && GSInstance.Player.PlayerLevel >= ball.LevelCondition)
        {
            if (GSInstance.Player.PlayerMoney >= ball.Price)
            {
                // Buy Ball~
                GSInstance.PlayOtherSound(2);
                GSInstance.SetCanUseBall(ball.thisBallData.BallIndex, true);
                ball.CanUsed = true;
                GSInstance.ChangePlayerMoney(-ball.Price);
                // When GetBallCount reports exactly 1, the purchase is equipped at once; the
                // method returns true whether or not that AddBall succeeds.
                if (GSInstance.Player.GetBallCount() == 1)
                    UsingBall(ball);
                return true;
            }
            else
                GSInstance.MSInstance.ShowMessageBox0(GSInstance.SSInstance.GetFishBoxMessage(6), 0.5f);
        }
        return false;
    }
}
