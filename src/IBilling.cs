/*
 * Declares billing calls: starting a payment from a JSON string, and exiting the game.
 */
using UnityEngine;
using UnityEngine.UI;

internal interface IBilling
{
    void StartPay(string jsonString);
    void ExitGame();
}
