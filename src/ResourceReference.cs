using UnityEngine;

/// <summary>
/// Scene-held art for the English texts, reached through Instance.
/// </summary>
public class ResourceReference : MonoBehaviour
{
    public static ResourceReference Instance;

    public Sprite enSpTitle;
    public Sprite enSpBt;
    public Sprite _金币的1倍领取;
    public Sprite _金币的3倍领取;

    void Awake()
    {
        Instance = this;
    }
}
