/*
 * Holds two static ingot counts readable without an instance; Awake is empty.
 */
using UnityEngine;

public class GameData : MonoBehaviour {
    public static int ContinueGameNeedIngot = 1;
    public static int ContinueGameRestIngot = 1;
    void Awake() {
    }
}
