/*
 * Verifies that a hardware key is present and valid. It finds every attached key through NTKeyApi
 * and reads a 36-byte block from each. It decrypts the first part into an identifier, compares
 * that with a hash of the configured company name, and takes the last four bytes as a license
 * count. It then logs into each key and checks the login result against that key's count. Every
 * key call writes the shared static Rtn, so the error code shown by ShowMessage comes from the
 * most recent call.
 */
using System;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Collections;
using BRITEZA.Model;
using NTKey;

namespace BRITEZA.Common
{
    /// <summary>
    /// 加密狗检测：找狗、登录、读出识别码和许可数并校验，失败时提示原因
    /// </summary>
    public class DongleGuard
    {
        #region DogDLL操作狗

        /// <summary>
        /// 锁的实例数
        /// </summary>
        private static int instancecount = 0;
        //记录每个通道的人数
        private static Hashtable HsSize = new Hashtable();
        //狗信息结构体数据
        public static DogInfo DogInfos = new DogInfo();
        //锁的返回值
        private static int Rtn = 1;
        //字符串访问密码
        static string str1 = "Hamlet";
        //des密钥
        private static string des密钥 = "Hamlet              ";
        //3des初始化向量，必须8个字节
        private static byte[] iv = new byte[8];
        //常规算法MD5的长度
        private static int md5Length = 32;
        //打开硬件的句柄
        private static int[] NTHandleTest = new int[8];
        //实际打开硬件的句柄
        private static int[] NTHandle = new int[8];
        //可以使用的地址
        private static int[] nKeyNum = new int[0];
        //判断DLL是否被修改
        static string DLLMD5 = "AB35AD871A30469E6A861518A35CF272";
        /// <summary>
        /// Single shared instance, created on the first read of ZdClasser and reused afterwards;
        /// every checking member here is static and does not go through it.
        /// </summary>
        private static DongleGuard _ZdClasser;
        /// <summary>
        /// 调用时内部使用的静态属性
        /// </summary>
        public static DongleGuard ZdClasser
        {
            get
            {
                if (_ZdClasser == null)
                    _ZdClasser = new DongleGuard();
                return _ZdClasser;
            }
        }
        private static int test = 0;

