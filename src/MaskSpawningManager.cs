/*
 * A component holding only the needRespown flag, printed by the example.
 */
using UnityEngine;

public class MaskSpawningManager : MonoBehaviour
{
    public bool needRespown;
}
