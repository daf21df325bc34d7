/*
 * Places the spawn point two units above the bottom border, and clones GameInit's player template.
 */
using UnityEngine;

public class PlayerPoint : MonoBehaviour
{
    public void SetPosition()
    {
        transform.position = new Vector3(0, GameInit.Instance.down + 2, 0);
    }

    public GamePlayer CreatPlayer()
    {
        return Instantiate(GameInit.Instance.prefab_GamePlayer);
    }
}
