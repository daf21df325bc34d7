/*
 * Init hides the panel by deactivating its object.
 */
using UnityEngine;

public class TestPanel : MonoBehaviour
{
    public void Init()
    {
        gameObject.SetActive(false);
    }
}
