/*
 * Mutable holder for message-box text and icon, plus a 64-bit sample count and a DateTime. Each
 * property reads or writes one private field, with no validation or side effects.
 */
using System.Windows.Forms;
using System;

namespace Syrevik.UI.Code
{
    public class Msg
    {
        /// <summary>
        /// Two-slot array: index 0 backs Prompt and index 1 backs Caption. Both start null until
        /// they are assigned.
        /// </summary>
        private string[] mMsg = new string[2];
        private System.Windows.Forms.MessageBoxIcon mIcon;
        private Int64 mlSample;
        private DateTime mdatJustierung;

        public string Prompt
        {
            get
            {
                return mMsg[0];
            }
            set
            {
                mMsg[0] = value;
            }
        }

        public string Caption
        {
            get
            {
                return mMsg[1];
            }
            set
            {
                mMsg[1] = value;
            }
        }

        public MessageBoxIcon Icon
        {
            get
            {
                return mIcon;
            }
            set
            {
                mIcon = value;
            }
        }

        /// <summary>
        /// Backed by an Int64, so counts beyond the int range are kept without overflow.
        /// </summary>
        public Int64 lSamples
        {
            get
            {
                return mlSample;
            }
            set
            {
                mlSample = value;
            }
        }

        /// <summary>
        /// Stays DateTime.MinValue until it is assigned.
        /// </summary>
        public DateTime datJustierung
        {
            get
            {
                return mdatJustierung;
            }
            set
            {
                mdatJustierung = value;
            }
        }
    }
}
