using UnityEngine;
using System.Runtime.InteropServices;

namespace Telretor.Platform
{
    public class Telbetor
    {
        [DllImport("__Internal")]
        private static extern void Telbetor_ShowPromotion();
        [DllImport("__Internal")]
        private static extern void Telbetor_HidePromotion();
        [DllImport("__Internal")]
        private static extern void Telbetor_ShowSquare(float x, float y);
        [DllImport("__Internal")]
        private static extern void Telbetor_HideSquare();
        [DllImport("__Internal")]
        private static extern void Telbetor_FetchPromotion();
        [DllImport("__Internal")]
        private static extern void Telbetor_FetchSquare();
        [DllImport("__Internal")]
        private static extern bool Telbetor_IsPromotionAvailable();
        [DllImport("__Internal")]
        private static extern bool Telbetor_IsSquareAvailable();


#if UNITY_IPHONE && !UNITY_EDITOR
        public static void ShowPromotion()
        {
            Telbetor_ShowPromotion();
        }

        public static void ShowSquare(double x, double y)
        {
            Telbetor_ShowSquare((float)x, (float)y);
        }

        public static void HidePromotion()
        {
            Telbetor_HidePromotion();
        }

        public static void HideSquare()
        {
            Telbetor_HideSquare();
        }

        public static void FetchPromotion()
        {
            Telbetor_FetchPromotion();
        }

        public static void FetchSquare()
        {
            Telbetor_FetchSquare();
        }

        public static bool IsPromotionAvailable()
        {
            return Telbetor_IsPromotionAvailable();
        }

        public static bool IsSquareAvailable()
        {
            return Telbetor_IsSquareAvailable();
        }
#elif UNITY_ANDROID && !UNITY_EDITOR
    public static void ShowPromotion()
      {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.telbetor.promotion.Unity3d.Unity3dHelper"))
        {
          jc.CallStatic("showPromotion");
        }
      }

      public static void ShowSquare(double x, double y)
      {
        
      }

      public static void HidePromotion()
      {
         
      }

      public static void HideSquare()
      {
         
      }

      public static void FetchPromotion()
      {
        
      }

      public static void FetchSquare()
      {
        
      }

      public static bool IsPromotionAvailable()
      {
        return true;
      }

      public static bool IsSquareAvailable()
      {
        return false;
      }
#else
  public static void ShowPromotion()
  {
    
  }

  public static void ShowSquare(double x, double y)
  {

  }

  public static void HidePromotion()
  {
   
  }

  public static void HideSquare()
  {
   
  }

  public static void FetchPromotion()
  {
   
  }

  public static void FetchSquare()
  {
    
  }

  public static bool IsPromotionAvailable()
  {
    return true;
  }

  public static bool IsSquareAvailable()
  {
    return false;
  }
#endif
    }
}
