/*
 * Derives the machine code and registration codes as MD5 hex digests cut to 24 characters. GetMNum
 * hashes /etc/machine-id, or the machine name when that file is absent. GetRNum1 hashes the
 * machine code followed by a seed, so each seed gives a different code for the same machine.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace photo2kml
{
    /// <summary>
    /// 软件注册：机器码与注册码
    /// </summary>
    public class SoftReg
    {
        // 机器码：本机的 machine-id，没有时用机器名
        public string GetMNum()
        {
            string id = File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : Environment.MachineName;
            return Hash(id).Substring(0, 24);
        }

        // 注册码：由机器码和种子算出
        public string GetRNum1(string seed)
        {
            return Hash(GetMNum() + seed).Substring(0, 24);
        }

        private static string Hash(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                // The dash-free hex pairs give 32 upper-case characters, of which both callers
                // keep the first 24.
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "");
            }
        }
    }
}
