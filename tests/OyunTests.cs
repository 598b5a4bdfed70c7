/*
 * Each test starts with Sahne.Baslat, which reloads scene 0 and rebuilds every object and static
 * reference, so board state from an earlier test is gone. Tikla then feeds squares to OnClick in
 * order, as button clicks would. The assertions read the result from the square texts, the status
 * text and the manager's counter and turn flag.
 */
using Xunit;

// Scene 0 is loaded through the start, then squares are clicked as the buttons do
public class OyunTests
{
    /// <summary>
    /// Each character from '1' to '9' becomes an index from 0 to 8, so "15" clicks kareler[0] and
    /// then kareler[4]; any other character is out of the array's range.
    /// </summary>
    static void Tikla(string kareler)
    {
        foreach (char kare in kareler)
        {
            Sahne.kareler[kare - '1'].OnClick();
        }
    }

    [Fact]
    public void KareyeTiklamakIsaretKoyarVeSirayiDegistirir()
    {
        Sahne.Baslat();
        Tikla("1");
        Assert.Equal("X", Sahne.kareler[0].text.text);
        Assert.Equal("SIRA IKINCI OYUNCUDA", Sahne.gameManager.kacincioyuncu.text);
        // One click lowers the remaining count from 9 to 8.
        Assert.Equal(8, Sahne.gameManager.kalankaresayisi);

        Tikla("2");
        Assert.Equal("O", Sahne.kareler[1].text.text);
        Assert.Equal("SIRA BIRINCI OYUNCUDA", Sahne.gameManager.kacincioyuncu.text);

        // A taken square changes nothing
        Tikla("1");
        Assert.Equal("X", Sahne.kareler[0].text.text);
        // The count stays at 7 after the repeated click, and after two real moves the turn is back
        // with the first player.
        Assert.Equal(7, Sahne.gameManager.kalankaresayisi);
        Assert.True(Sahne.gameManager.siraIlkOyuncudaMi);
    }

    /// <summary>
    /// Moves alternate starting with X, so every odd position in the string is X. For "12457", X
    /// takes 1, 4 and 7 and O takes 2 and 5, so X wins on the left column.
    /// </summary>
    [Theory]
    [InlineData("12457", "BIRINCI OYUNCU KAZANDI")]
    [InlineData("123578", "IKINCI OYUNCU KAZANDI")]
    [InlineData("31629", "BIRINCI OYUNCU KAZANDI")]
    [InlineData("132597", "IKINCI OYUNCU KAZANDI")]
    [InlineData("328456179", "BIRINCI OYUNCU KAZANDI")] // 1-5-9 on a full board
    [InlineData("415293", "IKINCI OYUNCU KAZANDI")]
    [InlineData("41526", "BIRINCI OYUNCU KAZANDI")]
    [InlineData("172859", "IKINCI OYUNCU KAZANDI")]
    [InlineData("718293", "BIRINCI OYUNCU KAZANDI")] // no move after a win: O's 1-2-3 is not taken
    public void UcIsaretBirCizgideOyuncuKazanir(string hamleler, string sonuc)
    {
        Sahne.Baslat();
        Tikla(hamleler);
        Assert.Equal(sonuc, Sahne.gameManager.kacincioyuncu.text);
    }

    [Fact]
    public void CizgisizDoluTahtaBerabere()
    {
        Sahne.Baslat();
        // X takes 1, 3, 4, 8 and 9 and O takes 2, 5, 6 and 7, which fills the board with no three
        // in a line.
        Tikla("123546879");
        Assert.Equal("OYUN BERABERE BITTI", Sahne.gameManager.kacincioyuncu.text);
    }

    [Fact]
    public void ResetTemizTahtaylaBaslar()
    {
        Sahne.Baslat();
        Tikla("15");
        Sahne.reset.ResetGame();
        // After two moves, a reset must clear every square's state and text and restore the count
        // and the turn.
        Assert.All(Sahne.kareler, kare => Assert.Equal(0, kare.state));
        Assert.All(Sahne.kareler, kare => Assert.Equal("", kare.text.text));
        Assert.Equal(9, Sahne.gameManager.kalankaresayisi);
        Assert.True(Sahne.gameManager.siraIlkOyuncudaMi);
    }
}
