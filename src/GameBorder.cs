using UnityEngine;

public class GameBorder : MonoBehaviour
{
    /// <summary>
    /// Sets GameInit's borders to the edges of the main camera's view.
    /// </summary>
    public void SetPosition()
    {
        Vector3 min = Camera.main.ViewportToWorldPoint(Vector3.zero);
        Vector3 max = Camera.main.ViewportToWorldPoint(Vector3.one);
        GameInit.Instance.up = max.y;
        GameInit.Instance.down = min.y;
        GameInit.Instance.left = min.x;
        GameInit.Instance.right = max.x;
    }
}
