/*
 * Searches a folder tree depth-first, checking a folder's own files before descending. One method
 * adds every file with a matching extension to the instance list lfilepath; the other reports the
 * first file with a given name through a ref argument.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace KML处理专家
{
    /// <summary>
    /// 在文件夹及其子文件夹中查找文件。
    /// </summary>
    public class filesearch
    {
        /// <summary>
        /// Results accumulate across calls because nothing here clears the list.
        /// </summary>
        public List<string> lfilepath = new List<string>();

        // 把 dir 下(含子文件夹)扩展名为 exts 之一的文件全路径加入 lfilepath,扩展名带点,如 ".png"。
        public void SearchFileByExtensionReturnFileName(string dir, params string[] exts)
        {
            foreach (string f in Directory.GetFiles(dir))
            {
                // Matching ignores case, so ".PNG" matches ".png"; an entry given without the dot
                // never matches, because GetExtension keeps it.
                if (exts.Any(e => string.Equals(Path.GetExtension(f), e, StringComparison.OrdinalIgnoreCase)))
                {
                    lfilepath.Add(f);
                }
            }
            foreach (string d in Directory.GetDirectories(dir))
            {
                SearchFileByExtensionReturnFileName(d, exts);
            }
        }

        // 在 dir 下(含子文件夹)找名为 name 的文件,找到则 found 为其全路径,找不到 found 不变。
        public static void SearchFile(string dir, string name, ref string found)
        {
            foreach (string f in Directory.GetFiles(dir))
            {
                if (string.Equals(Path.GetFileName(f), name, StringComparison.OrdinalIgnoreCase))
                {
                    found = f;
                    return;
                }
            }
            foreach (string d in Directory.GetDirectories(dir))
            {
                SearchFile(d, name, ref found);
                // found must start as "" for this check to stop the walk as soon as a deeper call
                // sets it.
                if (found != "")
                {
                    return;
                }
            }
        }
    }
}