        /// <summary>
        /// 检测
        /// </summary>
        /// <returns></returns>
        public static bool Check()
        {
            // Skips the assembly hash check, so only the attached keys are verified.
            return Check(false);
        }
        /// <summary>
        /// 检测
        /// </summary>
        /// <param name="isCheckAll">是否校验所有，包括dll文件</param>
        /// <returns></returns>
        public static bool Check(bool isCheckAll)
        {
            // The hash check runs only when asked for and before any key access, so a changed
            // interface assembly ends the check without touching the key.
            if (isCheckAll && !CheckDLL())
            {
                ShowMessage(1, "加密狗接口文件已被修改");
                return false;
            }
            int countNumber;
            // The logged-in count is discarded here; callers that need it call CheckMyself
            // directly.
            return CheckMyself(out countNumber);
        }
        /// <summary>
        /// 检测dll
        /// </summary>
        /// <returns></returns>
        private static bool CheckDLL()
        {
            // Hashes the file of the assembly that defines NTKeyApi and formats the digest as
            // uppercase hex without dashes, the same form as DLLMD5.
            using (MD5 md5 = MD5.Create())
            using (System.IO.FileStream file = System.IO.File.OpenRead(typeof(NTKeyApi).Assembly.Location))
                return BitConverter.ToString(md5.ComputeHash(file)).Replace("-", "") == DLLMD5;
        }
        /// <summary>
        /// 检测狗是否正确
        /// </summary>
        /// <param name="str识别码"></param>
        /// <returns></returns>
        private static bool CheckLockDog(string str识别码)
        {
            // A null identifier, which comes from failed decryption, or one whose length is not 32
            // fails before the comparison. Otherwise it must equal ZdClass.GetMD5 of the
            // configured company name, which loads the configuration on first use.
            return str识别码 != null && str识别码.Length == md5Length && str识别码 == ZdClass.GetMD5(Global.ConfigObj.CompanyName);
        }
        /// <summary>
        /// 判断登录次数
        /// </summary>
        /// <returns></returns>
        private static bool CheckLogin(string NTpassword)
        {
            for (int i = 0; i < nKeyNum.Length; i++)
            {
                // Rtn is overwritten on every pass, so after a successful loop it holds the last
                // key's login result, which CheckMyself hands back as the logged-in count.
                Rtn = NTKeyApi.NTLogin(NTHandle[i], NTpassword);
                int startIndex;
                // A negative result fails, and so does a result above the license count stored for
                // this key index. A key with no stored count yields 0, so any positive result
                // fails for it.
                if (Rtn < 0 || Rtn > GetHsSize(i, out startIndex))
                    return false;
            }
            return true;
        }
        /// <summary>
        /// 许可数须大于 0
        /// </summary>
        private static bool CheckLicense(
            int license)
        {
            return license > 0;
        }
        /// <summary>
        /// 检测加密锁是否正常,返回已经登录的人数
        /// </summary>
        /// <param name="CountNumber">返回已经登录的人数</param>
        /// <returns></returns>
        public static bool CheckMyself(out int CountNumber)
        {
            CountNumber = 0;
            int found;
            // NTHandleTest receives the handles of the keys found. A non-zero return or zero keys
            // both stop here: Rtn 0 gives a plain warning, and any other value gives an error
            // carrying the code.
            Rtn = NTKeyApi.NTFindAll(NTHandleTest, out found);
            if (Rtn != 0 || found == 0)
            {
                ShowMessage(Rtn, "没有找到加密狗，请插上加密狗");
                return false;
            }
            // Resized to the number of keys found so CheckLogin loops over exactly the keys read
            // below.
            nKeyNum = new int[found];
            for (int i = 0; i < found; i++)
            {
                nKeyNum[i] = i;
                NTHandle[i] = NTHandleTest[i];
                // Reads 36 bytes from address 0. The whole block goes to decryption, which writes
                // 32 bytes of output, and bytes 32 to 35 are read as the license count.
                byte[] content = NTReadContent(NTHandle[i], 0, md5Length + 4);
                if (content == null)
                {
                    ShowMessage(Rtn, "读取加密狗失败");
                    return false;
                }
                DogInfos.识别码 = Decrypt3DES(NTHandle[i], content);
                // BitConverter reads the four bytes in the machine's byte order; on a
                // little-endian machine, bytes 01 00 00 00 give a license of 1.
                DogInfos.License = BitConverter.ToInt32(content, md5Length);
                // DogInfos keeps only the latest key's values. The first key with a wrong
                // identifier, or a license of zero or less, ends the whole check.
                if (!CheckLockDog(DogInfos.识别码) || !CheckLicense(DogInfos.License))
                {
                    ShowMessage(1, "加密狗不正确");
                    return false;
                }
                // Stored under the key's index so CheckLogin compares each login result with that
                // key's own license.
                SetHsSize(i, DogInfos.License);
            }
            if (!CheckLogin(str1))
            {
                ShowMessage(1, "登录人数已经超过加密狗允许的数量");
                return false;
            }
            // Set only after every key has passed; on any earlier failure the out value stays 0.
            CountNumber = Rtn;
            return true;
        }
        /// <summary>
        /// 将Bite转为String(将字符（一个或多个）转为字符串)
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        private static string ConvertoByteToString(Byte[] b)
        {
            // Trailing NUL padding is removed so that a shorter identifier still compares equal.
            return System.Text.Encoding.ASCII.GetString(b).TrimEnd('\0');
        }
        /// <summary>
        /// 加密狗解密(从加密狗里读取数据)
        /// </summary>
        /// <param name="handle">解密句柄</param>
        /// <param name="pBuffer">加密后的MsgData</param>
        /// <returns></returns>
        private static string Decrypt3DES(int handle, Byte[] pBuffer)
        {
            byte[] output = new byte[md5Length];
            // Decryption runs inside NTKeyApi with the stored key string and vector. A non-zero
            // return yields null, which CheckLockDog then rejects.
            Rtn = NTKeyApi.NT3DESDecrypt(handle, des密钥, iv, pBuffer, output);
            if (Rtn != 0)
                return null;
            return ConvertoByteToString(output);
        }
        /// <summary>
        /// 读取加密狗 从指定的Address地址开始，读取到指定的长度
        /// </summary>
        /// <param name="handle">端口号</param>
        /// <param name="address">开始地址</param>
        /// <param name="length">读取长度</param>
        /// <returns></returns>
        private static byte[] NTReadContent(int handle, int address, int length)
        {
            byte[] buffer = new byte[length];
            // A non-zero return gives null, leaving the code in Rtn for the caller's message.
            Rtn = NTKeyApi.NTRead(handle, address, length, buffer);
            if (Rtn != 0)
                return null;
            return buffer;
        }
        /// <summary>
        /// 声明数组长度
        /// </summary>
        /// <param name="i"></param>
        /// <param name="size"></param>
        private static void SetHsSize(int i, int size)
        {
            // Overwrites any count stored for the same index by an earlier check.
            HsSize[i] = size;
        }

        /// <summary>
        /// 获取最大的位数
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        private static int GetHsSize(int i, out int startIndex)
        {
            startIndex = 0;
            // startIndex sums the counts of all lower indexes, treating missing ones as 0. For
            // example, counts 5 and 3 give startIndex 5 and a result of 3 for index 1.
            for (int j = 0; j < i; j++)
                startIndex += HsSize.ContainsKey(j) ? (int)HsSize[j] : 0;
            if (!HsSize.ContainsKey(i))
                return 0;
            return (int)HsSize[i];
        }
        /// <summary>
        /// 消息类别
        /// </summary>
        /// <param name="i"></param>
        /// <param name="s"></param>
        private static void ShowMessage(int i, string s)
        {
            // Code 0 means the key call itself succeeded, so the message is shown alone as a
            // warning; any other code is appended to an error message.
            if (i == 0)
                Msg.Alert(null, s);
            else
                Msg.Error(null, s + "（错误码 " + i + "）");
        }
        #endregion
    }
}
