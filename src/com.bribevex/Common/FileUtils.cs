/*
 * Thin wrappers over System.IO for reading a file, copying with directory creation and overwrite,
 * and deleting only when the file exists.
 */
using System.IO;

namespace com.bribevex.Common
{
    /// <summary>
    /// 文件工具
    /// </summary>
    public static class FileUtils
    {
        public static byte[] ReadAllBytes(string path)
        {
            return File.ReadAllBytes(path);
        }

        /// <summary>
        /// 复制文件，目标文件夹不存在时创建，已有的目标文件被覆盖
        /// </summary>
        public static void FileCopy(string sourceFileName, string destFileName)
        {
            string directory = Path.GetDirectoryName(destFileName);
            // A bare file name has an empty directory part, so nothing is created and the copy
            // lands relative to the current directory.
            if (!string.IsNullOrEmpty(directory))
            {
                Directory.CreateDirectory(directory);
            }
            File.Copy(sourceFileName, destFileName, true);
        }

        public static void FileDelete(string path)
        {
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }
    }
}
