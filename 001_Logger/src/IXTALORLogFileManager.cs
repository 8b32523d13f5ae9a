/*
 * Writes log text to rotating files in one directory and deletes old ones. WriteToLogFile checks
 * the active strategy (age, count and size, or both) against the current file's creation time and
 * byte size. When a limit is reached it closes the file and calls NewFile, then appends the
 * encoded text and flushes. NewFile names each file by timestamp plus an index that wraps at
 * m_iAmountSize, and it resets the age and size state that those checks read. ExcuteLru is called
 * directly or every 30 minutes from a System.Threading.Timer; it deletes the oldest files beyond
 * the count limit and files past the age limit, while ClearLogFiles closes the stream and empties
 * the directory.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Diagnostics;
using UnityEngine;
using Debug = UnityEngine.Debug;

namespace LorroLin
{
    /// <summary>
    /// Selects which rollover and pruning rules apply: Time uses only the age limit m_iOutTime,
    /// Space uses only the file-count and per-file byte limits, and TimeAndSpace checks both, age
    /// first.
    /// </summary>
    public enum IXTALORStrategeType : byte
    {
        Time = 0,
        Space,
        TimeAndSpace
    }

    //文件管理对象
    //它的设计策略是LRU (Least Recently Used)近期最少用个缓存淘汰算法
    internal class IXTALORLogFileManager
    {
        //文件流句柄，用来对当前文件直接读写
        private FileStream m_pFileStream;

        //文件存放目录路径
        private string m_sDirPath;

        //文件存储规则的种类
        private IXTALORStrategeType m_eStrategeType;

        //文件存储按照时间的上限
        private int m_iOutTime;

        //文件存储按照文件数量
        private int m_iAmountSize;

        //单个文件的上限，以字节为单位
        private int m_iMaxFileSize;

        //文件的当前索引
        private int m_iFileIndex;

        //文件当前创建的创建时间，用于后续文件信息的更新处理
        private DateTime m_pCurCreateTime;

        //文件当前大下，用于后续文件信息的更新处理
        private long m_iCurFileSize;

        //定时器执行LRU流程，周期性执行到期文件的删除处理
        private System.Threading.Timer m_pLruTimer;

        //定时器的间隔时间
        private int m_iLruPeriod;

        /// <summary>
        /// Starts with TimeAndSpace, a 24-hour age limit, 10 files and 3 MiB (1024*1024*3 =
        /// 3,145,728 bytes) per file, which the setters below can replace. No file is opened here;
        /// the first WriteToLogFile call opens one.
        /// </summary>
        public IXTALORLogFileManager(string dirPath)
        {
            m_eStrategeType = IXTALORStrategeType.TimeAndSpace;
            m_iOutTime = 24;
            m_iAmountSize = 10;
            m_iMaxFileSize = 1024 * 1024 * 3;

            // A trailing slash is ensured because NewFile builds file paths by plain
            // concatenation, so "logs" becomes "logs/".
            if (dirPath.EndsWith("/"))
            {
                m_sDirPath = dirPath;
            }
            else
            {
                m_sDirPath = dirPath + "/";
            }

            // Suffix counter for the next file name; NewFile wraps it modulo m_iAmountSize.
            m_iFileIndex = 0;

            //LRU调用优化时间30分钟
            m_iLruPeriod = 1000 * 30 * 60;
        }

        //写日志文件流
        public void WriteToLogFile(String message)
        {
            // Decides first whether the current file must be replaced, then writes; the flag only
            // matters when a file is already open, since with no open file a new one is created
            // anyway.
            bool needNewFile = false;

            switch(m_eStrategeType)
            {
                case IXTALORStrategeType.Time:
                    // GetSubHours truncates, so with m_iOutTime 24 a file 23.9 hours old is kept
                    // and one 24.0 hours old triggers a new file.
                    if (GetSubHours(m_pCurCreateTime) >= m_iOutTime)
                    {
                        needNewFile = true;
                    }
                    break;

                case IXTALORStrategeType.Space:
                    // NewFile keeps m_iFileIndex below m_iAmountSize, so the index test only fires
                    // if SetLogOutBySpace lowered the count under the current index. The size test
                    // adds message.Length, a count of UTF-16 chars, to m_iCurFileSize, a byte
                    // length read from the stream; with the 3 MiB default, a file at 3,145,700
                    // bytes and a 40-char message rolls over.
                    if (m_iFileIndex >= m_iAmountSize || (m_iCurFileSize + message.Length) >= m_iMaxFileSize)
                    {
                        needNewFile = true;
                    }
                    break;

                case IXTALORStrategeType.TimeAndSpace:
                    // Age is tested first; the count and size test runs only when age has not
                    // already demanded a new file.
                    if (GetSubHours(m_pCurCreateTime) >= m_iOutTime)
                    {
                        needNewFile = true;
                    }

                    if (!needNewFile)
                    {
                        if (m_iFileIndex >= m_iAmountSize || (m_iCurFileSize + message.Length) >= m_iMaxFileSize)
                        {
                            needNewFile = true;
                        }
                    }
                    break;
            }

            if (null != m_pFileStream)
            {
                if (needNewFile)
                {
                    // Closing first sets m_pFileStream to null, which NewFile needs before it
                    // opens a stream; with a stream still set, NewFile keeps it and only resets
                    // the counters.
                    CloseLogFile();
                    int iRet = NewFile();
                    if (iRet < 0)
                    {
                        Debug.LogError("New log file failed!");
                    }
                    else
                    {
                        // Encoding.Default is the platform default encoding, so the byte count
                        // written can differ from message.Length.
                        byte[] data = Encoding.Default.GetBytes(message);
                        m_pFileStream.Write(data, 0, data.Length);
                        // The size is re-read from the stream rather than summed, so bytes already
                        // present when an existing file was opened in Append mode are counted too.
                        m_iCurFileSize = m_pFileStream.Length;
                    }
                }
                else
                {
                    byte[] data = Encoding.Default.GetBytes(message);
                    m_pFileStream.Write(data, 0, data.Length);

                    m_iCurFileSize = m_pFileStream.Length;
                }
            }
            else
            {
                // No file is open yet (first write, or after CloseLogFile or ClearLogFiles), so a
                // new file is always created before writing.
                int iRet = NewFile();
                if (iRet < 0)
                {
                    Debug.LogError("New log file failed!");
                }
                else
                {
                    byte[] data = Encoding.Default.GetBytes(message);
                    m_pFileStream.Write(data, 0, data.Length);
                    m_iCurFileSize = m_pFileStream.Length;
                }
            }

            // Flushing after every message keeps the file current if the process ends without
            // CloseLogFile; the null-conditional covers the case where no stream is open.
            m_pFileStream?.Flush();
        }

        //关闭日志文件流
        public void CloseLogFile()
        {
            //如果文件流句柄不为空
            if (null != m_pFileStream)
            {
                // Setting the field to null is what makes the next WriteToLogFile call create a
                // new file.
                m_pFileStream.Close();
                m_pFileStream = null;
            }
        }

        //设置日志文件名按照时间种类
        public void SetLogOutByTime(int hour)
        {
            // Switching to Time turns off the count and size rules, both for rollover and for
            // pruning in ExcuteLru.
            m_eStrategeType = IXTALORStrategeType.Time;
            m_iOutTime = hour;
        }

        //一个文件证明是按照文件大小种类；amountSize代表单位规定的文件数目，单位为个；maxFileSize代表规定的单个文件最大的数据，单位为字节
        public void SetLogOutBySpace(int amountSize, int maxFileSize)
        {
            // Switching to Space turns off the age rules; amountSize also bounds the name suffix
            // in NewFile and the number of files ExcuteLru keeps.
            m_eStrategeType = IXTALORStrategeType.Space;
            m_iAmountSize = amountSize;
            m_iMaxFileSize = maxFileSize;
        }

        //Lru优化策略开关设置处理；LRU (Least Recently Used)近期最少用个缓存淘汰算法
        public void SetLruFlag(bool flag)
        {
            //如果开启LRU优化流程的执行
            if (flag)
            {
                //执行定时器的创建处理
                if (null == m_pLruTimer)
                {
                    // Due time 0 runs ExcuteLru at once, then every m_iLruPeriod milliseconds (30
                    // minutes); the callback runs on a thread-pool thread, not the Unity main
                    // thread. A second call with true keeps the existing timer.
                    m_pLruTimer = new Timer(new TimerCallback(ExcuteLru), null, 0, m_iLruPeriod);
                }
            }
            //关闭时停止并释放定时器
            else if (null != m_pLruTimer)
            {
                // Dispose stops further callbacks, and a later SetLruFlag(true) creates a fresh
                // timer.
                m_pLruTimer.Dispose();
                m_pLruTimer = null;
            }
        }

        //清除日志文件方法
        //只会清除暴露给开发者的接口访问的文件存放目录的文件
        public void ClearLogFiles()
        {
            //先关闭当前文件，之后的日志写入新的文件
            CloseLogFile();

            // Every file in the directory is deleted, whatever its extension, not only files this
            // class created; subdirectories are left alone.
            if (null != m_sDirPath)
            {
                //系统信息打印
                Debug.Log("ClearLogFiles at path: " + m_sDirPath);

                DirectoryInfo di = new DirectoryInfo(m_sDirPath);

                if (null != di)
                {
                    FileInfo[] fileInfos = di.GetFiles();
                    if (null != fileInfos)
                    {
                        foreach (FileInfo fi in fileInfos)
                        {
                            string path = fi.FullName;

                            if (null != path)
                            {
                                File.Delete(path);
                            }
                        }
                    }
                }
            }
        }

        //创建新的日志文件，文件中数据为0
        protected int NewFile()
        {
            // Names the file by its creation time to the second plus a wrapped index; e.g. with
            // m_iFileIndex 9 and m_iAmountSize 10 the name ends in "_9.log" and m_iFileIndex
            // becomes 0.
            DateTime now = DateTime.Now;
            string fileSubName = now.ToString("yyyy-MM-dd-HH-mm-ss");

            int iFileIndex = m_iFileIndex % m_iAmountSize;

            string filePath = m_sDirPath + fileSubName + "_" + iFileIndex + ".log";

            if (null == m_pFileStream)
            {
                // FileMode.Append creates the file, or continues at its end if the same name
                // already exists (same second and same suffix). An already open stream is left in
                // place, which is why callers close the old one first.
                m_pFileStream = new FileStream(filePath, FileMode.Append, FileAccess.Write);
                if (null == m_pFileStream)
                {
                    Debug.LogErrorFormat("Create log file {0} failed!", filePath);
                    return -1;
                }
            }
            // Age and size restart from this file; the rollover checks in WriteToLogFile read
            // both.
            m_pCurCreateTime = now;
            m_iCurFileSize = 0;

            //文件索引增加，到达文件数目后从0开始
            m_iFileIndex = (m_iFileIndex + 1) % m_iAmountSize;

            return 0;
        }

        //获得当前时间和创建时间的小时数相差多少个小时
        private int GetSubHours(DateTime createTime)
        {
            // Duration makes the difference absolute, so a clock moved backwards still counts as
            // elapsed time; the cast drops the fraction, e.g. 25.9 hours gives 25.
            return (int)(DateTime.Now - createTime).Duration().TotalHours;
        }

        //LRU 执行函数
        public void ExcuteLru(object obj)
        {
            //系统信息打印
            Debug.Log("Excute LRU at" + DateTime.Now.ToString());

            // Under Space or TimeAndSpace it first deletes the oldest files until at most
            // m_iAmountSize remain. Then, unless the strategy is Space, it deletes any file older
            // than m_iOutTime hours except the one being written.
            if (null != m_sDirPath)
            {
                DirectoryInfo di = new DirectoryInfo(m_sDirPath);

                if (null != di)
                {
                    FileInfo[] fileInfos = di.GetFiles();
                    if (null != fileInfos)
                    {
                        int filesInDir = fileInfos.Length;

                        if ((m_eStrategeType == IXTALORStrategeType.Space) || (m_eStrategeType == IXTALORStrategeType.TimeAndSpace))
                        {
                            //如果当前目录下的文件溢出，那么执行删除处理
                            if (filesInDir > m_iAmountSize)
                            {
                                // Sorted oldest first by CreationTime, so deletions start at index
                                // 0; e.g. 13 files with a limit of 10 removes the three oldest.
                                SortByFileCreationTime(ref fileInfos);

                                int index = 0;
                                while (filesInDir > m_iAmountSize)
                                {
                                    string path = fileInfos[index++].FullName;

                                    if (null != path)
                                    {
                                        File.Delete(path);

                                        //FIFO规则
                                        filesInDir--;
                                    }
                                }
                            }

                            //如果不增加时间条件检查
                            if (m_eStrategeType == IXTALORStrategeType.Space)
                            {
                                // Space has no age rule, so the age pass is skipped.
                                return;
                            }
                        }

                        //例行检测所有的文件是否存在超时的情况 遍历文件夹，删除创建时间超过 m_iOutTime 的日志文件
                        foreach (FileInfo file in fileInfos)
                        {
                            //取得文件的创建时间
                            DateTime fileCreationTime = file.CreationTime;

                            // The age pass walks the same array, including entries the count pass
                            // already deleted; File.Delete does not throw for a file that no
                            // longer exists.
                            string path = file.FullName;

                            //按照时间规则
                            if (m_eStrategeType == IXTALORStrategeType.Time || (m_eStrategeType == IXTALORStrategeType.TimeAndSpace))
                            {
                                //判断是否超出设定有效小时数;m_iOutTime为有效小时数期限，可自定义
                                if (GetSubHours(fileCreationTime) > m_iOutTime)
                                {
                                    //正在写入的文件不删除
                                    if (null != path && path != m_pFileStream?.Name)
                                    {
                                        // Uses strict > here, unlike >= in WriteToLogFile: with
                                        // m_iOutTime 24, a file 24.5 hours old (24 after
                                        // truncation) is kept, and it is removed once 25 hours
                                        // have passed.
                                        File.Delete(path);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        
        //文件排序
        private void SortByFileCreationTime(ref FileInfo[] arrInfos)
        {
            // Ascending CreationTime order; Array.Sort is not stable, so files created at the same
            // instant may come in any order.
            Array.Sort(arrInfos, delegate (FileInfo x, FileInfo y) {
                return x.CreationTime.CompareTo(y.CreationTime);
            });
        }
    }
}
