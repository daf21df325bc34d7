using UnityEngine;

public class uiBuff : MonoBehaviour
{
}
