/*
 * Holds one board square's owner (0 empty, 1 first player as X, 2 second player as O). On click it
 * records a move in the shared GameManager and then has it judge the board.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class KareState : MonoBehaviour{

    //state 1 ise x state 2 ise o
    public int state = 0;

    public GameObject gamemanagerobjesi_;
    public GameManager gameManagerTurn_;


    public TMP_Text text;

    void Awake()
    {
        // The GameManager on this object holds the turn flag and counters that all squares share.
        gameManagerTurn_ = gamemanagerobjesi_.GetComponent<GameManager>();
    }

    
    public void OnClick()
    {
        Debug.Log("On Clicke Girdi");

        if (gameManagerTurn_.oyunBittiMi == true)//biten oyunda hamle yok
        {
            return;
        }

        // An occupied square falls through to the final return, so it keeps its owner and the turn
        // does not pass.
        if (state == 0 && gameManagerTurn_.siraIlkOyuncudaMi == true)
        {
            state = 1;
            Debug.Log("Kareye X kondu");
            gameManagerTurn_.kalankaresayisi--;
            gameManagerTurn_.siraIlkOyuncudaMi = false;
            gameManagerTurn_.siradegis();
        }
        else if (state == 0 && gameManagerTurn_.siraIlkOyuncudaMi == false)
        {
            state = 2;
            Debug.Log("Kareye O kondu");
            gameManagerTurn_.kalankaresayisi--;
            gameManagerTurn_.siraIlkOyuncudaMi = true;
            gameManagerTurn_.siradegis();
        }
        else//otherwise nothing happens
        {
            return;
        }

        if (state == 1)
        {
            text.text = "X";
        }
        else if (state == 2)
        {
            text.text = "O";
        }
        else if (state == 0)
        {
            text.text = "";
        }

        // Runs after siradegis, so a win or draw message replaces the turn message.
        gameManagerTurn_.VictoryCheck();
    }
}
