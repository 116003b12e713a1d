/*
 * Wraps System.IO for local file work: existence checks, reading a file as a stream, a byte array
 * or a UTF-8 string, writing bytes or text into a directory that is created when absent, and
 * saving text with a single rolling backup. Each existence check logs the path it tests. Read
 * helpers return null for a missing file. Failures are handled differently per method: logged and
 * turned into null, logged and rethrown, or logged and swallowed during saves.
 */
using System.IO;
using System.Text;
using UnityEngine;

namespace MellaZo
{
    public class RWLocalFile
    {
        /// <summary>
        /// 读取文件，返回文件流
        /// </summary>
        /// <param name="path">文件的路径</param>
        public static Stream ReadFile(string path)
        {
            // On success the caller owns the open read-only FileStream and must close it. A
            // missing file or a failed open gives null.
            Stream stream;
            if (IsHaveFile(path)) // 确保该路径下的文件存在
            {
                try
                {
                    stream = new FileStream(path, FileMode.Open, FileAccess.Read);
                }
                catch
                {
                    Debug.Log("File Load Fail");
                    stream = null;
                }
            }
            else
            {
                return null;
            }
            return stream;
        }
        public static byte[] ReadFileTobyte(string path)
        {
            byte[] buff;
            if (IsHaveFile(path))
            {
                try
                {
                    FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read);
                    buff = new byte[stream.Length];
                    stream.Read(buff, 0, buff.Length);
                    stream.Close();
                }
                catch
                {
                    Debug.Log("File Load Fail");
                    buff = null;
                }
            }
            else
            {
                return null;
            }
            return buff;
        }

        /// <summary>
        /// 写文件
        /// </summary>
        /// <param name="path">文件的路径，不含文件名</param>
        /// <param name="fileName">文件名</param>
        /// <param name="data">文件的数据</param>
        public static void WriteFile(string path, string fileName, byte[] data)
        {
            if (!IsHaveDirectory(path))
            {
                Debug.Log(1);
                Directory.CreateDirectory(path);
            }
            // FileMode.Create overwrites an existing file of the same name.
            Stream fileStream = new FileStream(path + "/" + fileName, FileMode.Create);
            fileStream.Write(data, 0, data.Length);
            fileStream.Close();
        }
        /// <summary>
        /// WriteAllLines writes data followed by a line break, and Encoding.UTF8 puts a byte-order
        /// mark at the start of the file.
        /// </summary>
        public static void WriteFile(string path, string fileName, string data)
        {
            if (!IsHaveDirectory(path))
            {
                Directory.CreateDirectory(path);
            }
            // 写文件
            File.WriteAllLines(path + "/" + fileName, new string[] { data }, Encoding.UTF8);
        }

        public static bool IsHaveFile(string path)
        {
            Debug.Log("读取路径：" + path);
            return File.Exists(path);
        }
        /// <summary>
        /// Returns the whole file decoded as UTF-8, or null when it is absent. Any read error is
        /// logged and then rethrown to the caller.
        /// </summary>
        public static string ReadFileToString(string path)
        {
            if (IsHaveFile(path))
            {
                try
                {
                    Stream stream = ReadFile(path); /*路径和文件名*/
                    using (StreamReader reDoc = new StreamReader(stream, Encoding.UTF8))
                    {
                        string content = reDoc.ReadToEnd();
                        stream.Close();
                        return content;
                    }
                }
                catch (System.Exception ex)
                {
                    Debug.Log(ex.Message);
                    throw ex;
                }

            }
            return null;
        }
        /// <summary>
        /// 保存时调用
        /// </summary>
        public static void SaveString(string str, string filePath, string fileName)
        {
            try
            {
                // Keeps one backup. For the name "slot1", the older slot1.bank is deleted, the
                // existing slot1.sav is moved to slot1.bank, and the new text is written to
                // slot1.sav. The delete comes first because MoveTo fails when the target exists; a
                // failed delete, such as when no .bank exists yet, is ignored.
                if (IsHaveFile(filePath + "/" + fileName + ".sav"))
                {
                    FileInfo fileSer = new FileInfo(filePath + "/" + fileName + ".sav");
                    try { DelectFile(filePath + "/" + fileName + ".bank"); }
                    catch
                    {
                    }
                    fileSer.MoveTo(filePath + "/" + fileName + ".bank"); 
                }
                WriteFile(filePath, fileName + ".sav", str);
            }
            catch (System.Exception ex)
            {
                // Errors are only logged, so a failed save is not reported to the caller.
                Debug.Log(ex.ToString());
            }
        }
        public static bool IsHaveDirectory(string path)
        {
            return Directory.Exists(path);
        }
        public static void DelectFile(string path)
        {
            // GetAttributes throws when path does not exist. A directory is removed together with
            // all its contents.
            if ((File.GetAttributes(path) & FileAttributes.Directory) == FileAttributes.Directory)
            {
                Directory.Delete(path, true);
            }
            else
            {
                File.Delete(path);
            }
        }
    }

}
