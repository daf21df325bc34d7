/*
 * A behaviour with no members beyond MonoBehaviour.
 */
using UnityEngine;

public class AddressBuff : MonoBehaviour
{
}
