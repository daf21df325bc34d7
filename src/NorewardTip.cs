/*
 * Play waits one second, fades the image out over one second, then turns the object off.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class NorewardTip : MonoBehaviour
{
    public Image image;

    void Start()
    {

    }

    public void Play()
    {
        image.DOFade(0, 1f).SetDelay(1).OnComplete(() => 
        {
            gameObject.SetActive(false);
        });
    }
}
