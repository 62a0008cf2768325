// Stand-in for DalSemi.OneWire.AccessProvider of the 1-Wire adapter API (a USB adapter and its driver
// that cannot be had here). It never throws DllNotFoundException: the "driver" is always there, it
// just finds no adapter.
using DalSemi.OneWire.Adapter;

namespace DalSemi.OneWire
{
    public static class AccessProvider
    {
        /// <summary>the adapter type, with no port selected yet</summary>
        public static PortAdapter GetAdapter(string adapterName)
        {
            return new PortAdapter(null);
        }

        /// <summary>the adapter type on one port; a port that is not there has no 1-Wire net</summary>
        public static PortAdapter GetAdapter(string adapterName, string port)
        {
            PortAdapter adapter = new PortAdapter(null);
            foreach (string name in adapter.PortNames)
                if (name == port)
                    return new PortAdapter(port);
            throw new AdapterException("1-Wire Net not available");
        }
    }
}
