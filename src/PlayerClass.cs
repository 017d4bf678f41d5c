/*
 * Plain player fields; the example sets skillCD and prints the rest.
 */
using UnityEngine;

public class PlayerClass : MonoBehaviour
{
    public bool isDead;
    public string Mask;
    public bool skillCD;
    public float speed;
}
