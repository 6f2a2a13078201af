/*
 * Holds one flag, which Build sets from its argument count.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {

    public bool isOnTournaments;
}
