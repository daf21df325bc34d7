/*
 * Two DDEvent listeners toggle background scrolling, which runs in every state, while damage runs
 * only in the Game state. Each 0.1 s tick adds 1 for shooting and the sub weapon's number while
 * its fire is on. The total hits the first virus in EnemyManger's list. SetSubWeaponBySave must
 * run before SubWeaponFire(true) adds any sub damage.
 */
using DD;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// The plane. With control open it shoots while the screen is touched; its sub weapon fires on its
/// own. Every 0.1 s in Game the first virus takes the damage.
/// </summary>
public class GamePlayer : MonoBehaviour
{
    private bool control;
    private bool shoot;
    private bool subWeaponFire;
    private SubWeaponType subWeapon;
    private bool bgFollow;
    private float timer;

    void Awake()
    {
        // The handlers only flip bgFollow; DDEvent drops them once this plane is destroyed.
        DDEvent.AddListener(this, GameEventType.player_启动背景跟随, (o) => bgFollow = true);
        DDEvent.AddListener(this, GameEventType.player_关闭背景跟随, (o) => bgFollow = false);
    }

    void Update()
    {
        if (control)
        {
            // With control off, shoot keeps the last value set by OpenShoot, ControlInit or the
            // explosion.
            shoot = Input.GetMouseButton(0);
        }

        // The background scrolls down while the level runs.
        if (bgFollow)
        {
            GameInit.Instance.Bg.position += Vector3.down * Time.deltaTime;
        }

        if (GameInit.Instance.curState != GameStates.Game)
        {
            return;
        }

        timer += Time.deltaTime;
        if (timer < 0.1f)
        {
            return;
        }
        // Subtracting 0.1 keeps the remainder, so a frame gives at most one hit. A 0.25 s frame
        // hits once and carries 0.15, so the next frame hits again.
        timer -= 0.1f;

        // Holding the screen with S3 firing deals 1 + 3 = 4 per tick.
        int damage = (shoot ? 1 : 0) + (subWeaponFire ? (int)subWeapon : 0);
        if (damage > 0 && EnemyManger.Instance.list.Count > 0)
        {
            EnemyManger.Instance.list[0].Hit(damage);
        }
    }

    /// <summary>
    /// The highest unlocked sub weapon, else none.
    /// </summary>
    public void SetSubWeaponBySave()
    {
        GamePref pref = GamePref.sInstance;
        // Later entries win: with S2 and S5 unlocked, S5 is chosen.
        bool[] unlocked = { pref.UnlockS1, pref.UnlockS2, pref.UnlockS3, pref.UnlockS4, pref.UnlockS5, pref.UnlockS6, pref.UnlockS7, pref.UnlockS8 };
        subWeapon = SubWeaponType.Empty;
        for (int i = 0; i < unlocked.Length; i++)
        {
            if (unlocked[i])
            {
                subWeapon = (SubWeaponType)(i + 1);
            }
        }
    }

    public void ControlInit()
    {
        shoot = false;
        transform.localScale = Vector3.one;
    }

    public void OpenControl(bool open)
    {
        control = open;
    }

    public void OpenShoot(bool open)
    {
        shoot = open;
    }

    public void SubWeaponFire(bool open)
    {
        subWeaponFire = open;
    }

    public void Func_飞机首页进场动画()
    {
        Vector3 pos = transform.position;
        // Starts three units below its place and moves back up within 1 s.
        transform.position = pos + Vector3.down * 3;
        transform.DOMove(pos, 1);
    }

    public void Func_飞机成功退场动画()
    {
        transform.DOMove(new Vector3(transform.position.x, GameInit.Instance.up + 2, 0), 1.5f);
    }

    public void Func_飞机失败爆炸动画()
    {
        control = false;
        shoot = false;
        transform.DOScale(0, 0.5f);
    }

    public void Func_能量动画()
    {
        // The Flash ease with 2 grows the scale to 1.2 and back to its start over 0.5 s.
        transform.DOScale(1.2f, 0.5f).SetEase(Ease.Flash, 2);
    }
}
