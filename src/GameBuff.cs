/*
 * Behaviour with no members beyond those of MonoBehaviour.
 */
using UnityEngine;

public class GameBuff : MonoBehaviour
{
}
