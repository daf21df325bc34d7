using UnityEngine;

/// <summary>
/// A virus. It falls while the level runs; reaching the plane's height fails the level.
/// </summary>
public class Enemy : MonoBehaviour
{
    public double hp;

    void Update()
    {
        if (!EnemyManger.Instance.start || GameInit.Instance.curState != GameStates.Game)
        {
            return;
        }

        transform.position += Vector3.down * Time.deltaTime;

        if (transform.position.y <= GameInit.Instance.player.transform.position.y && !GamePref.wudi)
        {
            GameInit.Instance.M_游戏失败 = true;
        }
    }

    /// <summary>
    /// The damage counts toward the level and the run's coins. At 0 hp the virus dies.
    /// </summary>
    public void Hit(double damage)
    {
        hp -= damage;
        GameInit.Instance.M_造成伤害 += damage;
        GamePref.sInstance.GamingCoin = (double.Parse(GamePref.sInstance.GamingCoin) + damage).ToString();

        if (hp <= 0)
        {
            EnemyManger.Instance.list.Remove(this);
            Destroy(gameObject);
        }
    }
}
