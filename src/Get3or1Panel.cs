/*
 * Runs the panel that pays out the coin pool at 1x, or at 3x after a rewarded ad. A paid choice
 * hides the panel, passes the multiplier to Button_GetCoin, pulses the pressed button, then
 * refreshes the scroll view's upgrade hint and button masks. The amount shown comes from the saved
 * CoinPool string and is redrawn whenever CoinPool_更新 fires.
 */
using DD;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class Get3or1Panel : MonoBehaviour
{
    public Text text;

    public Image image;

    public Image get1;
    public Image get3;

    public Sprite enSp;

    public Transform bt1;
    public Transform bt3;

    private Tweener tw;
    private float time = 0.1f;

    public void Func_点击1倍()
    {
        GamePool.Music_按钮(this);
        gameObject.SetActive(false);

        UIManager.Instance.Button_GetCoin.GetComponent<Button_GetCoin>().Play(1);

        // Killing the running pulse and resetting the scale first keeps rapid taps from leaving
        // the button stuck partly shrunk.
        if (tw != null)
        {
            tw.Kill();
            bt1.localScale = Vector3.one;
        }

        // Ease.Flash with 2 flashes shrinks the button to 0.9 and brings it back to its start size
        // within 0.1 s.
        tw = bt1.DOScale(0.9f, time).SetEase(Ease.Flash, 2);

        UIManager.Instance.gameScrollView.Func_升级提示(null);
        UIManager.Instance.gameScrollView.Func_初始化按钮遮罩();
    }

    public void Func_点击3倍()
    {
        GamePool.Music_按钮(this);

        DDAd.sInstance.RewardAdShow((aSuccess) =>
        {
            if (aSuccess)
            {
                gameObject.SetActive(false);

                UIManager.Instance.Button_GetCoin.GetComponent<Button_GetCoin>().Play(3);

                if (tw != null)
                {
                    tw.Kill();
                    bt3.localScale = Vector3.one;
                }

                tw = bt3.DOScale(0.9f, time).SetEase(Ease.Flash, 2);

                UIManager.Instance.gameScrollView.Func_升级提示(null);
                UIManager.Instance.gameScrollView.Func_初始化按钮遮罩();
            }
            else
            {
                // A failed or skipped ad only closes the panel, and no coins are paid.
                gameObject.SetActive(false);
            }
        });
    }

    void Start()
    {
        if (GamePref.Cn == false)
        {
            image.sprite = enSp;
            get1.sprite = ResourceReference.Instance._金币的1倍领取;
            get3.sprite = ResourceReference.Instance._金币的3倍领取;
        }

        // Called once here so the text shows the pool before any update event arrives.
        CallBack(null);

        DDEvent.AddListener(this, GameEventType.CoinPool_更新, CallBack);

    }

    private void CallBack(object ob)
    {
        // CoinPool is kept as a string, and a value double.Parse cannot read throws here.
        double c = double.Parse(GamePref.sInstance.CoinPool);

        text.text = GameUpdateCenter.Func_单位转换(c);

    }

    public void Func_关闭面板()
    {
        gameObject.SetActive(false);
    }

}
