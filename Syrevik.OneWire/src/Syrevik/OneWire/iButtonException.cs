using System;

namespace Syrevik.OneWire
{
   /// <summary>
   /// An error of the temperature logger or its adapter, with its iButtonError code.
   /// </summary>
   public class iButtonException : Exception
   {
      private iButtonError mErrCode;

      public iButtonException(iButtonError ErrCode, string Message)
         : base(Message)
      {
         mErrCode = ErrCode;
      }

      public iButtonException(iButtonError ErrCode, string Message, Exception Inner)
         : base(Message, Inner)
      {
         mErrCode = ErrCode;
      }

      public iButtonError ErrCode
      {
         get { return mErrCode; }
      }
   }
}
