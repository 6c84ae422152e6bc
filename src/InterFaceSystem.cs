/*
 * Switches between full-screen pages held in InterFacePage and indexed by NowPage, with
 * DefaultShowPage as a shared header shown along with any open page. ChangePage hides every page,
 * then shows the header and the chosen page. BackToFirstPage hides them all, leaving the play
 * screen in view. The back button maps each page to where it returns: page 1 to 0, page 3 to 2,
 * and the rest to the play screen.
 */
using UnityEngine;
using System;

public class InterFaceSystem : MonoBehaviour
{
    public GameSystem GSInstance;
    public int NowPage;

    public DefaultShowPage DefaultShowPage;

    public Page[] InterFacePage;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void ResetAllPage()
    {
        DefaultShowPage.Reset();
        // Calls open on every page, hidden ones included, so their content redraws without
        // changing which page is visible.
        foreach (Page page in InterFacePage)
        {
            page.open();
        }
    }

    public void UpdateLevel()
    {
        DefaultShowPage.UpdateLevel();

        // Only pages 0 and 2 are reopened on a level change; other pages redraw the next time
        // ChangePage opens them.
        if (NowPage == 0 || NowPage == 2)
        {
            InterFacePage[NowPage].open();
        }
    }

    public void UpdateMoney()
    {
        DefaultShowPage.UpdateMoney();
    }

    public void UpdateMaterial(int Index)
    {
        DefaultShowPage.UpdateMaterial(Index);
    }

    public void BackButtonClick()
    {
        GSInstance.PlayOtherSound(0);

        switch (NowPage)
        {
            case 0:
                // A new player cannot leave page 0; a half-second notice shows instead.
                if (GSInstance.ISNewPlayer())
                {
                    GSInstance.MSInstance.ShowMessageBox0(GSInstance.SSInstance.GetBallListInfo(6), 0.5f);
                }
                else
                {
                    BackToFirstPage();
                }
                break;

            case 1:
                ChangePage(0);
                break;

            case 2:
                BackToFirstPage();
                break;

            case 3:
                ChangePage(2);
                break;

            case 4:
                BackToFirstPage();
                break;

            case 5:
                BackToFirstPage();
                break;

            case 6:
                BackToFirstPage();
                break;

            case 7:
                BackToFirstPage();
                break;

            case 8:
                BackToFirstPage();
                break;

            case 9:
                BackToFirstPage();
                break;

            default:
                Debug.Log("Change Page Error Index" + NowPage);
                break;
        }
    }

    public void ChangePage(int Index)
    {
        CloseAllPage();
        DefaultShowPage.gameObject.SetActive(true);
        DefaultShowPage.open();

        // Index must be a valid InterFacePage index.
        InterFacePage[Index].gameObject.SetActive(true);
        InterFacePage[Index].open();

        NowPage = Index;
    }

    public void CloseAllPage()
    {
        for (int i = 0; i < InterFacePage.Length; i++)
        {
            InterFacePage[i].gameObject.SetActive(false);
        }
    }

    public void BackToFirstPage()
    {
        CloseAllPage();
        // NowPage is left as it was, so UpdateLevel can still call open on the hidden page.
        DefaultShowPage.gameObject.SetActive(false);
    }
}
