/*
 * Holds the application's data folder and the log, temporary-image, updates and office folders
 * derived from it, as static strings ending in a directory separator. The static constructor picks
 * the data folder once and SetSubFolderInData derives the subfolders from it. It prefers a folder
 * next to the executable when that folder holds AppSettings.xml, and otherwise uses a per-user
 * folder under ApplicationData. SetDataPath repeats the derivation for a new root, while
 * SetLogPath replaces only the log folder. The other methods handle trailing separators, directory
 * creation, extension-filtered file searches, and deleting folder contents or files older than a
 * given time.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.IO;
using System.Windows.Forms;

using minoTec.Interface;


namespace minoTec.Utility
{
    public class UtilPath
    {
        // 路径的分割符号，放在这个类中，而不用Path.DirectorySeparatorChar'\'，是为了保证在基于网页程序下方便开发。
        private static char SlashChar = '/'; 
        // AppData目录
        private static String _dataPath;
        // 日志目录
        private static String _logPath;
        // 导出图片的目录
        private static string _tempImagePath;
        // 升级包目录
        private static string _updatesPath;
        // Office目录
        private static String _officePath;

        /// <summary>
        /// 数据目录
        /// </summary>
        public static string DataPath { get => _dataPath; }
        /// <summary>
        /// 临时导出图片的目录
        /// </summary>
        public static string TempExportImagePath { get => _tempImagePath; }
        /// <summary>
        /// 日志路径
        /// </summary>
        public static string LogPath { get => _logPath; }
        /// <summary>
        /// 升级包目录
        /// </summary>
        public static string UpdatesPath { get => _updatesPath; }
        /// <summary>
        /// 办公目录
        /// </summary>
        public static string OfficePath { get => _officePath; }
        /// <summary>
        /// Outlook签名. %appdata%\Microsoft\Signatures
        /// </summary>
        public static string OutlookSignaturePath { get => 
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), 
                "Microsoft", "Signatures"); }

        /// <summary>
        /// 构造函数
        /// </summary>
        static UtilPath()
        {
            // 寻找本地数据

            // 在安装包中， AppData 中的目录结构有特定要求。
            // 设备、工具和图片 数据，作为默认例子。
            // 工作区数据（Sessions）、配置文件以及日志文件目录放在用用户自己的AppData路径中。
            // 正式使用时，使用标准的系统的应用数据目录
            string dataPath = Path.Combine(Application.StartupPath, Constants.Path_AppData);
            // AppSettings.xml in the startup data folder makes that folder the data root. Without
            // it, the data lives in the user's roaming ApplicationData under Constants.AppName.
            if (File.Exists(Path.Combine(dataPath, "AppSettings.xml")))
            {
                _dataPath = IncludeTrailingBackSlash(dataPath);
            }
            else
            {
                dataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                _dataPath = Path.Combine(dataPath, Constants.AppName);
                // The trailing separator matters because SetSubFolderInData appends most subfolder
                // names by plain string concatenation.
                _dataPath = IncludeTrailingBackSlash(_dataPath);
            }

            // 设置数据目录下次子目录
            SetSubFolderInData(_dataPath);
        }

        /// <summary>
        /// 新增路径分隔符，如果不存在的话
        /// </summary>
        /// <param name="strPath"></param>
        /// <returns></returns>
        public static string IncludeTrailingBackSlash(string strPath)
        {
	        // strPath must not be null. An empty string returns just the separator, and only
	        // Path.DirectorySeparatorChar counts, so "C:/data/" still gets a backslash appended on
	        // Windows.
	        int nLen = strPath.Length;
	        if (nLen > 0 && strPath[nLen - 1] == Path.DirectorySeparatorChar)
            {
		        return strPath;
            }
	        return strPath + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// 去除路径中行尾的分隔符号。
        /// </summary>
        /// <param name="strPath">等待被处理的字符串</param>
        /// <returns>消除尾部的路径分隔符</returns>
        public static string RemoveTrailingBackSlash(string strPath)
        {
	        // At most one trailing separator is removed, so a path ending in two separators keeps
	        // one.
	        int nLen = strPath.Length;
	        if (nLen > 0 && strPath[nLen - 1] == Path.DirectorySeparatorChar)
            {
                return strPath.Substring(0, nLen - 1);
            }

	        return strPath;
        }

        /// <summary>
        /// 新增路径分隔符，如果不存在的话。
        /// 对库的访问
        /// </summary>
        /// <param name="strPath"></param>
        /// <returns></returns>
        public static string IncludeTrailingSlash(string strPath)
        {
	        // Same rule as IncludeTrailingBackSlash, but for forward-slash paths using SlashChar.
	        int nLen = strPath.Length;
	        if (nLen > 0 && strPath[nLen - 1] == SlashChar)
            {
		        return strPath;
            }

	        return strPath + SlashChar;
        }

        /// <summary>
        /// 设置数据目录
        /// </summary>
        /// <param name="path"></param>
        public static void SetDataPath(string path)
        {
	        // This resets every derived folder, including a log folder set earlier by SetLogPath,
	        // so SetLogPath must be called after SetDataPath to keep its value.
	        _dataPath = IncludeTrailingBackSlash(path);
            // 设置数据目录下次子目录
            SetSubFolderInData(_dataPath);
        }

        public static void SetLogPath(string path)
        {
	        // The path is stored as given, without a trailing separator, unlike the paths built by
	        // SetSubFolderInData.
	        _logPath = path;
        }

        public static void CheckDirectory(string path)
        {
            // Directory.CreateDirectory also creates any missing parent folders.
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }

        /// <summary>
        /// 查找特定的文件列表
        /// </summary>
        /// <param name="folder">要查找的文件夹</param>
        /// <param name="searchPatterns"></param>
        /// <returns></returns>
        public static List<string> SearchFilesInFolder(string folder, List<string> searchPatterns)
        {
            List<string> resultFiles = new List<string>();

            if (string.IsNullOrWhiteSpace(folder) || !Directory.Exists(folder))
            {
                return resultFiles;
            }

            // Only the top-level folder is listed; subfolders are not searched here.
            var files = Directory.EnumerateFiles(folder);
            if (files == null)
            {
                return resultFiles;
            }

            // 返回文件夹下的所有包含指定后缀名的文件。
            if (searchPatterns == null || searchPatterns.Count <= 0)
            {
                // With no patterns, every file in the folder is returned unfiltered.
                foreach (var file in files)
                {
                    resultFiles.Add(file);
                }
                return resultFiles;
            }

            List<string> exts = new List<string>();
            foreach (var search in searchPatterns)
            {
                if(!string.IsNullOrWhiteSpace(search))
                {
                    // Patterns are extensions with the leading dot, normalized the same way as
                    // file extensions below, so " .PNG" matches a.png. Blank patterns are dropped.
                    exts.Add(search.Trim().ToLower());
                }
            }

            // 设计该处代码的目的是为了方便匹配，
            // https://stackoverflow.com/questions/2106877/GetFiles-doesnt-include-desktop-ini-when-searchpattern-is-used
            // https://en.wikipedia.org/wiki/Microsoft_Windows_library_files#Desktop.ini
            foreach (var file in files)
            {
                // Whole extensions are compared, so a ".htm" pattern does not pick up ".html"
                // files, and a file without an extension never matches.
                var fileExt = System.IO.Path.GetExtension(file);
                if(!string.IsNullOrWhiteSpace(fileExt))
                {
                    fileExt = fileExt.Trim().ToLower();
                    if (exts.Contains(fileExt))
                    {
                        resultFiles.Add(file);
                    }
                }
            }

            return resultFiles;
        }

        /// <summary>
        /// 递归遍历文件夹下的所有文件，并按扩展名进行过滤
        /// </summary>
        /// <param name="folder"></param>
        /// <param name="patterns"></param>
        /// <returns></returns>
        public static List<FileInfo> DeepSearchFilesInFolder(string folder, List<string> patterns)
        {
            // Collects matches from folder and all its subfolders into one list, depth first,
            // using the private overloads below.
            DirectoryInfo dirInfo = new DirectoryInfo(folder);

            List<FileInfo> resultFiles = new List<FileInfo>();

            DeepSearchFilesInFolder(dirInfo, patterns, resultFiles);

            return resultFiles;
        }

        /// <summary>
        /// 清除文件夹下的文件
        /// </summary>
        /// <param name="path"></param>
        public static void DelFilesInDir(string path)
        {
            // 指定目录下不存在。
            if (!Directory.Exists(path))
            {
                return;
            }

            DirectoryInfo dir = new DirectoryInfo(path);
            // Files are deleted first, then each subfolder with its contents, and the folder
            // itself remains. An exception from any delete propagates and stops the remaining
            // deletions.
            FileInfo[] files = dir.GetFiles();
	        if (files != null)
            {
		        foreach (FileInfo fi in files)
                {
                    File.Delete(fi.FullName);
                }
            }

            DirectoryInfo[] dirs = dir.GetDirectories();
	        if (dirs != null)
            {
                foreach (DirectoryInfo di in dirs)
                {
                    Directory.Delete(di.FullName, true);
                }
            }
        }

        /// <summary>
        /// 移除底下的过期文件。
        /// 文件的创建时间若在指定的时间之前，则认为是过期文件。
        /// </summary>
        /// <param name="folder"></param>
        /// <param name="outdatedTime"></param>
        /// <param name="ignoreError"></param>
        public static void RemoveOutdatedFiles(string folder, DateTime outdatedTime, bool ignoreError = true)
        {
            // 错误的目录
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
            {
                return;
            }

            // 查询目录下的所有文件
            DirectoryInfo dir = new DirectoryInfo(folder);
            FileInfo[] files = dir.GetFiles();

            // 查询过期文件
            List<FileInfo> outdatedFiles = new List<FileInfo>();

            if (files != null)
            {
                foreach (FileInfo fi in files)
                {
                    // CreationTime is in local time and the comparison is strict, so a file
                    // created exactly at outdatedTime is kept. Subfolders are not examined.
                    if (fi.CreationTime < outdatedTime)
                    {
                        outdatedFiles.Add(fi);
                    }
                }
            }

            // 处理过期文件。
            foreach (FileInfo fi in outdatedFiles)
            {
                // Candidates are collected before any deletion starts, so each failure is handled
                // per file.
                try
                {
                    File.Delete(fi.FullName);
                }
                catch (Exception e)
                {
                    // With ignoreError the failure is logged and the loop goes on. Otherwise it is
                    // rethrown with its original stack, and later files are not tried.
                    if (ignoreError)
                    {
                        LogHelper.SilentLogError(e);
                    }
                    else
                    {
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// The log, temporary-image and office paths are built by concatenation and rely on
        /// dataPath ending in a separator, while the updates path uses Path.Combine. Each result
        /// gets its own trailing separator.
        /// </summary>
        private static void SetSubFolderInData(string dataPath)
        {
            // 设置日志目录
            _logPath = dataPath + Constants.Path_Log;
            _logPath = IncludeTrailingBackSlash(_logPath);

            // 设置导出图片临时目录
            _tempImagePath = dataPath + Constants.Path_TempImage;
            _tempImagePath = IncludeTrailingBackSlash(_tempImagePath);

            // 设置升级目录
            _updatesPath = Path.Combine(dataPath, Constants.Path_Updates);
            _updatesPath = IncludeTrailingBackSlash(_updatesPath);

            _officePath = dataPath + Constants.Path_Office;
            _officePath = IncludeTrailingBackSlash(_officePath);
        }

        /// <summary>
        /// 查找特定的文件列表
        /// </summary>
        /// <param name="dir">要查找的文件夹</param>
        /// <param name="searchPattern"></param>
        /// <returns></returns>
        private static void SearchFilesInFolder(DirectoryInfo dir, List<string> searchPatterns, 
            List<FileInfo> resultFiles)
        {
            // 过滤非法的目录
            if (dir == null || searchPatterns == null || resultFiles == null)
            {
                // Null patterns end the search with no files, unlike the public overload, which
                // returns every file.
                return;
            }

            // 根据扩展名进行过滤
            FileInfo[] files = dir.GetFiles();
            int nFiles =  files != null? files.Length : 0;
            int nPatterns = searchPatterns?.Count ?? 0;
            
            for (int i = 0; i < nFiles; i++)
            {
                FileInfo fileOne = files[i];
                // FileInfo.Extension includes the leading dot, so patterns must too. Patterns are
                // not trimmed here, and the comparison ignores case, so ".JPG" matches photo.jpg.
                string fileExt = fileOne.Extension;
                if (string.IsNullOrEmpty(fileExt))
                {
                    continue;
                }

                for (int j = 0; j < nPatterns; j++)
                {
                    // 比对扩展名
                    if (String.Compare(searchPatterns[j], fileExt, StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        // A pattern listed twice adds the same file twice, because the loop does
                        // not stop after the first match.
                        resultFiles.Add(fileOne);
                    }
                }
            }
        }

        /// <summary>
        /// 递归遍历文件夹下的所有文件，并按扩展名进行过滤
        /// </summary>
        /// <param name="dir"></param>
        /// <param name="searchPatterns"></param>
        /// <param name="resultFiles"></param>
        private static void DeepSearchFilesInFolder(DirectoryInfo dir, List<string> searchPatterns, 
            List<FileInfo> resultFiles)
        {
            // 查找当前文件夹下文件
            SearchFilesInFolder(dir, searchPatterns, resultFiles);

            // 查找下级文件夹下的文件。
            DirectoryInfo[] dirs = dir.GetDirectories();
            // Each level handles its own files before recursing into subfolders, so results come
            // folder by folder, depth first. An unreadable folder makes GetFiles or GetDirectories
            // throw and aborts the whole search.
            int nSubDirs = dirs != null? dirs.Length : 0;
            for (int i = 0; i < nSubDirs; i++)
            {
                DeepSearchFilesInFolder(dirs[i], searchPatterns, resultFiles);
            }
        }
    }
}
