/*
 * Holds forty Sprite references, filled in the Unity Inspector, in four groups of ten: one group
 * for each seat as seen from the local player, namely own, right, opposite and left. Each group
 * has a pass sprite, one sprite for each bid from 5 to 12 and one more named Ciz.
 */
using UnityEngine;

namespace OyunEkraniScriptleri
{
    /// <summary>
    /// Her oyuncu konumu için ihale Sprite'ları
    /// </summary>
    public class IhaleSpritelari : MonoBehaviour 
    {
        #region Benim İhalelerim
        /// <summary>
        /// Names join the seat prefix and the bid value. For example, a bid of 7 shown for the
        /// player on the right uses Sag7, and that player's pass uses SagPas.
        /// </summary>
        public Sprite BenPas;
        public Sprite Ben5;
        public Sprite Ben6;
        public Sprite Ben7;
        public Sprite Ben8;
        public Sprite Ben9;
        public Sprite Ben10;
        public Sprite Ben11;
        public Sprite Ben12;
        public Sprite BenCiz;
        #endregion

        #region Benim Sağımdakinin İhaleleri
        public Sprite SagPas;
        public Sprite Sag5;
        public Sprite Sag6;
        public Sprite Sag7;
        public Sprite Sag8;
        public Sprite Sag9;
        public Sprite Sag10;
        public Sprite Sag11;
        public Sprite Sag12;
        public Sprite SagCiz;
        #endregion

        #region Benim Karşımdakinin İhaleleri
        public Sprite UstPas;
        public Sprite Ust5;
        public Sprite Ust6;
        public Sprite Ust7;
        public Sprite Ust8;
        public Sprite Ust9;
        public Sprite Ust10;
        public Sprite Ust11;
        public Sprite Ust12;
        public Sprite UstCiz;
        #endregion

        #region Benim Solumdakinin İhaleleri
        public Sprite SolPas;
        public Sprite Sol5;
        public Sprite Sol6;
        public Sprite Sol7;
        public Sprite Sol8;
        public Sprite Sol9;
        public Sprite Sol10;
        public Sprite Sol11;
        public Sprite Sol12;
        public Sprite SolCiz;
        #endregion
    }

}
