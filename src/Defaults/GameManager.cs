/*
 * Keeps the shared state of a three-by-three X and O game and decides how it ends. Awake caches
 * the KareState of each of the nine square objects. Each accepted click in KareState.OnClick
 * lowers kalankaresayisi, flips siraIlkOyuncudaMi, calls siradegis to show whose turn it is, and
 * then calls VictoryCheck. VictoryCheck checks eight lines of three squares and the count of empty
 * squares, writes any result into kacincioyuncu and sets oyunBittiMi, which the squares read to
 * refuse further moves.
 */
using UnityEngine;
using TMPro;

public class GameManager : MonoBehaviour {

    // Row-1 Objeleri
    public GameObject karebir;
    public GameObject kareiki;
    public GameObject kareüç;

    // Row-2 Objeleri
    public GameObject karedört;
    public GameObject karebeş;
    public GameObject karealtı;

    // Row-3 Objeleri
    public GameObject kareyedi;
    public GameObject karesekiz;
    public GameObject karedokuz;

    // Row-1 Objeleri
    public KareState birkareState_;
    public KareState ikikareState_;
    public KareState uckareState_;

    // Row-2 Objeleri
    public KareState dortkareState_;
    public KareState beskareState_;
    public KareState altikareState_;

    // Row-3 Objeleri
    public KareState yedikareState_;
    public KareState sekizkareState_;
    public KareState dokuzkareState_;

    // Hangi oyuncunun sırası olduğunu kontrol eden bool
    public bool siraIlkOyuncudaMi = true;

    // Text
    public TMP_Text kacincioyuncu;

    // Kalan kare sayısı
    public int kalankaresayisi = 9;

    // Oyunun bitip bitmediğini tutan bool
    public bool oyunBittiMi = false;

    /// <summary>
    /// Copies each square object's KareState into the matching field so VictoryCheck can compare
    /// the nine state values directly. All nine square objects must be assigned and carry a
    /// KareState, or GetComponent yields null and the first VictoryCheck throws.
    /// </summary>
    void Awake()
    {
        birkareState_ = karebir.GetComponent<KareState>();
        ikikareState_ = kareiki.GetComponent<KareState>();
        uckareState_ = kareüç.GetComponent<KareState>();
        dortkareState_ = karedört.GetComponent<KareState>();
        beskareState_ = karebeş.GetComponent<KareState>();
        altikareState_ = karealtı.GetComponent<KareState>();
        yedikareState_ = kareyedi.GetComponent<KareState>();
        sekizkareState_ = karesekiz.GetComponent<KareState>();
        dokuzkareState_ = karedokuz.GetComponent<KareState>();
    }

    /// <summary>
    /// Only refreshes the turn label from siraIlkOyuncudaMi and never flips the flag, so the caller
    /// must set the flag first. For example, after the first player places X, OnClick sets the flag
    /// to false and this shows the second-player message.
    /// </summary>
    public void siradegis()
    {
        if (siraIlkOyuncudaMi == true)
        {
            kacincioyuncu.text = "SIRA BIRINCI OYUNCUDA";
        }
        else
        {
            kacincioyuncu.text = "SIRA IKINCI OYUNCUDA";
        }
    }

