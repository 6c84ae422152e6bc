/*
 * Builds the crystal grid once and afterwards only refreshes it. The first time, open calls Reset,
 * which creates items three to a row for every flag in Player.CanUseCrystalList and keeps them in
 * CrystalListItemList. Later calls to open only run ResetInfo on each kept item. Choosing a
 * crystal loads it into the strengthen page and switches to page 3.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CrystalPage : Page {
    public GameSystem GSInstance;//遊戲管理系統
    public CrystalStrengthenPage CSP;
    public RectTransform Content;//水晶內容
    public int CountLength;//水晶增加計數器
    public GameObject CrystalListH3;//水晶水平3
    public GameObject CrystalListItem;//水晶清單項目
    /// <summary>
    /// Once true, open never rebuilds the grid, so a longer CanUseCrystalList adds no items until
    /// Reset is called directly.
    /// </summary>
    public bool Ready = false;//是否準備好

    //用於重新整理清單用
    public List<CrystalListItem> CrystalListItemList;

    public override void open() {
        if (Ready) {//更新清單即可
            ResetCrystalListItemList();
        } else {//才生成
            Reset();
            Ready = true;
        }
    }

    public override void ResetString() {

    }

    public void ResetCrystalListItemList() {
        foreach (var item in CrystalListItemList) {
            item.ResetInfo();
        }
    }

    public void Reset() {
        CleanContent();

        // The list is cleared together with the destroyed rows, so a later refresh never touches
        // destroyed items.
        CrystalListItemList.Clear();

        CountLength = 0;

        int count = 0;//計數器

        // Creating the first row before the loop means CountLength is at least 1.
        Transform rowTransform = CreateCrystalListH3();
        for (int i = 0; i < GSInstance.Player.CanUseCrystalList.Length; i++) {//生成水晶
            if (count >= 3) {
                count = 0;
                rowTransform = CreateCrystalListH3();
            }

            CrystalListItem CLI = Instantiate(CrystalListItem, rowTransform).GetComponent<CrystalListItem>();
            Crystal Crystal = GSInstance.CSInstance.GetCrystal(i);
            CLI.Reset(this, Crystal);//生成水晶放置
            CrystalListItemList.Add(CLI);
            count++;
        }

        //assign size
        Content.sizeDelta = new Vector2(1260, CountLength * 370);
        Content.localPosition = new Vector3(0, CountLength * -185 + 440, 0);
    }


    public Transform CreateCrystalListH3() {
        CountLength++;
        return Instantiate(CrystalListH3, Content).GetComponent<Transform>();
    }


    public void CleanContent() {
        foreach (Transform item in Content) {
            Destroy(item.gameObject);
        }
    }

    public void CrystalListItem_Click(Crystal crystal) {
        GSInstance.PlayOtherSound(0);
        // The strengthen page is reset before the page changes, so it already shows the chosen
        // crystal when it appears.
        CSP.Reset(crystal);
        GSInstance.IFSInstance.ChangePage(3);
    }


}
