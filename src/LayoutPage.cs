/*
 * Lists background and music choices as spawned items, one per entry in the player's unlock
 * arrays, and applies a choice when an item calls back with its index. Every Reset clears both
 * lists and rebuilds them from scratch.
 */
using UnityEngine;

public class LayoutPage : Page
{
    public GameSystem GSInstance;
    public GameObject BGItem;
    public GameObject MusicItem;

    public Sprite EmptyBackgroundImage;

    public RectTransform BGContent;
    public RectTransform MusicContent;


    public override void open()
    {
        Reset();
    }

    public override void ResetString()
    {
    }

    public void Reset()
    {
        // Rebinds to the shared GameSystem instance, replacing whatever was assigned to the field.
        GSInstance = GameSystem.GSInstance;
        CleanBGContent();
        CleanMusicContent();

        bool[] bGList = GSInstance.Player.BackgroundList;
        BackgroundItem bGItem;
        int bGCount = 0;

        for (int i = 0; i < bGList.Length; i++)
        {
            bGItem = Instantiate<GameObject>(BGItem, BGContent).GetComponent<BackgroundItem>();
            // Each item receives this page, its index and whether that background is unlocked.
            bGItem.Reset(this, i, bGList[i]);
            bGCount++;
        }
        // Each item takes 300 units of height. With 4 backgrounds the list is 1200 tall and placed
        // at y = -175. The music list's size is never adjusted.
        BGContent.sizeDelta = new Vector2(700, 300 * bGCount);
        BGContent.localPosition = new Vector3(0,-150*bGCount+425,0);

        bool[] MusicList = GSInstance.Player.MusicList;
        MusicItem musicItem;
        for (int i = 0; i < MusicList.Length; i++)
        {
            musicItem = Instantiate<GameObject>(MusicItem, MusicContent).GetComponent<MusicItem>();
            musicItem.Reset(this, i, MusicList[i]);
        }
    }

    public void BGBtn_Click(int Index)
    {
        GSInstance.SetBGImage(Index);
        // The confirmation text embeds a label followed by the raw index, for example the label
        // then "2" for index 2.
        GSInstance.MSInstance.ShowMessageBox0(string.Format(GSInstance.SSInstance.GetFishBoxMessage(0),GSInstance.SSInstance.GetFishBoxMessage(9)+Index),0f);
    }

    public void MusicBtn_Click(int Index)
    {
        GSInstance.SetMusicIndex(Index);
        GSInstance.MSInstance.ShowMessageBox0(string.Format(GSInstance.SSInstance.GetFishBoxMessage(0), GSInstance.SSInstance.GetFishBoxMessage(10) + Index),0f);
    }

    public void CleanBGContent()
    {
        foreach (Transform item in BGContent)
        {
            Destroy(item.gameObject);
        }
    }

    public void CleanMusicContent()
    {
        foreach (Transform item in MusicContent)
        {
            Destroy(item.gameObject);
        }
    }



}
