using UnityEngine;
using UnityEngine.UI;

public class GuideMask : MonoBehaviour
{
    /// <summary>
    /// Moves onto the image and shows.
    /// </summary>
    public void Func_开启遮罩(Image target)
    {
        transform.position = target.transform.position;
        gameObject.SetActive(true);
    }
}
