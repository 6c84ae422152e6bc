/*
 * Shows a grid of ball items in rows of three, one item per entry in the player's CanUseBallList.
 * The first open builds the grid and sets Ready. Later opens only ask each existing item to
 * refresh, so the grid is rebuilt only by calling Reset. Clicking an item opens the strengthen
 * page for that ball.
 */
using System.Collections.Generic;
using UnityEngine;

public class MagicBallPage : Page
{
    public GameSystem GSInstance;
    public MagicBallStrengthenPage MBSP;
    public RectTransform Content;
    public int CountLength;
    public GameObject BallListH3;
    public GameObject BallListItem;
    public bool Ready;

    public List<BallListItem> BallListItemList;

    public override void open()
    {
        if (Ready)
        {
            ResetBallListItemList();
        }
        else
        {
            Reset();
            Ready = true;
        }
    }

    public override void ResetString()
    {
    }

    public void Reset()
    {
        CleanContent();
        BallListItemList.Clear();
        CountLength = 0;
        int count = 0;
        // The first row exists before the loop, and a new row starts whenever the current one
        // already holds three items.
        Transform rowTransform = CreateBallListH3();
        // BallIsFull is loaded before it is read, so every item gets the current value.
        GSInstance.BSInstance.LoadBallIsFull();
        bool IsFull =GSInstance.BSInstance.BallIsFull;
        
        for (int i = 0; i < GSInstance.Player.CanUseBallList.Length; i++)
        {
            if (count >= 3)
            {
                count = 0;
                rowTransform = CreateBallListH3();
            }
            BallListItem ballListItem = Instantiate<GameObject>(BallListItem, rowTransform).GetComponent<BallListItem>();
            Ball ball=GSInstance.BSInstance.GetBall(i);
            ballListItem.Reset(this, ball,IsFull);
            BallListItemList.Add(ballListItem);
            count += 1;
        }

        // CountLength counts rows. For example, 7 balls make rows of 3, 3 and 1, so the content is
        // 1110 tall and placed at y = -115.
        Content.sizeDelta = new Vector2(1260, CountLength * 370);
        Content.localPosition = new Vector3(0, CountLength * -185 + 440, 0);
    }

    public Transform CreateBallListH3()
    {
        CountLength += 1;
        return Instantiate<GameObject>(BallListH3, Content).GetComponent<Transform>();
    }

    public void CleanContent()
    {
        foreach (Transform item in Content)
        {
            Destroy(item.gameObject);
        }
    }

    public void BallListItem_Click(Ball ball)
    {
        GSInstance.PlayOtherSound(0);
        // The strengthen page is filled with the ball before the switch to it.
        MBSP.Reset(ball);
        GSInstance.IFSInstance.ChangePage(1);
    }

    public void ResetBallListItemList()
    {
        foreach (BallListItem item in BallListItemList)
        {
            item.ResetInfo();
        }
    }
}
