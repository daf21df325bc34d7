using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Spawns each level's viruses along the top edge, reached through Instance.
/// </summary>
public class EnemyManger : MonoBehaviour
{
    public static EnemyManger Instance;

    public List<Enemy> list = new List<Enemy>();
    public bool start;

    void Awake()
    {
        Instance = this;
    }

    public void SetPosition()
    {
        transform.position = new Vector3(0, GameInit.Instance.up, 0);
    }

    /// <summary>
    /// 3 viruses plus one per 10 levels, in a row across the view, each with 10 + 2 × level hp. The
    /// level's target is their total hp.
    /// </summary>
    public void Func_生成关卡()
    {
        list.Clear();
        GameInit.Instance.M_造成伤害 = 0;

        int lvl = GamePref.sInstance.CheckpointLevel;
        int count = 3 + lvl / 10;
        GameInit.Instance.allEnemyCount = count;
        float left = GameInit.Instance.left;
        float width = GameInit.Instance.right - left;
        double target = 0;

        for (int i = 0; i < count; i++)
        {
            Enemy enemy = new GameObject("Enemy").AddComponent<Enemy>();
            enemy.transform.SetParent(transform);
            enemy.transform.position = new Vector3(left + width * (i + 0.5f) / count, transform.position.y, 0);
            enemy.hp = 10 + 2 * lvl;
            target += enemy.hp;
            list.Add(enemy);
        }

        GameInit.Instance.m_关卡目标 = target;
    }
}
