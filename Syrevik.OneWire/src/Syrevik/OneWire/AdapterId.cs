/*
 * Converts an 8-byte adapter ID to a 16-character uppercase hex string and back, with the byte
 * order reversed in the string.
 */
namespace Syrevik.OneWire
{
   public class AdapterId
   {
      /// AdapterId in string orientiert
      /// String ist 16 Hex Werte lang
      public string sAdapterId = "";

      public AdapterId(byte[] abytAdapterID)
      {
         // Walks from index 7 down, so bytes 01 through 08 give "0807060504030201"; needs at least
         // 8 bytes.
         for (int i = 7; i >= 0; i--)
         {
            sAdapterId += abytAdapterID[i].ToString("X2");
         }
      }

      public byte[] abytAdapterId
      {
         get
         {
            byte[] abytID = new byte[8];

            for (int i = 0; i < 8; i++)
            {
               // The first hex pair lands in index 7, undoing the constructor's reversal.
               abytID[7 - i] = (byte)System.Convert.ToInt16(sAdapterId.Substring(i * 2, 2), 16);
            }

            return abytID;
         }
      }

      public static byte[] AdapterID(string sAdapter)
      {
         byte[] abytID = new byte[8];

         for (int i = 0; i < 8; i++)
         {
            abytID[7 - i] = (byte)System.Convert.ToInt16(sAdapter.Substring(i * 2, 2), 16);
         }

         return abytID;
      }
   }
}
