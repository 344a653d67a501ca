/*
 * Provides a lazily created, process-wide object that prepares the application at startup.
 * GetInstance creates it under a lock, LoadSettings reads and applies stored settings, and
 * CheckPaths runs UtilPath.CheckDirectory on the data, log, temporary export, updates and office
 * paths.
 */
using System;
using minoTec.Utility;
using minoTec.Editor;
using minoTec.Interface;
using minoTec.Controls;

namespace minoTec.Domain
{
    public class InitEnvrionment
    {
        #region public methods

        //获取InitEnvrionment类的一个实例的方法
        //由于是静态方法，只能访问本类的静态成员
        //但由于 Instance是静态变量所以进行同步处理
        //亦即：当一个线程在访问Instance变量时，其他
        //        线程只能等待。这样就解决了同步问题
        public static InitEnvrionment GetInstance()
        {
            lock (s_syncObject)//线程同步对象
            {
                if (_instance == null)
                {
                    // Logging is set up only on this first creation, before any caller receives
                    // the instance.
                    _instance = new InitEnvrionment();

                    //先初始化Log
                    LogHelper.Init(new Logger());
                }
            }
            return _instance;
        }

        //完成系统设置读取等的方法
        public void LoadSettings()
        {
            // A failure while loading is passed to LogHelper.ShowError by LoadSysSettings instead
            // of being thrown, so culture and default settings are still applied afterwards.
            AppEnvironment appEnv = AppEnvironment.GetInstance();
            LoadSysSettings(appEnv);
            
            // Culture is applied before the hotkey names are refreshed, since those names are
            // produced in the current culture.
            CultureManager.GetInstance().ApplyCulture(appEnv.AppSettings.Layout.CurrentCultureCode);

            //梳理help hints，对动态添加的hot key进行处理
            GlobalHotkeyHelper.UpdateHotkeyNamesInCurrentCulture();

            //应用设置的信息，其中有些是跟当前语言相关的设置，因此必须位于CultureManger之后
            appEnv.ApplySystemDefaultSettings();            
        }
        #endregion

        public void CheckPaths()
        {
            UtilPath.CheckDirectory(UtilPath.DataPath);
            UtilPath.CheckDirectory(UtilPath.LogPath);
            UtilPath.CheckDirectory(UtilPath.TempExportImagePath);
            UtilPath.CheckDirectory(UtilPath.UpdatesPath);
            UtilPath.CheckDirectory(UtilPath.OfficePath);
        }

        #region private methods

        //初始化示例的私有构造（由于是私有的外界不能实例化之，只能通过GetInstance方法）
        private InitEnvrionment()
        {
        }

        private void LoadSysSettings(AppEnvironment appEnv)
        {
            try
            {
                appEnv.LoadSettings();
            }
            catch(Exception exp)
            {
                LogHelper.ShowError(exp);
            }
        }

        #endregion

        #region private fields

        //一个同步参数，用于线程同步
        private static object s_syncObject = new object();

        //保存实例的静态成员变量
        private static InitEnvrionment _instance;

        #endregion
    }
}
