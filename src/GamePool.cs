/*
 * Plays named sounds through DDPool.PlayAudio and spawns or despawns the "NewPrefabCoin" item
 * through the pool held by GameInit.Instance. The caller argument is never read.
 */
using DD;
using UnityEngine;

/// <summary>
/// Sounds and pooled coins.
/// </summary>
public class GamePool
{
    public static void Music_胜利(MonoBehaviour caller)
    {
        DDPool.PlayAudio("Music_胜利");
    }

    public static void Music_按钮(MonoBehaviour caller)
    {
        DDPool.PlayAudio("Music_按钮");
    }

    public static void Music_幸运大奖(MonoBehaviour caller)
    {
        DDPool.PlayAudio("Music_幸运大奖");
    }

    public static void Music_金币(MonoBehaviour caller)
    {
        DDPool.PlayAudio("Music_金币");
    }

    /// <summary>
    /// GameInit.Instance must already be set, since it is used without a null check.
    /// </summary>
    public static Transform SpawnPrefabCoin(MonoBehaviour caller)
    {
        return GameInit.Instance.pool.Spawn("NewPrefabCoin");
    }

    public static void Despawn(Transform item)
    {
        GameInit.Instance.pool.Despawn(item);
    }
}
