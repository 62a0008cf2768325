// Stand-in for DalSemi.OneWire.Adapter (PortAdapter, AdapterException, OWResetResult, OWSpeed) of the
// 1-Wire adapter API (a USB adapter and its driver that cannot be had here). It behaves like the
// driver on a machine without a DS9490 adapter: no ports, no device answers on the net. What the net
// answers (ports, the search, reset, data) is virtual, so that a test can put a logger of its own on it.
using System;
using System.Collections;
using System.Collections.Generic;

namespace DalSemi.OneWire.Adapter
{
    public enum OWResetResult { RESET_NOPRESENCE, RESET_PRESENCE, RESET_ALARM, RESET_SHORT }

    public enum OWSpeed { REGULAR, OVERDRIVE }

    public class AdapterException : Exception
    {
        public AdapterException(string message) : base(message) { }
    }

    public class PortAdapter
    {
        private string port;

        protected internal PortAdapter(string port)
        {
            this.port = port;
            Speed = OWSpeed.REGULAR;
        }

        /// <summary>the ports with an adapter of this type: none here</summary>
        public virtual IEnumerable PortNames
        {
            get { return new List<string>(); }
        }

        public virtual string PortName
        {
            get
            {
                if (port == null) throw new AdapterException("Port not selected");
                return port;
            }
        }

        public bool CanOverdrive
        {
            get { return false; }
        }

        public OWSpeed Speed { get; set; }

        /// <summary>no other program shares the adapter here, so the claim always succeeds</summary>
        public bool BeginExclusive(bool blocking)
        {
            return true;
        }

        public void EndExclusive()
        {
        }

        public virtual void FreePort()
        {
            port = null;
        }

        /// <summary>no device answers the reset pulse</summary>
        public virtual OWResetResult Reset()
        {
            return OWResetResult.RESET_NOPRESENCE;
        }

        /// <summary>limits the search to one family; with no device on the net it finds none either way</summary>
        public void TargetFamily(int family)
        {
        }

        /// <summary>the search finds no device of the target family</summary>
        public virtual bool GetFirstDevice(byte[] rom, int offset)
        {
            return false;
        }

        /// <summary>
        /// Sends the bytes and reads the net back into the buffer. With no device on the net nothing
        /// pulls a bit low, so every byte reads back as it was sent.
        /// </summary>
        public virtual void DataBlock(byte[] buf, int off, int len)
        {
        }
    }
}
