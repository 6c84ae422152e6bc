/*
 * Rebuilds a scrollable grid of achievement entries from two parallel arrays in
 * GSInstance.ASInstance, placing three entries in each row. open only calls ResetString.
 * ResetString destroys the old rows, creates new ones through NewList, which counts them in
 * CountLength, and then sizes and positions Content from that count. Clicking an entry passes its
 * achievement to ASInstance.ShowAchievement.
 */
using UnityEngine;
using UnityEngine.UI;

public class AchievementPage : Page {
    public GameSystem GSInstance;//遊戲管理系統
    public GameObject AchievementListH;//成就水平資料夾
    public GameObject AchievementItemObject;//成就預設物件
    public RectTransform Content;//成就內容
    public int CountLength;//成就增加計數器
     
    public override void open() {
        ResetString();
    }

    public override void ResetString() {
        CleanList();
        CountLength = 0;

        Achievement[] AchievementItemList = GSInstance.ASInstance.AchievementItemList;
        bool[] AchievementList = GSInstance.ASInstance.AchievementList;

        int count = 0;//計數器
        // A first row is created before the loop, so even with no achievements there is one empty
        // row and CountLength is 1.
        Transform rowTransform = NewList();
        // The loop length comes from the bool array, so AchievementItemList must be at least as
        // long.
        for (int i = 0; i < AchievementList.Length; i++) {//成就數量
            //產生物件
            if (count >= 3) {//三個水平進行移動
                count = 0;
                rowTransform = NewList();
            }

            AchievementItem AI = Instantiate(AchievementItemObject, rowTransform).GetComponent<AchievementItem>();
            AI.Reset(this, AchievementItemList[i], AchievementList[i]);

            count++;
        }

        // Each row is 420 tall. For example, 7 achievements make 3 rows, giving a height of 1260
        // and y = -630 + 450 = -180.
        Content.sizeDelta = new Vector2(1260, 420 * CountLength);
        Content.localPosition = new Vector3(0, -210 * CountLength + 450, 0);
    }

    public Transform NewList() {
        CountLength++;
        return Instantiate(AchievementListH, Content).transform;
    }
    public void CleanList() {
        foreach (Transform Tf in Content) {
            Destroy(Tf.gameObject);
        }
    }
    public void AchievementImage_Click(Achievement Ach) {
        GSInstance.ASInstance.ShowAchievement(Ach);
    }
}
