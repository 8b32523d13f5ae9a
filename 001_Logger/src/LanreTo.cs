/*
 * Provides a static logging API, LanreTo, whose methods all forward to one lazily created
 * IXTALORLogManager that holds global settings. The manager drops a message when Unity logging was
 * off at creation or when its level is above the configured one. Otherwise it builds a bracketed
 * prefix from the calling method found on the stack trace and prints colored rich text to the
 * Unity console. When file output is on and a directory is set, the same text without colors, with
 * a timestamp, goes to IXTALORLogFileManager. SetLogFileOn(true) must come before SetLogDirPath,
 * the file strategy, LRU and clear calls do nothing before that, and the default level Silent
 * prints nothing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;
using Debug = UnityEngine.Debug;

namespace LorroLin
{
    /// <summary>
    /// Chooses which parts of the calling method's location GetLogPrefix puts in brackets before
    /// each message; None and unknown values give a single space.
    /// </summary>
    public enum IXTALORLogHeaderLevel : byte
    {
        None = 0,
        SpaceName,
        ClassName,
        MethodName,
        ClassAndMethodName,
        All
    }

    /// <summary>
    /// Numeric order is the filter: a message passes when its level is not above the configured
    /// one, so higher values let more through.
    /// </summary>
    public enum IXTALORLogLevel : byte
    {
        Silent = 0,   //静默
        Error,        //错误(错误信息)
        Warning,      //警告(错误信息+警告信息)
        Info,         //信息(错误信息+警告信息+使用信息)
        Debug,        //调试(错误信息+警告信息+使用信息+调试信息)
        Verbose,      //详细(错误信息+警告信息+使用信息+调试信息+细化的信息)
    }

    //日志日志级别
    //依照日志级别依次在日志中输出Error、Warning、Info、Debug、Verbose信息，日志级别需大于等于具体类型的日志信息级别才会被写入日志；如日志的日志级别为Verbose，那么在日志中就会输出Error、Warning、Info、Debug、Verbose信息
    //如日志的日志级别为Error，那么日志中就只会输出Error信息；如果日志的日志级别为Warning，那么日志中就会输出Error和Warning信息；如果日志的日志级别为Silent，那么日志中不会输出任何信息
    public class LanreTo
    {
        //设置日志前缀启用状态信息
        public static void SetLogHeaderLevel(IXTALORLogHeaderLevel level)
        {
            IXTALORLogManager.GetInstance().SetLogHeaderLevel(level);
        }


        //设置日志文件输出是否开启
        public static void SetLogFileOn(bool on)
        {
            // File output must be set to true before SetLogDirPath, because the directory path is
            // ignored while file output is off.
            IXTALORLogManager.GetInstance().SetFileOn(on);
        }

        //设置日志文件存放路径
        public static void SetLogDirPath(string path)
        {
            // Only the first call made while file output is on creates the file manager; later
            // paths are ignored.
            IXTALORLogManager.GetInstance().SetLogDirPath(path);
        }

        //设置日志日志初始化日志级别
        public static void SetLogLevel(IXTALORLogLevel level)
        {
            // Until this is called the level is Silent and nothing is printed.
            IXTALORLogManager.GetInstance().SetLogLevel(level);
        }

        //[测试版本打印使用]设置上层应用相关信息，将此类方法，不提供到Android AAR/IOS Framework
        //例如，设置string[] extraInfos = new string[]{"版本号", "git版本信息", "平台信息"}
        //该接口方法需要在SetLogFileOn/SetLogDirPath/SetLogLevel接口方法后调用才能生效，该方法与MGP_Log接口信息写入顺序一致
        public static void SetLogInfo(string productName, string appInfo, params string[] extraInfos)
        {
            // The joined text is logged at Debug level, so it appears only when the level is Debug
            // or Verbose.
            IXTALORLogManager.GetInstance().SetLogInfo(productName, appInfo, extraInfos);
        }

        //设置日志文件的存放策略，按照时间种类；如果小时设置为24，那么代表每超过24小时，将会创建新的日志文件
        public static void SetLogOutByTime(int hour)
        {
            // Has no effect until SetLogDirPath has created the file manager; the same holds for
            // SetLogOutBySpace, SetLruFlag and ClearLogFiles.
            IXTALORLogManager.GetInstance().SetLogOutByTime(hour);
        }

        //一个文件证明是按照文件大小种类；amountSize代表单位规定的文件数目，单位为个；maxFileSize代表规定的单个文件最大的数据，单位为字节
        //举例说明：SetLogOutBySpace(3, 1024*1024)
        public static void SetLogOutBySpace(int amountSize, int maxFileSize)
        {
            IXTALORLogManager.GetInstance().SetLogOutBySpace(amountSize, maxFileSize);
        }
        
        //日志记录方法
        public static void Log(IXTALORLogLevel level, object message)
        {
            IXTALORLogManager.GetInstance().Log(level, message);
        }
        public static void Log(IXTALORLogLevel level, string format, params object[] args)
        {
            // With no arguments the text goes to the plain Log path and never through
            // string.Format, so braces in it are printed as they are; the other format overloads
            // below branch the same way.
            if (0 == args.Length)
            {
                IXTALORLogManager.GetInstance().Log(level, format);
            }
            else
            {
                IXTALORLogManager.GetInstance().LogFormat(level, format, args);
            }
        }

        //断言方法，结果为false，将会打印出日志
        public static void Assert(bool condition, object message)
        {
            // A failed assertion is logged at Warning level, not Error.
            IXTALORLogManager.GetInstance().Assert(condition, message);
        }

        //断言方法，结果为false，将会打印出日志
        public static void Assert(bool condition, string format, params object[] args)
        {
            if (0 == args.Length)
            {
                IXTALORLogManager.GetInstance().Assert(condition, format);
            }
            else
            {
                IXTALORLogManager.GetInstance().AssertFormat(condition, format, args);
            }
        }

        //Info信息的日志打印方法
        public static void LogInfo(object message)
        {
            IXTALORLogManager.GetInstance().LogInfo(message);
        }

        //Info信息的日志打印方法
        public static void LogInfo(string format, params object[] args)
        {
            if (0 == args.Length)
            {
                IXTALORLogManager.GetInstance().LogInfo(format);
            }
            else
            {
                IXTALORLogManager.GetInstance().LogInfoFormat(format, args);
            }
        }

        //Warning信息的日志打印方法
        public static void LogWarning(object message)
        {
            IXTALORLogManager.GetInstance().LogWarning(message);
        }

        //Warning信息的日志打印方法
        public static void LogWarning(string format, params object[] args)
        {
            if (0 == args.Length)
            {
                IXTALORLogManager.GetInstance().LogWarning(format);
            }
            else
            {
                IXTALORLogManager.GetInstance().LogWarningFormat(format, args);
            }
        }

        //Error信息的日志打印方法
        public static void LogError(object message)
        {
            IXTALORLogManager.GetInstance().LogError(message);
        }

        //Error信息的日志打印方法
        public static void LogError(string format, params object[] args)
        {
            if (0 == args.Length)
            {
                IXTALORLogManager.GetInstance().LogError(format);
            }
            else
            {
                IXTALORLogManager.GetInstance().LogErrorFormat(format, args);
            }
        }
        
        //Exception的日志打印方法
        public static void LogException(System.Exception e)
        {
            IXTALORLogManager.GetInstance().LogException(e);
        }

        //LRU优化策略标志的设置方法
        public static void SetLruFlag(bool flag)
        {
            IXTALORLogManager.GetInstance().SetLruFlag(flag);
        }

        //清除日志文件方法
        //只会清除暴露给开发者的接口访问的文件存放目录的文件
        public static void ClearLogFiles()
        {
            IXTALORLogManager.GetInstance().ClearLogFiles();
        }

        //设置Log颜色
        //color必须是HTML颜色数据，例如：#FFFFFF
        public static void SetLogColor(IXTALORLogLevel level, string color)
        {
            // Replaces the default color for that level from then on; the manager wraps the value
            // as a color tag.
            IXTALORLogManager.GetInstance().SetLogColor(level, color);
        }
    }

    //日志方法类
    internal class IXTALORLogManager
    {
        private static IXTALORLogManager m_pInstance = null;
        /// <summary>
        /// Created on first use; every LanreTo call goes through this one instance, so all settings
        /// are global.
        /// </summary>
        public static IXTALORLogManager GetInstance()
        {
            //打印调试信息
            if (null == m_pInstance)
            {
                m_pInstance = new IXTALORLogManager();
                
                Debug.Log("LanreTo_v1.3.1.0");
            }
            return m_pInstance;
        }

        //日志器可用性
        private bool m_bLoggerEnabled;

        //日志文件是否开启写入文件处理
        private bool m_bIsFileOn;

        //日志的日志级别
        private IXTALORLogLevel m_eLogLevel;

        //日志日志前缀启用状态信息
        private IXTALORLogHeaderLevel m_eLogHeaderLevel;

        //文件管理对象
        private IXTALORLogFileManager m_pFileManager;

        //间接调用的标志
        private bool m_bIsIndirectCall;

        //各个级别的log颜色均可配置
        //color必须是HTML颜色数据，例如：#FFFFFF
        private Dictionary<IXTALORLogLevel, string> m_dLogColors;

        //信息的前方字符串标志
        private string m_msgPrefix = "[";
        private string m_msgTail = "] ";

        public IXTALORLogManager()
        {
            // Unity's logEnabled is read once here, so changing it later does not affect this
            // manager.
            m_bLoggerEnabled = Debug.unityLogger.logEnabled;
            
            m_bIsFileOn = false;
            //默认的日志日志级别是让日志静默
            m_eLogLevel = IXTALORLogLevel.Silent;
            m_eLogHeaderLevel = IXTALORLogHeaderLevel.None;

            m_pFileManager = null;

            // Set by wrappers just before they call Log or LogFormat, so GetLogPrefix looks one
            // stack frame deeper; GetLogPrefix clears it again.
            m_bIsIndirectCall = false;

            m_dLogColors = new Dictionary<IXTALORLogLevel, string>();
        }

        //设置日志前缀启用状态信息
        public void SetLogHeaderLevel(IXTALORLogHeaderLevel level)
        {
            m_eLogHeaderLevel = level;
        }

        //设置日志文件输出是否开启
        public void SetFileOn(bool on)
        {
            m_bIsFileOn = on;
        }

        //设置日志文件存放路径
        public void SetLogDirPath(string path)
        {
            if (m_bIsFileOn)
            {
                if (null == m_pFileManager)
                {
                    m_pFileManager = new IXTALORLogFileManager(path);

                    if (null != m_pFileManager)
                    {
                        // Prunes files left from earlier runs once right away, even when the LRU
                        // timer is never turned on.
                        m_pFileManager.ExcuteLru(null);
                    }
                }
            }
        }

        //设置日志等级
        public void SetLogLevel(IXTALORLogLevel level)
        {
            m_eLogLevel = level;
        }

        //设置上层应用相关信息
        public void SetLogInfo(string productName, string appInfo, params string[] extraInfos)
        {
            // Joined with underscores, e.g. productName "P", appInfo "A" and extras "x", "y" give
            // "P_A_x_y".
            string strLog = productName + "_" + appInfo;

            foreach(string extraInfo in extraInfos)
            {
                strLog += "_";
                strLog += extraInfo;
            }

            // The path LanreTo.SetLogInfo, this method, then Log has one frame more than a direct
            // Log call, hence the indirect flag.
            m_bIsIndirectCall = true;

            Log(IXTALORLogLevel.Debug, strLog);
        }

        //设置日志文件的存放策略，按照时间种类
        public void SetLogOutByTime(int hour)
        {
            if (null != m_pFileManager)
            {
                m_pFileManager.SetLogOutByTime(hour);
            }
        }

        //一个文件证明是按照文件大小种类；amountSize代表单位规定的文件数目，单位为个；maxFileSize代表规定的单个文件最大的数据，单位为字节
        public void SetLogOutBySpace(int amountSize, int maxFileSize)
        {
            if (null != m_pFileManager)
            {
                m_pFileManager.SetLogOutBySpace(amountSize, maxFileSize);
            }
        }

        //日志记录方法
        public void Log(IXTALORLogLevel level, object message)
        {
            // The prefix is built before the enable and level checks so that the indirect-call
            // flag is cleared even when the message is dropped; a flag left set would shift the
            // next call's frame depth.
            String prefix = GetLogPrefix();
            //如果日志器禁用，那么就不做相关信息的记录
            if (!m_bLoggerEnabled)
            {
                return;
            }

            //如果记录信息的日志级别的数值大的话，那么久无法记录
            if (level > m_eLogLevel)
            {
                // With the level set to Warning (2), Error (1) and Warning pass while Info (3)
                // returns here; with Silent (0) every level from Error up is dropped.
                return;
            }
            
            //实时日志信息打印格式采用HTML格式彩色文本打印
            
            //打印颜色
            string color = GetLogColor(level);
            //打印内容
            String msgLog = color + prefix + message + GetLogColorHtmlTag();
            // The console gets the rich-text form with color tags, sent to the matching Unity log
            // type so errors and warnings show as such.
            switch(level)
            {
                case IXTALORLogLevel.Error:
                    Debug.LogError(msgLog);
                    break;

                case IXTALORLogLevel.Warning:
                    Debug.LogWarning(msgLog);
                    break;

                case IXTALORLogLevel.Info:
                case IXTALORLogLevel.Debug:
                case IXTALORLogLevel.Verbose:
                default:
                    Debug.Log(msgLog);
                    break;
            }

            //如果日志的写入文件开关打开
            if (m_bIsFileOn && null != m_pFileManager)
            {
                //当前时间
                string msgTimeStemp = DateTime.Now.ToString();
                //打印内容
                string msgFile = msgTimeStemp + prefix + message + "\n";
                // The file line has no color tags; it is the current-culture DateTime text, the
                // prefix and the message, ended by a newline.
                m_pFileManager.WriteToLogFile(msgFile);
            }
        }

        //日志记录方法
        public void LogFormat(IXTALORLogLevel level, string format, params object[] args)
        {
            // Same order as Log: prefix first, then the enable and level checks.
            String prefix = GetLogPrefix();
            //如果日志器禁用，那么就不做相关信息的记录
            if (!m_bLoggerEnabled)
            {
                return;
            }

            //如果记录信息的日志级别的数值大的话，那么久无法记录
            if (level > m_eLogLevel)
            {
                return;
            }
            //实时日志信息打印格式采用HTML格式彩色文本打印
            
            //打印颜色
            string color = GetLogColor(level);

            switch(level)
            {
                case IXTALORLogLevel.Error:
                    // The color tag and prefix are joined into the format string, so Unity formats
                    // them together with the caller's placeholders.
                    Debug.LogErrorFormat(color + prefix + format + GetLogColorHtmlTag(), args);
                    break;

                case IXTALORLogLevel.Warning:
                    Debug.LogWarningFormat(color + prefix + format + GetLogColorHtmlTag(), args);
                    break;

                case IXTALORLogLevel.Info:
                case IXTALORLogLevel.Debug:
                case IXTALORLogLevel.Verbose:
                default:
                    Debug.LogFormat(color + prefix + format + GetLogColorHtmlTag(), args);
                    break;
            }

            //如果日志的写入文件开关打开
            if (m_bIsFileOn && null != m_pFileManager)
            {
                //当前时间
                string msgTimeStemp = DateTime.Now.ToString();
                // string.Format runs over the timestamp and prefix too, since they are part of the
                // format text.
                string msgFile = string.Format(msgTimeStemp + prefix + format + "\n", args);
                m_pFileManager.WriteToLogFile(msgFile);
            }
        }

        //获得日志颜色
        private string GetLogColor(IXTALORLogLevel level)
        {
            string color = "";

            // A color set through SetLogColor wins over the built-in defaults.
            if (m_dLogColors.ContainsKey(level))
            {
                return m_dLogColors[level];
            }

            switch(level)
            {
                case IXTALORLogLevel.Error:
                    //暗红色
                    color = "<color=#800000>";
                    break;

                case IXTALORLogLevel.Warning:
                    //暗黄色
                    color = "<color=#FFD700>";
                    break;

                case IXTALORLogLevel.Info:
                    //白色
                    color = "<color=white>";
                    break;

                // Debug, Verbose and any other level fall back to black.
                default:
                    //黑色
                    color = "<color=black>";
                    break;
            }
            return color;
        }

        //获得HTML颜色数据的终结标志
        private string GetLogColorHtmlTag()
        {
            return "</color>";
        }

        //获得日志信息的前缀
        //一个日志代表组件的文本的表达规则：
        //<Space-Name> | [Namespace] + Name
        //<Type-Name> | [Class] + Name
        //<Method-Name> | [Method] + Name
        //举例说明Space-Name为vr + ClassName为MGPLogTest + Method为PrintAllLog
        //则组合型的文本信息为：[vr]_[IXTALORLogTest]_[PrintAllLog]
        private string GetLogPrefix()
        {
            // 产生堆栈跟踪对象
            var stack = new StackTrace(true);

            // Frame 0 is this method, 1 is Log or LogFormat, 2 is the LanreTo wrapper and 3 the
            // user's caller; wrappers in this class such as LogInfo add one more frame, so the
            // indirect flag selects 4.
            var method = stack.GetFrame(m_bIsIndirectCall ? 4 : 3).GetMethod();

            string _spaceName = method.DeclaringType.Namespace;

            string _typeName = method.DeclaringType.Name;

            string _methodName = method.Name;

            string logPrefix = "";

            switch(m_eLogHeaderLevel)
            {
                case IXTALORLogHeaderLevel.None:
                    logPrefix = " ";
                    break;

                case IXTALORLogHeaderLevel.SpaceName:
                    // Each single-part level falls back to a single space when its name is null,
                    // e.g. a type in the global namespace has a null Namespace.
                    logPrefix = _spaceName != null ? m_msgPrefix + _spaceName + m_msgTail : " ";
                    break;

                case IXTALORLogHeaderLevel.ClassName:
                    logPrefix = _typeName != null ? m_msgPrefix + _typeName + m_msgTail : " ";
                    break;

                case IXTALORLogHeaderLevel.MethodName:
                    logPrefix = _methodName != null ? m_msgPrefix + _methodName + m_msgTail : " ";
                    break;

                case IXTALORLogHeaderLevel.ClassAndMethodName:
                    // Gives "[Type_Method] ", or only "[Method] " when there is no type name.
                    if (_typeName != null)
                    {
                        logPrefix = m_msgPrefix + _typeName;

                        if (_methodName != null)
                        {
                            logPrefix += "_" + _methodName + m_msgTail;
                        }
                        else
                        {
                            logPrefix += m_msgTail;
                        }
                    }
                    else
                    {
                        if (_methodName != null)
                        {
                            logPrefix = m_msgPrefix + _methodName + m_msgTail;
                        }
                        else
                        {
                            logPrefix = " ";
                        }
                    }
                    break;

                case IXTALORLogHeaderLevel.All:
                    // Namespace vr, type Test and method Print give "[vr_Test_Print] "; a missing
                    // part is left out together with its underscore.
                    if (_spaceName != null)
                    {
                        logPrefix = m_msgPrefix + _spaceName;

                        if (_typeName != null)
                        {
                            logPrefix += "_" + _typeName;
                        }

                        if (_methodName != null)
                        {
                            logPrefix += "_" + _methodName;
                        }

                        logPrefix += m_msgTail;
                    }
                    else
                    {
                        // Without a namespace the result starts at the type, e.g. "[Test_Print] ".
                        if (_typeName != null)
                        {
                            logPrefix += m_msgPrefix + _typeName;
                        }

                        if (_methodName != null)
                        {
                            logPrefix += "_" + _methodName;
                        }

                        logPrefix += m_msgTail;
                    }
                    break;

                default:
                    logPrefix = " ";
                    break;
            }

            // Cleared here so each flag set by a wrapper affects exactly one prefix.
            if (m_bIsIndirectCall)
            {
                m_bIsIndirectCall = false;
            }

            return logPrefix;
        }

        //断定方法，若条件为false，就报错
        public void Assert(bool condition, object message)
        {
            // Nothing is logged when the condition holds; a failure still has to pass the level
            // filter at Warning.
            if (!condition)
            {
                m_bIsIndirectCall = true;
                Log(IXTALORLogLevel.Warning, message);
            }
        }

        //断定方法，若条件为false，就报错
        public void AssertFormat(bool condition, string format, params object[] args)
        {
            if (!condition)
            {
                m_bIsIndirectCall = true;
                LogFormat(IXTALORLogLevel.Warning, format, args);
            }
        }

        //信息方法
        public void LogInfo(object message)
        {
            // These wrappers all set the flag because they add a stack frame between the user's
            // caller and Log or LogFormat.
            m_bIsIndirectCall = true;

            Log(IXTALORLogLevel.Info, message);
        }

        //信息方法
        public void LogInfoFormat(string format, params object[] args)
        {
            m_bIsIndirectCall = true;

            LogFormat(IXTALORLogLevel.Info, format, args);
        }

        //警告方法
        public void LogWarning(object message)
        {
            m_bIsIndirectCall = true;

            Log(IXTALORLogLevel.Warning, message);
        }

        //警告方法
        public void LogWarningFormat(string format, params object[] args)
        {
            m_bIsIndirectCall = true;

            LogFormat(IXTALORLogLevel.Warning, format, args);
        }

        //错误方法
        public void LogError(object message)
        {
            m_bIsIndirectCall = true;

            Log(IXTALORLogLevel.Error, message);
        }

        //错误方法
        public void LogErrorFormat(string format, params object[] args)
        {
            m_bIsIndirectCall = true;

            LogFormat(IXTALORLogLevel.Error, format, args);
        }

        //错误方法
        public void LogException(System.Exception e)
        {
            m_bIsIndirectCall = true;

            // ToString includes the exception type, message and stack trace, logged at Error.
            Log(IXTALORLogLevel.Error, e.ToString());
        }

        //LRU优化策略标志的设置方法
        public void SetLruFlag(bool flag)
        {
            // Does nothing when file output was never configured.
            if (null != m_pFileManager)
            {
                m_pFileManager.SetLruFlag(flag);
            }
        }

        //清除日志文件方法
        //只会清除暴露给开发者的接口访问的文件存放目录的文件
        public void ClearLogFiles()
        {
            if (null != m_pFileManager)
            {
                m_pFileManager.ClearLogFiles();
            }
        }

        //设置Log颜色
        //color必须是HTML颜色数据，例如：#FFFFFF
        public void SetLogColor(IXTALORLogLevel level, string color)
        {
            // Expects a value like #FFFFFF; e.g. "#FF0000" is stored as "<color=#FF0000>",
            // replacing any earlier color for that level.
            string finalColor = "<color=" + color + ">";
            m_dLogColors[level] = finalColor;
        }
    }
}
