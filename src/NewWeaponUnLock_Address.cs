/*
 * Flashes the new-weapon banner the first time play reaches certain checkpoint levels. Func_动画
 * compares CheckpointLevel with 6, 21, and every 20 levels from 41 up to 141. Each level has its
 * own saved UnlockS flag, which is set so the banner shows only once per level. Start swaps in the
 * English sprite when the language is not Chinese.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class NewWeaponUnLock_Address : MonoBehaviour
{
    public Image image;

    public Sprite enSp;

    private Tweener tw;

    void Start()
    {
        if (GamePref.Cn == false)
        {
            image.sprite = enSp;
        }
        image.SetNativeSize();
    }

    void Update()
    {

    }

    public void Func_动画()
    {
        bool isplay = false;

        int lv = GamePref.sInstance.CheckpointLevel;

        // Each branch tests a different level, so at most one can match. Any other level leaves
        // isplay false and nothing happens.
        if (lv == 6 && GamePref.sInstance.UnlockS1 == false)
        {
            GamePref.sInstance.UnlockS1 = true;
            isplay = true;
        }
        else if (lv == 21 && GamePref.sInstance.UnlockS2 == false)
        {
            GamePref.sInstance.UnlockS2 = true;
            isplay = true;
        }
        else if (lv == 41 && GamePref.sInstance.UnlockS3 == false)
        {
            GamePref.sInstance.UnlockS3 = true;
            isplay = true;
        }
        else if (lv == 61 && GamePref.sInstance.UnlockS4 == false)
        {
            GamePref.sInstance.UnlockS4 = true;
            isplay = true;
        }
        else if (lv == 81 && GamePref.sInstance.UnlockS5 == false)
        {
            GamePref.sInstance.UnlockS5 = true;
            isplay = true;
        }
        else if (lv == 101 && GamePref.sInstance.UnlockS6 == false)
        {
            GamePref.sInstance.UnlockS6 = true;
            isplay = true;
        }
        else if (lv == 121 && GamePref.sInstance.UnlockS7 == false)
        {
            GamePref.sInstance.UnlockS7 = true;
            isplay = true;
        }
        else if (lv == 141 && GamePref.sInstance.UnlockS8 == false)
        {
            GamePref.sInstance.UnlockS8 = true;
            isplay = true;
        }

        if (isplay)
        {
            if (tw != null) tw.Kill();

            // Fades to full alpha over 2 s after a 0.5 s delay, flashing 8 times. An even flash
            // count ends at the start alpha, and OnComplete also forces alpha to 0, so the banner
            // always ends hidden.
            tw = image.DOFade(1, 2f).SetDelay(0.5f).SetEase(Ease.Flash, 8).OnComplete(() =>
            {
                image.color = new Color(1, 1, 1, 0);
            });
        }

    }

}
