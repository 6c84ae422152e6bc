/*
 * Displays one ball in the ball list and drives its action button through ButtonClickNextStep:
 * equip, unequip or buy. ResetInfo picks the label, the step and which buttons are enabled from
 * ownership, use state, price and the player's level. BURButton_Click runs the chosen step through
 * GSInstance.BSInstance and refreshes only when that call returns true. Clicking the image passes
 * the ball to the MagicBallPage.
 */
using UnityEngine;
using UnityEngine.UI;

public class BallListItem : MonoBehaviour {
    public GameSystem GSInstance;//遊戲管理系統
    public Ball thisBall;//這個球
    public MagicBallPage MBP;//球球分頁
    public Image BallImage;//球球圖片
    public Button BallImageBtn;//球球圖片按鈕
    public Button BallInfoBtn;//球球資訊按鈕
    public Text BallInfoText;//球球資訊文字
    /// <summary>
    /// Set only by ResetInfo: 0 is equip, 1 is unequip and 2 is buy. The locked and empty branches
    /// leave it unchanged, but they also disable the button.
    /// </summary>
    int ButtonClickNextStep;//按鈕要執行的步驟

    // Start is called before the first frame update
    void Start() {

    }

    // Update is called once per frame
    void Update() {

    }

    public void Reset(MagicBallPage mbp, Ball ball, bool BallIsFull) {
        GSInstance = GameSystem.GSInstance;

        MBP = mbp;
        thisBall = ball;

        ResetInfo();
    }

    public void ResetInfo() {
        // The button is disabled first, so any branch that does not enable it leaves it off.
        BallInfoBtn.interactable = false;
        if (thisBall.CanUsed) {//如果已經擁有了就顯示能否使用這個球球
            if (thisBall.thisBallData.Used) {//使用中
                BallInfoText.text = GSInstance.SSInstance.GetBallListInfo(1);//取消裝備
                ButtonClickNextStep = 1;
            } else {
                BallInfoText.text = GSInstance.SSInstance.GetBallListInfo(0);//裝備球球
                ButtonClickNextStep = 0;
            }
            BallInfoBtn.interactable = true;
            BallImageBtn.interactable = true;
        } else {
            // An unowned ball priced 0 cannot be bought, so it shows the empty sprite and returns
            // early, skipping the final sprite assignment.
            if (thisBall.Price == 0) {//預設球球
                BallInfoText.text = GSInstance.SSInstance.GetBallListInfo(2);//空球球
                BallImage.sprite = GSInstance.RSInstance.EmptyBall;
                BallInfoBtn.interactable = false;
                BallImageBtn.interactable = false;
                return;
            }

            // The test is >=, so a player at level 5 meets a LevelCondition of 5.
            if (GSInstance.Player.PlayerLevel >= thisBall.LevelCondition) {
                //購買球球
                BallInfoText.text = "$ " + thisBall.Price;
                ButtonClickNextStep = 2;
                BallInfoBtn.interactable = true;
                BallImageBtn.interactable = true;
            } else {
                //顯示需要等級
                BallInfoText.text = string.Format(GSInstance.SSInstance.GetBallListInfo(3), thisBall.LevelCondition);
                BallInfoBtn.interactable = false;
                BallImageBtn.interactable = false;
            }
        }
        // Reached for owned, buyable and level-locked balls; only the empty case returns before
        // this line.
        BallImage.sprite = thisBall.GetBallImage();
    }

    public void BURButton_Click() {
        GSInstance.PlayOtherSound(0);
        // When the BSInstance call returns false, nothing is refreshed and the label stays as it
        // was.
        switch (ButtonClickNextStep) {
            case 0://使用
                if (GSInstance.BSInstance.UsingBall(thisBall)) {
                    ResetInfo();
                }
                break;
            case 1://解除
                if (GSInstance.BSInstance.RemoveUsedBall(thisBall)) {
                    ResetInfo();
                }
                break;
            case 2://購買
                if (GSInstance.BSInstance.BuyBall(thisBall)) {
                    ResetInfo();
                }
                break;
        }
    }

    public void BallListItem_Click() {
        GSInstance.PlayOtherSound(0);
        MBP.BallListItem_Click(thisBall);
    }
}
