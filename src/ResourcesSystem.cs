/*
 * Holds the sprites, clips, audio sources and Ball and Crystal data that the other systems read by
 * index. Reset hands GSInstance to Ball and Crystal, resets every entry, then applies the saved
 * music track and volumes, so it must run after the player is loaded. Short sounds rotate through
 * OtherAudioSourceList, so a new one does not cut off one still playing on another source.
 */
using UnityEngine;

public class ResourcesSystem : MonoBehaviour
{
    public GameSystem GSInstance;

    [Header("預設圖片")]
    public Sprite Empty;

    public Sprite EmptyBall;
    public Sprite EmptyCrystal;

    [Header("背景圖片陣列")]
    public Sprite[] BackgroundImageList;

    [Header("材料圖片陣列")]
    public Sprite[] MaterialList;

    [Header("水球成品圖片陣列")]
    public Sprite[] BallImageList;

    [Header("魚晶石圖片陣列")]
    public Sprite[] CrystalImageList;

    [Header("自選背景圖片陣列")]
    public Sprite[] CostomBackgroundList;

    [Header("圖鑑圖片陣列")]
    public Sprite[] DescriptionImageList;

    [Header("音樂陣列")]
    public AudioClip[] MusicList;

    public AudioSource MusicAudioSource;
    /// <summary>
    /// Index of the audio source used by the last PlayOtherSound call.
    /// </summary>
    public int nowOtherSound;

    [Header("短音效陣列")]
    public AudioClip[] SoundList;

    public AudioSource[] BallAudioSourceList;
    public AudioSource[] OtherAudioSourceList;

    [Header("水球屬性陣列")]
    public Ball[] BallList;

    [Header("魚晶屬性陣列")]
    public Crystal[] CrystalList;

    public void Reset()
    {
        Ball.GSInstance = GSInstance;
        foreach (Ball b in BallList)
        {
            b.Reset();
        }

        Crystal.GSInstance = GSInstance;
        foreach (Crystal c in CrystalList)
        {
            c.Reset();
        }

        ChangeMusicIndex(GSInstance.Player.MusicIndex);

        ChangeMusicVolume(GSInstance.Player.MusicVolume);

        ChangeSoundVolume(GSInstance.Player.SoundVolume);
    }

    public void ChangeMusicIndex(int MusicIndex)
    {
        // Switching the clip restarts playback from the start of the new track.
        MusicAudioSource.clip = MusicList[MusicIndex];
        MusicAudioSource.Play();
    }

    public void ChangeMusicVolume(float change)
    {
        MusicAudioSource.volume = change;
    }

    public void ChangeBallSound(int ListIndex, int SoundIndex)
    {
        BallAudioSourceList[ListIndex].clip = SoundList[SoundIndex];
        BallAudioSourceList[ListIndex].Play();
    }

    public void PlayOtherSound(int SoundIndex)
    {
        // Advances before playing, so starting from 0 the first sound uses source 1; with three
        // sources the order is 1, 2, 0, 1.
        nowOtherSound++;
        if (nowOtherSound == OtherAudioSourceList.Length)
        { nowOtherSound = 0; }

        OtherAudioSourceList[nowOtherSound].clip = SoundList[SoundIndex];
        OtherAudioSourceList[nowOtherSound].Play();
    }

    public void ChangeSoundVolume(float change)
    {
        // Ball and other sound sources share one volume; the music volume is set separately.
        foreach (AudioSource audioSource in BallAudioSourceList)
        {
            audioSource.volume = change;
        }

        foreach (AudioSource audioSource in OtherAudioSourceList)
        {
            audioSource.volume = change;
        }
    }
}
