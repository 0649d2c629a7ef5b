/*
 * Defines the word record shared by PDF parsing and page layout, plus a points-to-millimetres
 * conversion.
 */
namespace ElbeTor
{
  
    class Consts
    {
      
            public class Word
            {
                public int Page;
                public decimal Xmm;
                public decimal Ymm;
                public decimal X;
                public decimal Y;
                public string value = "";
                public int PanelX;
                public int PanelY;
            }
      

        /// <summary>
        /// One point is 1/72 inch, so 72 points gives 25.4 mm.
        /// </summary>
        public static decimal PointToMM(decimal p)
        {
            return p * 25.4m /72.0m;
        }
        
        
    }
}
