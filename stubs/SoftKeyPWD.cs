// Stand-in for the USB licence dongle and its maker's wrapper, which this
// machine does not have. Every call answers that no dongle is there and
// leaves what it was handed as it was.
namespace sndntdkj
{
    public class SoftKeyPWD
    {
        //无加密锁
        private const int NoDongle = -1;

        public int FindPort(int start, ref string keyPath)
        {
            return NoDongle;
        }

        public int YReadEx(byte[] outData, short address, short len, string hKey, string lKey, string keyPath)
        {
            return NoDongle;
        }

        public int YReadString(ref string outString, short address, short len, string hKey, string lKey, string keyPath)
        {
            return NoDongle;
        }

        public int GetID(ref int id1, ref int id2, string keyPath)
        {
            return NoDongle;
        }
    }
}
