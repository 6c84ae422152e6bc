/*
 * Shows one of three message boxes: box 0 is a notice that can close itself after a delay, box 1
 * has one button, and box 2 has two. Callbacks are stored in delegate fields and run after their
 * box hides, so a callback may open another box. Box 2's buttons are wired to Button2_Click and
 * Button3_Click.
 */
using UnityEngine;
using UnityEngine.UI;

public class MessageSystem : MonoBehaviour
{
    public GameSystem GSInstance;
    public delegate void ButtonClick();

    public ButtonClick ButtonClick1;
    public ButtonClick ButtonClick2;
    public ButtonClick ButtonClick3;

    public GameObject[] MessageBox;

    public Text[] MessageInfo;

    public Text ButtonText1;
    public Text ButtonText2;
    public Text ButtonText3;

    /// <summary>
    /// MBoxShow and waitTime drive the timed close of box 0 only.
    /// </summary>
    private bool MBoxShow;
    private float waitTime;

    private void FixedUpdate()
    {
        if (MBoxShow)
        {
            // Time.deltaTime inside FixedUpdate is the fixed step, so a 0.5 second wait at the
            // default 0.02 s step lasts about 25 steps.
            waitTime -= Time.deltaTime;
            if (waitTime < 0)
            {
                MBoxShow = false;
                MessageBox[0].SetActive(false);
            }
        }
    }

    public void ShowMessageBox0(string Info, float WaitTime)
    {
        MessageInfo[0].text = Info;
        MessageBox[0].SetActive(true);
        // A wait time of 0 keeps the box up until Button0_Click, and stops an earlier timer.
        MBoxShow = false;
        if (WaitTime != 0)
        {
            waitTime = WaitTime;
            MBoxShow = true;
        }
    }

    /// <summary>
    /// Leaves ButtonClick1 as it was, so Button1_Click runs whatever callback the three-argument
    /// form last stored.
    /// </summary>
    public void ShowMessageBox1(string Info, string BtnText1)
    {
        MessageInfo[1].text = Info;
        ButtonText1.text = BtnText1;
        MessageBox[1].SetActive(true);
    }

    public void ShowMessageBox1(string Info, string BtnText1, ButtonClick Button1)
    {
        MessageInfo[1].text = Info;
        ButtonText1.text = BtnText1;
        ButtonClick1 = Button1;
        MessageBox[1].SetActive(true);
    }

    public void ShowMessageBox2(string Info, string BtnText1, string BtnText2, ButtonClick Button1, ButtonClick Button2)
    {
        MessageInfo[2].text = Info;
        // BtnText1 and Button1 go to ButtonText2 and ButtonClick2, the pair handled by
        // Button2_Click.
        ButtonText2.text = BtnText1;
        ButtonText3.text = BtnText2;
        ButtonClick2 = Button1;
        ButtonClick3 = Button2;
        MessageBox[2].SetActive(true);
    }

    public void Button0_Click()
    {
        MBoxShow = false;
        MessageBox[0].SetActive(false);
    }

    public void Button1_Click()
    {
        // The box hides before the callback runs, so the callback can show this box again.
        MessageBox[1].SetActive(false);
        if (ButtonClick1 != null)
        {
            ButtonClick1();
        }
    }

    public void Button2_Click()
    {
        MessageBox[2].SetActive(false);

        if (ButtonClick2 != null)
        {
            ButtonClick2();
        }
    }

    public void Button3_Click()
    {
        MessageBox[2].SetActive(false);
        if (ButtonClick3 != null)
        {
            ButtonClick3();
        }
    }

    public void CleanMessage()
    {
        foreach (GameObject obj in MessageBox)
        {
            obj.SetActive(false);
        }
    }
}
