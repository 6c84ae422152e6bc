/*
 * Builds a horizontal strip with one image per description sprite, sizes the strip to fit, and
 * handles the back button.
 */
using UnityEngine;
using UnityEngine.UI;

public class DescriptionPage : Page
{
    public GameSystem GSInstance;

    public RectTransform Content;
    public GameObject ImageItem;

    public Text PageName;
    public string[] PageNameString;

    public override void open()
    {
        ShowImage();
    }

    public void ShowImage()
    {
        // Old images are destroyed first, so reopening the page does not stack duplicates.
        CleanContent();
        PageName.text = PageNameString[GSInstance.Language];
        int counts = 0;
        foreach (Sprite sprite in GSInstance.RSInstance.DescriptionImageList)
        {
            Image image = Instantiate<GameObject>(ImageItem, Content).GetComponent<Image>();
            image.sprite = sprite;
            counts += 1;
        }
        // Each image takes 1250 units of width. With 3 sprites the strip is 3750 wide and placed
        // at x = 1245.
        Content.sizeDelta = new Vector2(1250*counts, 880);
        Content.localPosition=new Vector3(625*counts-630,0,0);
    }

    public override void ResetString()
    {
    }

    public void CleanContent()
    {
        foreach (Transform item in Content)
        {
            Destroy(item.gameObject);
        }
    }

    public void BackButton_Click()
    {
        // A new player is sent to page 0 and shown a message instead of going back to the first
        // page.
        if (GSInstance.ISNewPlayer())
        {
            GSInstance.IFSInstance.ChangePage(0);
            GSInstance.MSInstance.ShowMessageBox0(GSInstance.SSInstance.GetBallListInfo(6),0f);
        }
        else
        {
            GSInstance.IFSInstance.BackToFirstPage();
        }
    }
}
