/*
 * Defines two enums, a password check result and a list of iButton error codes, each numbered from
 * zero in declaration order.
 */
namespace Syrevik.OneWire
{
   public enum Password
   {
      /// <summary>
      /// Because this is zero, wrong is the default value of a Password.
      /// </summary>
      wrong = 0
      , Test
      , End_of_Test
      , ok
   }

   public enum iButtonError
   {
      OSCEnable = 0
      , OscNotRunning
      , RTC_ERR_MissionInProgress
      , Write_ScratchPad_AA
      , Write_ScratchPad_PF1
      , ROM_Id_gt_8Bytes
      , ReadPW_lt_8Bytes
      , WritePW_lt_8Bytes
      , SampleRate_eq_0
      , DataBlk_gt_Page
      , Page_readonly
      , Index_gt_MissionSC
      , Index_gt_0x3000
      , NoJustificatonData
      , RegisterSet
      , Stop_Mission
      , ReadError
      , AdapterNotFound
      , AdapterDriverNotFound
      , no_ibutton
      , Port_in_use
      , OneWireHandlerTimeOut
      , EndOfTestTime
   }
}
