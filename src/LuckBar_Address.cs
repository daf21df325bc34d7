/*
 * Pops the child named root in by scaling it from zero to full size over half a second, and
 * shrinks it back to zero on exit.
 */
using DG.Tweening;
using UnityEngine;

public class LuckBar_Address : MonoBehaviour
{

    private Transform root;

    private float factor = 0.1f;
    private float time = 0.5f;

    private void Awake()
    {
        root = transform.Find("root");
    }

    public void PlayEnterAnimation()
    {
        root.localScale = Vector3.zero;

        root.DOScale(1, time);
    }

    public void PlayExitAnimation()
    {
        root.localScale = Vector3.one;

        root.DOScale(0, time);
    }

}
