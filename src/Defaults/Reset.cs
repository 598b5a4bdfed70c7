/*
 * Restarts the game by reloading the scene at build index zero.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class Reset : MonoBehaviour
{
    
    public void ResetGame()
    {
        SceneManager.LoadScene(0);
    }
}
