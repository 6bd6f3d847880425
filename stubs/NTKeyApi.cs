// Stand-in for the dongle's API (a native DLL beside the program on Windows) that
// BRITEZA.Common.DongleGuard calls. No dongle is ever attached here: finding one fails, and every
// call on a handle answers that no dongle is there.
namespace NTKey
{
    public static class NTKeyApi
    {
        /// <summary>
        /// The answer of every call here: no dongle attached.
        /// </summary>
        public const int NoDongle = 1;

        /// <summary>
        /// Fills handles with the dongles found and returns 0, or an error code when none is found.
        /// </summary>
        public static int NTFindAll(int[] handles, out int count)
        {
            count = 0;
            return NoDongle;
        }

        /// <summary>
        /// Logs in to a dongle; returns the number of users logged in through it, or a negative error.
        /// </summary>
        public static int NTLogin(int handle, string password)
        {
            return -NoDongle;
        }

        public static int NTRead(int handle, int address, int length, byte[] buffer)
        {
            return NoDongle;
        }

        /// <summary>
        /// Has the dongle decrypt data with 3DES under the given key and initialisation vector.
        /// </summary>
        public static int NT3DESDecrypt(int handle, string key, byte[] iv, byte[] data, byte[] output)
        {
            return NoDongle;
        }
    }
}
