/*
 * Wraps registry access to one key, chosen by the BaseRegistryHive and SubKey properties. These
 * start at LocalMachine and the product key, and callers change them before a call to reach
 * another key. Each method opens the hive again in the 64-bit view on a 64-bit OS and in the
 * 32-bit view otherwise, so a 32-bit process on 64-bit Windows sees the native keys rather than
 * the WOW6432Node copies. Failures come back as null, false or 0 instead of exceptions. ClsPrint
 * switches both properties between reads on one instance.
 */
using Microsoft.Win32;
using System;

namespace ZendaRio.Welladex
{
    class ClsReg : IDisposable
    {
        /// <summary>
        /// Writing under LocalMachine needs rights a standard user lacks; there Write returns
        /// false.
        /// </summary>
        private Microsoft.Win32.RegistryHive _BaseRegistryHive = Microsoft.Win32.RegistryHive.LocalMachine;
        private string _SubKey = @"SOFTWARE\ZALVINOR\ZendaRio";

        public ClsReg()
        {
        }
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
        public Microsoft.Win32.RegistryHive BaseRegistryHive
        {
            get
            {
                return this._BaseRegistryHive;
            }
            set
            {
                this._BaseRegistryHive = value;
            }
        }
        public string SubKey
        {
            get
            {
                return this._SubKey;
            }
            set
            {
                this._SubKey = value;
            }
        }
        /// <summary>
        /// 레지스트리 Value 값을 읽는 모듈
        /// </summary>
        /// <param name="KeyName">Key의 값의 이름</param>
        /// <returns>Key 값을 반환 실패 시에는 Null</returns>
        public string Read(string KeyName)
        {
            // When the key exists but the value does not, GetValue returns null and ToString
            // throws, which the catch also turns into null. Other value kinds come back through
            // ToString, so a DWORD 5 reads as "5" and a multi-string value as "System.String[]".
            try
            {
                RegistryKey bKey = null;
                if (Environment.Is64BitOperatingSystem)
                {
                    bKey = RegistryKey.OpenBaseKey(this._BaseRegistryHive, RegistryView.Registry64);
                }
                else
                {
                    bKey = RegistryKey.OpenBaseKey(this._BaseRegistryHive, RegistryView.Registry32);
                }
                RegistryKey rk = bKey.OpenSubKey(this._SubKey);
                if (rk == null)
                {
                    return null;
                }
                return rk.GetValue(KeyName).ToString();
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// 레지스트리 Value 값을 쓰는 모듈
        /// </summary>
        /// <param name="KeyName">Key의 값의 이름</param>       
        /// <param name="KeyValue">Key의 값</param>        
        /// <returns>쓰기 성공시 True, 실패시 False를 반환</returns>
        public bool Write(string KeyName, string KeyValue)
        {
            try
            {
                RegistryKey bKey = null;
                if (Environment.Is64BitOperatingSystem)
                {
                    bKey = RegistryKey.OpenBaseKey(this._BaseRegistryHive, RegistryView.Registry64);
                }
                else
                {
                    bKey = RegistryKey.OpenBaseKey(this._BaseRegistryHive, RegistryView.Registry32);
                }

                // CreateSubKey opens the key for writing, creating it and any missing parent keys.
                // Passing a string makes SetValue store the value as REG_SZ.
                RegistryKey rk = bKey.CreateSubKey(this._SubKey);
                rk.SetValue(KeyName, KeyValue);
                rk.Close();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// 레지스트리 Key값을 지우는 모듈
        /// </summary>
        /// <param name="KeyName">Key의 이름</param>       
        /// <returns>삭제 성공시 True, 실패시 False를 반환</returns>
        public bool DeleteKey(string KeyName)
        {
            try
            {
                RegistryKey bKey = null;
                if (Environment.Is64BitOperatingSystem)
                {
                    bKey = RegistryKey.OpenBaseKey(this._BaseRegistryHive, RegistryView.Registry64);
                }
                else
                {
                    bKey = RegistryKey.OpenBaseKey(this._BaseRegistryHive, RegistryView.Registry32);
                }
                // The key is opened through CreateSubKey, so a missing key is created empty before
                // the delete. DeleteValue removes one named value, and a value that does not exist
                // makes it throw, which returns false.
                RegistryKey rk = bKey.CreateSubKey(this._SubKey);
                if (rk == null)
                {
                    return true;
                }
                rk.DeleteValue(KeyName);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// 레지스트리 Key Tree를 제거하는 모듈
        /// </summary>
        /// <returns>삭제 성공시 True, 실패시 False를 반환</returns>
        public bool DeleteSubKeyTree()
        {
            try
            {
                RegistryKey bKey = null;
                if (Environment.Is64BitOperatingSystem)
                {
                    bKey = RegistryKey.OpenBaseKey(this._BaseRegistryHive, RegistryView.Registry64);
                }
                else
                {
                    bKey = RegistryKey.OpenBaseKey(this._BaseRegistryHive, RegistryView.Registry32);
                }
                // The existence check avoids the exception DeleteSubKeyTree raises for a missing
                // key, so an absent key counts as success. An access error still returns false.
                RegistryKey rk = bKey.OpenSubKey(this._SubKey);
                if (rk != null)
                {
                    bKey.DeleteSubKeyTree(this._SubKey);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// 레지스트리의 하위항목의 갯수를 구하는 모듈
        /// </summary>
        /// <returns>Key의 전체 SubKey의 수, 실패시 0를 반환</returns>
        public int SubKeyCount()
        {
            try
            {
                RegistryKey bKey = null;
                if (Environment.Is64BitOperatingSystem)
                {
                    bKey = RegistryKey.OpenBaseKey(this._BaseRegistryHive, RegistryView.Registry64);
                }
                else
                {
                    bKey = RegistryKey.OpenBaseKey(this._BaseRegistryHive, RegistryView.Registry32);
                }
                // A missing key, a key with no subkeys and a failure all give 0, so 0 alone cannot
                // tell them apart.
                RegistryKey rk = bKey.OpenSubKey(this._SubKey);
                if (rk != null)
                {
                    return rk.SubKeyCount;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception)
            {
                return 0;
            }
        }
        /// <summary>
        /// 레지스트리의 값의 개수를 구하는 모듈
        /// </summary>
        /// <returns>Key의 전체 Value의 수, 실패시 0를 반환</returns>
        public int ValueCount()
        {
            try
            {
                RegistryKey bKey = null;
                if (Environment.Is64BitOperatingSystem)
                {
                    bKey = RegistryKey.OpenBaseKey(this._BaseRegistryHive, RegistryView.Registry64);
                }
                else
                {
                    bKey = RegistryKey.OpenBaseKey(this._BaseRegistryHive, RegistryView.Registry32);
                }
                // As in SubKeyCount, a missing key, an empty key and an error all return 0.
                RegistryKey rk = bKey.OpenSubKey(this._SubKey);
                if (rk != null)
                {
                    return rk.ValueCount;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception)
            {
                return 0;
            }
        }

    }
}
