/*
 * Behaviour with no members beyond MonoBehaviour.
 */
using UnityEngine;

public class HelpPlayer : MonoBehaviour
{
}
