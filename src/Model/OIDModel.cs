/*
 * Holds SNMP object identifiers as string constants, plus one list that gathers a set of the read
 * identifiers. All constants share one prefix. Read constants end in 1.3.N.0 and write constants
 * end in 1.4.N.0, so the middle arc separates queries from commands and N picks the item. The
 * trailing .0 is the standard SNMP instance suffix for a scalar object. The class holds only data
 * and sends nothing itself.
 */
using System;
using System.Collections.Generic;

namespace SCommTest.Model
{
    public class OIDModel
    {
        /// <summary>
        /// Read group: the arc after 1.3 is the item number. It runs from 1 up to 42 in this list,
        /// with some numbers unused, and each name pairs one number with the item it queries.
        /// </summary>
        public const string GetOpsStatus = "1.3.6.1.4.1.12619.1.3.1.0";     //读取电源状态
        public const string GetVolume = "1.3.6.1.4.1.12619.1.3.2.0";   //读取音量
        public const string GetBlueTooth = "1.3.6.1.4.1.12619.1.3.4.0"; //读取蓝牙状态
        public const string GetNetWork = "1.3.6.1.4.1.12619.1.3.5.0";   //读取网络状态
        public const string GetPictureMode = "1.3.6.1.4.1.12619.1.3.7.0";   //读取图像模式
        public const string GetSoundMode = "1.3.6.1.4.1.12619.1.3.8.0";   //读取声音模式
        public const string GetZoomMode = "1.3.6.1.4.1.12619.1.3.9.0";       //读取画面比例
        public const string GetSleepMode = "1.3.6.1.4.1.12619.1.3.10.0";       //读取睡眠时间
        public const string GetCurrentInput = "1.3.6.1.4.1.12619.1.3.11.0";         //当前信号源
        public const string GetInputs = "1.3.6.1.4.1.12619.1.3.12.0";      //查询所有信号源
        public const string GetMAC = "1.3.6.1.4.1.12619.1.3.13.0";       //读取MAC地址
        public const string GetLockStatus = "1.3.6.1.4.1.12619.1.3.14.0";       //读取IIc锁状态
        public const string GetSupportImageMode = "1.3.6.1.4.1.12619.1.3.15.0";       //获取支持的图像模式列表
        public const string GetOTAUrl = "1.3.6.1.4.1.12619.1.3.17.0";       //OTA预置URL
        public const string GetMainVer = "1.3.6.1.4.1.12619.1.3.18.0";       //主控版本
        public const string GetNewerVer = "1.3.6.1.4.1.12619.1.3.19.0";       //最新版本号
        public const string GetOTADownload = "1.3.6.1.4.1.12619.1.3.20.0";       //查询更新状态
        public const string GetNeedAPK = "1.3.6.1.4.1.12619.1.3.21.0";       //获取需要安装的apk的版本号
        public const string GetAPKDownload = "1.3.6.1.4.1.12619.1.3.22.0";       //查询
        public const string GetAPKInstall = "1.3.6.1.4.1.12619.1.3.23.0";       //查询
        public const string GetAPKUnInstall = "1.3.6.1.4.1.12619.1.3.24.0";       //获取可以卸载的apk
        public const string GetAPKStore = "1.3.6.1.4.1.12619.1.3.25.0";       //APKStore配置
        public const string GetAPKCanuninstall = "1.3.6.1.4.1.12619.1.3.26.0";       //apk可卸载设置
        public const string GetDeviceName = "1.3.6.1.4.1.12619.1.3.27.0";       //Device Name
        public const string GetDeviceAVer = "1.3.6.1.4.1.12619.1.3.28.0";       //Device Version
        public const string GetDeviceProduct = "1.3.6.1.4.1.12619.1.3.29.0";       //Device Product
        public const string GetSupportSoundMode = "1.3.6.1.4.1.12619.1.3.30.0";       //获取支持的声音模式列表
        public const string GetBacklight = "1.3.6.1.4.1.12619.1.3.31.0";      //背光数值
        public const string GetBacklightUnit = "1.3.6.1.4.1.12619.1.3.32.0";    //背光获取节中文值
        public const string GetMute = "1.3.6.1.4.1.12619.1.3.33.0";    //获取静音状态
        public const string GetSourceInfo = "1.3.6.1.4.1.12619.1.3.34.0";      //有无信号
        public const string GetPanelID = "1.3.6.1.4.1.12619.1.3.35.0";       //读取PanelID
        public const string GetSystemID = "1.3.6.1.4.1.12619.1.3.36.0";       //获取System ID
        public const string GetSerialNumber = "1.3.6.1.4.1.12619.1.3.37.0";       //获取主控UUID
        public const string GetEnergysaveMode = "1.3.6.1.4.1.12619.1.3.38.0";       //查询能源模式
        public const string GetPanelInfo = "1.3.6.1.4.1.12619.1.3.39.0";       //查询Panel信息
        public const string GetTotalTime = "1.3.6.1.4.1.12619.1.3.40.0";       //累计总时间
        public const string GetLastRunTime = "1.3.6.1.4.1.12619.1.3.41.0";       //获取上次开机时长
        public const string GetRunningTime = "1.3.6.1.4.1.12619.1.3.42.0";       //获取当前开机时长

        /// <summary>
        /// Write group under the 1.4 arc, numbered 1 to 5. None of these is in AllOIDs, so code
        /// that walks AllOIDs never touches them.
        /// </summary>
        public const string SetRs232 = "1.3.6.1.4.1.12619.1.4.1.0";     //数据透传发送
        public const string SetOTAURL = "1.3.6.1.4.1.12619.1.4.2.0";     //OTA还原出厂URL
        public const string SetAPKURL = "1.3.6.1.4.1.12619.1.4.3.0";     //APKStore还原出厂URL
        public const string SetAPKInstall = "1.3.6.1.4.1.12619.1.4.4.0";     //安装APPID
        public const string SetAPKUninstall = "1.3.6.1.4.1.12619.1.4.5.0";     //卸载APPID

        /// <summary>
        /// A public, static and mutable list of 18 of the read constants, in the order written. It
        /// is built once when the type is initialized. Any code that adds to or removes from it
        /// changes what every later reader sees. Read constants such as GetSupportImageMode,
        /// GetBacklight, GetMute and the run-time counters are left out of it.
        /// </summary>
        public static List<string> AllOIDs = new List<string> { GetOpsStatus, GetVolume, GetBlueTooth, GetNetWork, GetPictureMode, GetSoundMode, GetZoomMode,
        GetSleepMode, GetCurrentInput, GetInputs, GetMAC, GetLockStatus,GetOTAUrl,GetMainVer,GetNewerVer,GetDeviceName,GetDeviceAVer,GetDeviceProduct
        };
    }

}
