/*
 * Slides this object up into its resting place from lower on the screen, and back down on exit.
 * The offset is a share of the main camera's viewport height. The enter animation also starts the
 * new-weapon banner, and when its move ends it calls the game scroll view's full-level trial
 * setup.
 */
using DD;
using DG.Tweening;
using UnityEngine;

public class GameScrollView_Address : MonoBehaviour
{
    public GameScrollView gameScrollView;

    private float factor = 0.3f;
    private float time = 0.5f;

    private void Awake() { }

    void Start()
    {

    }

    void Update()
    {

    }

    public void PlayEnterAnimation()
    {
        Vector2 vp = Camera.main.WorldToViewportPoint(transform.position);

        // With a factor of 0.3, the object starts 30% of the screen height below where it rests.
        vp -= new Vector2(0, 1) * factor;

        // The resting position is saved before the object moves so the tween can bring it back.
        Vector3 pos = transform.position;

        vp = Camera.main.ViewportToWorldPoint(vp);

        transform.position = vp;
        DDLog.Log(transform.position);


        transform.DOMove(pos, time).OnComplete(() =>
        {
            gameScrollView.Init_满级试用();
        });

        UIManager.Instance.newWeaponUnLock_Address.Func_动画();
    }

    public void PlayExitAnimation()
    {
        Vector2 vp = Camera.main.WorldToViewportPoint(transform.position);

        vp -= new Vector2(0, 1) * factor;

        vp = Camera.main.ViewportToWorldPoint(vp);

        // The position is not restored afterwards, so the object stays below its resting spot.
        transform.DOMove(vp, time);
    }

}
