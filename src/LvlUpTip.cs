/*
 * A MonoBehaviour whose Start and Update do nothing.
 */
using UnityEngine;

public class LvlUpTip : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

    }
}
