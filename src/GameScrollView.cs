using UnityEngine;

/// <summary>
/// The home upgrade list. upgradePrice is set in the scene.
/// </summary>
public class GameScrollView : MonoBehaviour
{
    public LvlUpTip lvlUpTip;
    public GameObject buttonMask;
    public GameObject trialPanel;
    public double upgradePrice;

    public void ClearPanel()
    {
        UIManager.Instance.Panel1.gameObject.SetActive(false);
        UIManager.Instance.Panel2.gameObject.SetActive(false);
        UIManager.Instance.Panel3.gameObject.SetActive(false);
    }

    /// <summary>
    /// Shows the tip once Coin reaches upgradePrice, else hides it.
    /// </summary>
    public void Func_升级提示(Transform item)
    {
        lvlUpTip.gameObject.SetActive(double.Parse(GamePref.sInstance.Coin) >= upgradePrice);
    }

    /// <summary>
    /// The mask covers the upgrade button while Coin is below upgradePrice.
    /// </summary>
    public void Func_初始化按钮遮罩()
    {
        buttonMask.SetActive(double.Parse(GamePref.sInstance.Coin) < upgradePrice);
    }

    public void Init_满级试用()
    {
        if (GameInit.Instance._出现满级试用ui)
        {
            trialPanel.SetActive(true);
        }
    }
}
