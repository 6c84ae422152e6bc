/*
 * Settings page that binds the music and sound sliders and the two language buttons to GSInstance.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingPage : Page
{
    public GameSystem GSInstance;

    public Button[] LanguageBtn;
    public Text[] Info;
    public Scrollbar MusicBar;
    public Scrollbar SoundBar;

    public override void open()
    {
        // The sliders start from the stored volumes. The two change methods pass the slider values
        // back to GSInstance.
        MusicBar.value= GSInstance.Player.MusicVolume;
        SoundBar.value= GSInstance.Player.SoundVolume;

        ResetString();
    }

    public override void ResetString()
    {
        Info[0].text = GSInstance.SSInstance.GetSettingString(0);
        Info[1].text = GSInstance.SSInstance.GetSettingString(1);
        Info[2].text = GSInstance.SSInstance.GetSettingString(2);
        // Language 0 disables the first button and any other value disables the second, so only
        // the button for the other language can be pressed.
        if (GSInstance.Language==0)
        {
            LanguageBtn[0].interactable = false;
            LanguageBtn[1].interactable = true;
        }
        else
        {
            LanguageBtn[0].interactable = true;
            LanguageBtn[1].interactable = false;
        }
    }

    public void MusicVolumeChange()
    {
        GSInstance.SetMusicVolume(MusicBar.value);
    }

    public void SoundVolumeChange()
    {
        GSInstance.SetSoundVolume(SoundBar.value);
    }



    public void LanguageBtn1_Click()
    {
        // The labels are refilled right after the switch so they reflect the new language.
        GSInstance.SetLanguage(0);
        ResetString();
    }

    public void LanguageBtn2_Click()
    {
        GSInstance.SetLanguage(1);
        ResetString();
    }


}
