/*
 * Awake stores this behaviour in the static Instance, through which GameScrollView reaches Panel1
 * to Panel3. The home entrance and the start-game exit call the same kind of animation on the
 * scroll view, coin panel and luck bar addresses. Victory activates the lucky panel, then plays
 * its entrance.
 */
using DD;
using UnityEngine;

/// <summary>
/// Holds the scene's panels, reached through Instance, and plays the home, victory and failure
/// transitions.
/// </summary>
public class UIManager : MonoBehaviour
{
    public static UIManager Instance;

    public SayPanel sayPanel;
    public Transform clickPanel;
    public Transform Panel1;
    public Transform Panel2;
    public Transform Panel3;
    public Transform ContinuePanel;
    public Transform Button_GetCoin;
    public GuideMask guideMask;
    public GuideFinger guideFinger;
    public RectTransform playerPosUI;
    public GameScrollView gameScrollView;
    public GameObject testButton;
    public GameObject energyTipPanel;
    public NewWeaponUnLock_Address newWeaponUnLock_Address;

    public GameObject comic;
    public GameScrollView_Address gameScrollView_Address;
    public GetCoinPanel_Address getCoinPanel_Address;
    public LuckBar_Address luckBar_Address;
    public LuckyPanel luckyPanel;

    void Awake()
    {
        Instance = this;
    }

    public void Func_首页漫画()
    {
        comic.SetActive(true);
    }

    public void Func_漫画消失()
    {
        comic.SetActive(false);
    }

    public void Func_开始首页进场动画()
    {
        gameScrollView_Address.PlayEnterAnimation();
        getCoinPanel_Address.PlayEnterAnimation();
        luckBar_Address.PlayEnterAnimation();
    }

    public void Func_点击游戏开始动画()
    {
        gameScrollView_Address.PlayExitAnimation();
        getCoinPanel_Address.PlayExitAnimation();
        luckBar_Address.PlayExitAnimation();
    }

    public void Func_胜利动画()
    {
        luckyPanel.gameObject.SetActive(true);
        luckyPanel.Func_luckyPanel出场动画();
    }

    /// <summary>
    /// Goes back home by reloading main.
    /// </summary>
    public void Func_失败动画()
    {
        // Reloading main rebuilds the scene from BuildMain. Objects marked DontDestroyOnLoad, such
        // as the tween runner, are kept.
        DDLoadLevel.LoadRoot("main");
    }
}
