/*
 * Drives the tutorial finger in one of two modes. In one it pops in at the given anchored position
 * and then pulses without end. In the other it slides left and right along x. Each mode first
 * kills every tween the class holds, so the two animations never stack.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class GuideFinger : MonoBehaviour
{
    private Tweener tw1;
    private Tweener tw2;
    private Tweener tw3;

    public RectTransform zhuwuqi;

    public RectTransform fireBtn;

    void Start()
    {

    }

    void Update()
    {

    }

    public void Func_手指动画(Vector3 pos)
    {
        InitTw();

        var rect = transform as RectTransform;
        rect.anchoredPosition = pos;

        gameObject.SetActive(true);
        transform.localScale = Vector3.zero;

        tw1 = transform.DOScale(1, 0.2f);

        // The pulse waits 0.2 s for the pop-in to finish, then swings the scale between 1 and 1.1
        // without end.
        tw2 = transform.DOScale(1.1f, 0.4f).SetLoops(-1, LoopType.Yoyo).SetDelay(0.2f);

    }

    public void Func_手指左右滑动(Vector3 pos)
    {
        GamePref.wudi = true;

        InitTw();

        gameObject.SetActive(true);

        var rect = transform as RectTransform;
        transform.localScale = Vector3.one;

        rect.anchoredPosition = pos;

        // Moves to x 100 over one second, and the Yoyo loop brings it back to the start x again
        // and again.
        tw3 = rect.DOAnchorPosX(100, 1).SetEase(Ease.Linear).SetLoops(-1, LoopType.Yoyo);
    }

    private void InitTw()
    {
        if (tw1 != null)
        {
            tw1.Kill();
        }
        if (tw2 != null)
        {
            tw2.Kill();
        }
        if (tw3 != null)
        {
            tw3.Kill();
        }
    }
    
}
