/*
 * Shows the panel by activating its own object.
 */
using UnityEngine;

public class SayPanel : MonoBehaviour
{
    public void Func_遮罩显示()
    {
        gameObject.SetActive(true);
    }
}
