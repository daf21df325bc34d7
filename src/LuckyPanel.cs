/*
 * Runs the lucky draw. A tap plays the spin animation and rolls two text reels through multipliers
 * 4 to 10. The coins earned this run are then multiplied by the value the reels stop on and added
 * to Coin. GamingCoin and the luck bar are zeroed, coins fly to the counter, and the main scene
 * reloads. A rewarded ad is shown first when one is ready, but the draw goes ahead whether or not
 * the ad succeeds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DD;
using DG.Tweening;

public class LuckyPanel : MonoBehaviour
{
    public Animator ator;

    public Text Text1;
    public Text Text2;

    public Image titleImage;
    public Image btImage;
    public Transform root1;
    public Transform root2;
    public Transform root3;

    /// <summary>
    /// Set when a draw starts and cleared just before the scene reload, so any further taps during
    /// a draw are ignored.
    /// </summary>
    private bool click;

    private Tweener tw;

    #region 成就25 抽奖产出金币效果 2020.9.29

    public Transform AddressCoin;
    public Transform startTransform;
    public Transform coinStartPos;

    private float time = 0.5f;

    #endregion

    void Start()
    {
        if (GamePref.Cn == false)
        {
            titleImage.sprite = ResourceReference.Instance.enSpTitle;
            btImage.sprite = ResourceReference.Instance.enSpBt;
        }
        titleImage.SetNativeSize();
        btImage.SetNativeSize();
    }

    public void Func_luckyPanel出场动画()
    {
        root1.localScale = Vector3.zero;
        root2.localScale = Vector3.zero;
        root3.localScale = Vector3.zero;
        root1.DOScale(1, time);
        root2.DOScale(1, time);
        root3.DOScale(1, time);
    }

    void Update()
    {

    }


    public void Func_点击抽奖()
    {
        // The press pulse plays before the click check, so the button still reacts visually during
        // a running draw.
        if (tw != null)
        {
            tw.Kill();
            startTransform.localScale = Vector3.one;
        }

        tw = startTransform.DOScale(0.9f, 0.5f).SetEase(Ease.Flash, 2);

        GamePool.Music_按钮(this);

        if (click)
            return;
        click = true;

        if (DDAd.sInstance.RewardAdIsReady())
        {
            DDAd.sInstance.RewardAdShow((b) =>
            {
                if (b)
                {
                    ator.Play("play", 0);
                    // Int Range leaves out the upper bound, so rand is 3 to 10. It is the number
                    // of extra reel steps beyond the base 20, not the prize.
                    int rand = UnityEngine.Random.Range(3, 11);
                    DDLog.Log(rand);
                    StartCoroutine(Func_数字滚动(rand));
                }
                else
                {
                    ator.Play("play", 0);
                    int rand = UnityEngine.Random.Range(3, 11);
                    DDLog.Log(rand);
                    StartCoroutine(Func_数字滚动(rand));
                }
            });
        }
        else
        {
            ator.Play("play", 0);
            int rand = UnityEngine.Random.Range(3, 11);
            DDLog.Log(rand);
            StartCoroutine(Func_数字滚动(rand));
        }
    }

    private IEnumerator Func_数字滚动(int rand)
    {
        yield return new WaitForSeconds(0.5f);

        GamePool.Music_幸运大奖(this);

        int number1 = 0;
        int number2 = 0;

        float time = 0.001f;
        float distance = 150;
        float delta = 0.02f;

        int count = 20;
        DDLog.Log("需要的数字是", rand);

        // Each pass shows one step. The wait grows by delta on every pass, so the reels slow down:
        // pass 10 waits 0.001 + 10 × 0.02 = 0.201 s.
        for (int i = 0; i < count + rand; i++)
        {
            if (i == 0)
            {
                number1 = 10;
                number2 = 4;
            }

            //设置位置
            if (Text2.transform.parent.localPosition.y > 50)
            {
                // A reel parked above y 50 drops into view at y -30 showing number2, the new
                // value. The other reel leaves downward to -150 showing number1, which always
                // trails number2 by one step (10 before 4), so it keeps the value it was showing.
                Text2.text = string.Format("x{0}", number2);
                Text2.transform.parent.DOLocalMove(new Vector3(-20, -30, 0), time + i * delta).SetEase(Ease.Linear);
            }
            else
            {
                Text2.text = string.Format("x{0}", number1);
                Text2.transform.parent.DOLocalMove(new Vector3(-20, -150, 0), time + i * delta).SetEase(Ease.Linear);
            }
            if (Text1.transform.parent.localPosition.y > 50)
            {
                Text1.text = string.Format("x{0}", number2);
                Text1.transform.parent.DOLocalMove(new Vector3(-20, -30, 0), time + i * delta).SetEase(Ease.Linear);
            }
            else
            {
                Text1.text = string.Format("x{0}", number1);
                Text1.transform.parent.DOLocalMove(new Vector3(-20, -150, 0), time + i * delta).SetEase(Ease.Linear);
            }


            yield return new WaitForSeconds((time + i * delta));

            // The final pass stops here so the number left in view is not advanced again.
            if (i == count + rand - 1)
                break;

            // A reel that has gone below y -50 is moved back up to 90 so it can drop in on the
            // next pass. The two reels take turns this way.
            if (Text2.transform.parent.localPosition.y < -50)
            {
                Text2.transform.parent.localPosition = new Vector3(-20, 90, 0);
            }
            if (Text1.transform.parent.localPosition.y < -50)
            {
                Text1.transform.parent.localPosition = new Vector3(-20, 90, 0);
            }

            //生成新的数字

            number1++;
            number2++;
            if (number1 > 10)
            {
                number1 = 4;
            }
            if (number2 > 10)
            {
                number2 = 4;
            }
        }


        double coin = double.Parse(GamePref.sInstance.Coin);
        // The prize is the value left showing. For example, rand 3 gives 23 passes and 22 steps
        // through the 7-value cycle from 4, so number2 ends at 5.
        rand = number2;
        coin += double.Parse(GamePref.sInstance.GamingCoin) * rand;
        GamePref.sInstance.Coin = coin.ToString();
        GamePref.sInstance.GamingCoin = "0";

        GamePref.sInstance.Luckybar = 0;

        yield return new WaitForSeconds(1f);

        Func_普通的金币动画(50);

        yield return new WaitForSeconds(2f);

        DDLog.Log(number1, number2);

        click = false;
        DDLoadLevel.LoadRoot("main");

    }

    /// <summary>
    /// Spawns count pooled coins at coinStartPos and scatters each by up to 2 units in x and y.
    /// Each coin then curves to AddressCoin over 0.75 to 1.5 s and returns to the pool on arrival.
    /// </summary>
    public void Func_普通的金币动画(int count)
    {
        for (int i = 0; i < count; i++)
        {
            var item = GamePool.SpawnPrefabCoin(this);
            item.transform.position = coinStartPos.localPosition * 0.01f;
            float time = UnityEngine.Random.Range(0.75f, 1.5f);

            var pos = item.transform.position + new Vector3(UnityEngine.Random.Range(-2f, 2f), UnityEngine.Random.Range(-2f, 2), 0);
            var array = new Vector3[] { pos, AddressCoin.localPosition * 0.01f };

            item.transform.DOPath(
                array,
                time,
                PathType.CatmullRom,
                PathMode.Full3D,
                10
            ).SetEase(Ease.InQuad).OnComplete(() =>
            {
                // The active check skips a coin that is already inactive when its path ends.
                if (item.gameObject.activeSelf) GamePool.Despawn(item);

                GamePool.Music_金币(this);
            });
        }
    }

}
