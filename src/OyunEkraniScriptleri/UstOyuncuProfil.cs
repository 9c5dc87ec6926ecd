/*
 * The top seat's player (Oyuncu, set by ProfilResimleri): the same seat profile as the right and
 * left seats, so it is SagOyuncuProfil under the name the top seat's callers use.
 */
namespace OyunEkraniScriptleri
{
    public class UstOyuncuProfil : SagOyuncuProfil
    {
    }
}
