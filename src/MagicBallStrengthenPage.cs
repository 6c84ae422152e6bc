/*
 * Detail page for one ball. It shows the ball's stats and material cost, spends materials to level
 * the ball up, and drives a second button that uses, removes or buys the ball. ResetInfo sets that
 * button's text, enabled state and action, and stores the action in ButtonClickNextStep for
 * BURButton_Click to carry out. Reset must receive a ball before any other method runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class MagicBallStrengthenPage : Page
{
    public GameSystem GSInstance;
    public Ball thisBall;
    public Text BallName;
    public Text BallLevel;
    public Image BallImage;
    public Image MaterialImage;
    public Text MaterialCount;
    public Button StrengthenButton;
    public Text StrengthenText;

    public Button BallInfoBtn;
    public Text BallInfoText;
    public int ButtonClickNextStep;

    public Text[] BallInfoStingText;
    public Text[] BallInfoDataText;
    public Text[] BallInfoBaseText;

    public override void open()
    {
        ResetString();
    }

    public override void ResetString()
    {
        // Ten fixed labels are filled, so BallInfoStingText needs at least ten entries.
        for (int i = 0; i < 10; i++)
        {
            BallInfoStingText[i].text = GSInstance.SSInstance.GetStrengthenBallInfo(i);
        }
    }

    public void Reset(Ball ball)
    {
        thisBall = ball;

        ResetString();
        ResetInfo();
        GetBallInfo();
        // The material icon is picked from the shared material sprite list by the ball's
        // MaterialIndex.
        MaterialImage.sprite = GSInstance.RSInstance.MaterialList[thisBall.MaterialIndex];
    }

    public void GetBallInfo()
    {
        BallName.text = thisBall.GetBallName();
        BallLevel.text = "LV." + thisBall.thisBallData.BallLevel;

        thisBall.GetBallInfo(BallInfoDataText, BallInfoBaseText);
    }


    public void StrengthenBallBtn_Click()
    {
        GSInstance.PlayOtherSound(0);
        int materialIndex = thisBall.MaterialIndex;
        int count = thisBall.MaterialCount;
        // The cost is read before the level-up. Afterwards ResetInfo shows the count needed for
        // the next level.
        if (GSInstance.Player.PlayerMaterial[materialIndex] >= count)
        {
            GSInstance.PlayOtherSound(1);
            GSInstance.ChangePlayerMaterial(materialIndex, -count);
            thisBall.BallLevelUp();
            GSInstance.ASInstance.UpdateBallLevel();

            ResetInfo();
            GetBallInfo();
        }
        else
        {
            // When materials are short, only a message naming the missing material appears and
            // nothing is spent.
            GSInstance.MSInstance.ShowMessageBox0(string.Format(GSInstance.SSInstance.GetFishBoxMessage(3),GSInstance.SSInstance.GetMaterialName(materialIndex)),0.5f);
        }
    }

    public void ResetInfo()
    {
        StrengthenText.text = GSInstance.SSInstance.GetBallListInfo(4);
        MaterialCount.text = "X" + thisBall.MaterialCount;
        // The second button starts disabled, and each branch below enables it again only where an
        // action exists.
        BallInfoBtn.interactable = false;
        // A usable ball toggles between in use, where the next click removes it (step 1), and not
        // in use, where the next click uses it (step 0). Strengthening is enabled only for usable
        // balls.
        if (thisBall.CanUsed)
        {
            StrengthenButton.interactable = true;
            if (thisBall.thisBallData.Used)
            {
                BallInfoText.text = GSInstance.SSInstance.GetBallListInfo(1);
                ButtonClickNextStep = 1;
            }
            else
            {
                BallInfoText.text = GSInstance.SSInstance.GetBallListInfo(0);
                ButtonClickNextStep = 0;
            }
            BallInfoBtn.interactable = true;
        }
        else
        {
            StrengthenButton.interactable = false;
            // A price of 0 marks a ball that cannot be bought. The empty-ball sprite is shown, and
            // the early return keeps the ball's own image from replacing it.
            if (thisBall.Price == 0)
            {
                BallInfoText.text = GSInstance.SSInstance.GetBallListInfo(2);
                BallImage.sprite = GSInstance.RSInstance.EmptyBall;
                BallInfoBtn.interactable = false;
                return;
            }
            else if (GSInstance.Player.PlayerLevel >= thisBall.LevelCondition)
            {
                BallInfoText.text = "$ " + thisBall.Price;
                ButtonClickNextStep = 2;
                BallInfoBtn.interactable = true;
            }
            else
            {
                BallInfoText.text = string.Format(GSInstance.SSInstance.GetBallListInfo(3),thisBall.LevelCondition);
                BallInfoBtn.interactable = false;
            }
        }
        BallImage.sprite = thisBall.GetBallImage();
    }

    public void BURButton_Click()
    {
        GSInstance.PlayOtherSound(0);
        // Each action returns whether it succeeded, and the display refreshes only on success, so
        // a failed use, removal or purchase leaves the page unchanged.
        switch (ButtonClickNextStep)
        {
            case 0:
                if (GSInstance.BSInstance.UsingBall(thisBall))
                {
                    ResetInfo();
                }
                break;
            case 1:
                if (GSInstance.BSInstance.RemoveUsedBall(thisBall))
                {
                    ResetInfo();
                }
                break;
            case 2:
                if (GSInstance.BSInstance.BuyBall(thisBall))
                {
                    ResetInfo();
                }
                break;
            default:
                break;
        }
    }
}
