/*
 * Shows a half-transparent mask with the continue label for the current language. Continuing hides
 * the mask and the box, sets time back to normal speed, and clears the guide and green-box flags.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class GreenBoxMask : MonoBehaviour
{

    public Image mask;

    public GameObject enContinue;
    public GameObject cnContinue;

    public GameObject box;

    void Start()
    {

    }

    public void Func_淡入遮罩()
    {
        gameObject.SetActive(true);
        // SetUpdate(true) runs the fade on unscaled time, so it still plays while Time.timeScale
        // is 0.
        mask.DOFade(0.5f, 0.2f).SetUpdate(true);
        if (GamePref.Cn)
        {
            enContinue.SetActive(false);
            cnContinue.SetActive(true);
        }
        else
        {
            enContinue.SetActive(true);
            cnContinue.SetActive(false);
        }
    }

    public void Func_点击继续()
    {
        gameObject.SetActive(false);
        Time.timeScale = 1;

        GamePref.isGuide = false;
        GamePref.isGreenBox = false;

        box.SetActive(false);

        // Saves that the green box has been shown, so later checks can skip it.
        GamePref.sInstance.finishEjectGreenBox = true;
    }

}