    /// <summary>
    /// Tests the eight lines in a fixed else-if order and stops at the first whose three states are
    /// equal and non-zero; the non-zero test keeps three empty squares from counting as a win. A
    /// state of 1 means the first player and any other non-zero value the second player. The draw
    /// branch is reached only when no line matched, so when the last free square completes a line,
    /// a win is reported: with kalankaresayisi at 0 and bir, bes and dokuz all 1, the first player
    /// wins.
    /// </summary>
    public void VictoryCheck()
    {
        //1. satır ve 4. ve 7. kareler
        if (birkareState_.state == dortkareState_.state && dortkareState_.state == yedikareState_.state && birkareState_.state != 0)
        {
            // The equality chain makes all three squares hold the same value, so one square
            // decides the winner.
            if (birkareState_.state == 1)
            {
                Debug.Log("İlk oyuncu kazandı 147");
                Debug.Log(birkareState_.state + " " + dortkareState_.state + " " + yedikareState_.state);
                // Overwrites the turn message that siradegis wrote just before this call, so the
                // result stays on screen.
                kacincioyuncu.text = "BIRINCI OYUNCU KAZANDI";
            }
            else
            {
                Debug.Log("İkinci oyuncu kazandı 147");
                Debug.Log(birkareState_.state + " " + dortkareState_.state + " " + yedikareState_.state);
                kacincioyuncu.text = "IKINCI OYUNCU KAZANDI";
            }
        }

        //2. satır ve 5. ve 8. kareler
        else if (ikikareState_.state == beskareState_.state && beskareState_.state == sekizkareState_.state && ikikareState_.state != 0)
        {
            if (ikikareState_.state == 1)
            {
                Debug.Log("İlk oyuncu kazandı 258");
                kacincioyuncu.text = "BIRINCI OYUNCU KAZANDI";
            }
            else
            {
                Debug.Log("İkinci oyuncu kazandı 258");
                kacincioyuncu.text = "IKINCI OYUNCU KAZANDI";
            }
        }

        //3. satır ve 6. ve 9. kareler
        else if (uckareState_.state == altikareState_.state && altikareState_.state == dokuzkareState_.state && uckareState_.state != 0)
        {
            if (uckareState_.state == 1)
            {
                Debug.Log("İlk oyuncu kazandı 369");
                kacincioyuncu.text = "BIRINCI OYUNCU KAZANDI";
            }
            else
            {
                Debug.Log("İkinci oyuncu kazandı 369");
                kacincioyuncu.text = "IKINCI OYUNCU KAZANDI";
            }
        }

        //3. satır ve 5. ve 7. kareler
        else if (uckareState_.state == beskareState_.state && beskareState_.state == yedikareState_.state && uckareState_.state != 0)
        {
            if (uckareState_.state == 1)
            {
                Debug.Log("İlk oyuncu kazandı 357");
                kacincioyuncu.text = "BIRINCI OYUNCU KAZANDI";
            }
            else
            {
                Debug.Log("İkinci oyuncu kazandı 357");
                kacincioyuncu.text = "IKINCI OYUNCU KAZANDI";
            }
        }

        //1. satır ve 5. ve 9. kareler
        else if (birkareState_.state == beskareState_.state && beskareState_.state == dokuzkareState_.state && birkareState_.state != 0)
        {
            if (birkareState_.state == 1)
            {
                Debug.Log("İlk oyuncu kazandı 159");
                kacincioyuncu.text = "BIRINCI OYUNCU KAZANDI";
            }
            else
            {
                Debug.Log("İkinci oyuncu kazandı 159");
                kacincioyuncu.text = "IKINCI OYUNCU KAZANDI";
            }
        }

        //1.satır kareleri
        else if (birkareState_.state != 0 && birkareState_.state == ikikareState_.state && ikikareState_.state == uckareState_.state)
        {
            if (birkareState_.state == 1)
            {
                Debug.Log("İlk oyuncu kazandı 123");
                kacincioyuncu.text = "BIRINCI OYUNCU KAZANDI";
            }
            else
            {
                Debug.Log("İkinci oyuncu kazandı 123");
                kacincioyuncu.text = "IKINCI OYUNCU KAZANDI";
            }
        }

        //2. satır kareleri
        else if (dortkareState_.state == beskareState_.state && beskareState_.state == altikareState_.state && dortkareState_.state != 0)
        {
            if (dortkareState_.state == 1)
            {
                Debug.Log("İlk oyuncu kazandı 456");
                kacincioyuncu.text = "BIRINCI OYUNCU KAZANDI";
            }
            else
            {
                Debug.Log("İkinci oyuncu kazandı 456");
                kacincioyuncu.text = "IKINCI OYUNCU KAZANDI";
            }
        }

        //3. satır kareleri
        else if (yedikareState_.state == sekizkareState_.state && sekizkareState_.state == dokuzkareState_.state && yedikareState_.state != 0)
        {
            if (yedikareState_.state == 1)
            {
                Debug.Log("İlk oyuncu kazandı 789");
                kacincioyuncu.text = "BIRINCI OYUNCU KAZANDI";
            }
            else
            {
                Debug.Log("İkinci oyuncu kazandı 789");
                kacincioyuncu.text = "IKINCI OYUNCU KAZANDI";
            }
        }

        // Beraberlik Check
        else if (kalankaresayisi == 0)
        {
            // Reached only when all nine squares are filled and none of the eight lines is
            // complete.
            Debug.Log("Berabere");
            kacincioyuncu.text = "OYUN BERABERE BITTI";
        }
        else
        {
            // Without a result, oyunBittiMi stays false and the turn label stays, so play goes on.
            return;
        }

        // Every win branch and the draw branch end here; from then on OnClick ignores clicks until
        // the scene reloads.
        oyunBittiMi = true;
    }
}
