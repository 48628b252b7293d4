/*
 * Builds a machine identifier by joining the processor ID read through WMI with the MAC addresses
 * of Ethernet and wireless adapters whose registry connection entry names a PCI device.
 * GetComputerInfo calls GetCPUInfo, which goes through the generic WMI reader GetHardWareInfo, and
 * then GetMacAddressByNetworkInfomation, which lists the network interfaces and checks each one in
 * the registry. Both readers catch every exception and return an empty string on failure, so the
 * result can be partial or empty. No state is kept between calls, so each call queries the system
 * again.
 */
using Microsoft.Win32;
using System;
using System.Management;
using System.Net.NetworkInformation;

namespace RaltaFen
{
    /// <summary>
    /// 获取电脑[硬件编码] 实际上就是[机器信息]的组合 同一台电脑 设备信息不会变动 对应不同电脑 该值不一样
    ///  硬件信息：
    ///  cpu_processorId + [网络设备编码] = 物理网卡(有线/无线) 的 macAddress
    /// </summary>
    public class ComputerInfo
    { // WMI 路径 
        /// <summary>
        /// Only the member name matters: ToString() turns it into the WMI class path passed to
        /// ManagementClass, so each name must match the WMI class name exactly.
        /// </summary>
        public enum WMIPath
        {
            Win32_Processor,            // CPU 处理器  
            Win32_PhysicalMemory,        // 物理内存条  
            Win32_Keyboard,                // 键盘  
            Win32_PointingDevice,        // 点输入设备，包括鼠标。  
            Win32_FloppyDrive,            // 软盘驱动器  
            Win32_DiskDrive,            // 硬盘驱动器  
            Win32_CDROMDrive,            // 光盘驱动器  
            Win32_BaseBoard,            // 主板  
            Win32_BIOS,                    // BIOS 芯片  
            Win32_ParallelPort,            // 并口  
            Win32_SerialPort,            // 串口  
            Win32_SerialPortConfiguration,// 串口配置  
            Win32_SoundDevice,            // 多媒体设置，一般指声卡。  
            Win32_SystemSlot,            // 主板插槽 (ISA & PCI & AGP)  
            Win32_USBController,        // USB 控制器  
            Win32_NetworkAdapter,        // 网络适配器  
            Win32_NetworkAdapterConfiguration,    // 网络适配器设置  
            Win32_Printer,                // 打印机  
            Win32_PrinterConfiguration,    // 打印机设置  
            Win32_PrintJob,                // 打印机任务  
            Win32_TCPIPPrinterPort,        // 打印机端口  
            Win32_POTSModem,            // MODEM  
            Win32_POTSModemToSerialPort,// MODEM 端口  
            Win32_DesktopMonitor,        // 显示器  
            Win32_DisplayConfiguration,    // 显卡  
            Win32_DisplayControllerConfiguration,    // 显卡设置  
            Win32_VideoController,        // 显卡细节。  
            Win32_VideoSettings,        // 显卡支持的显示模式。

            // 操作系统相关  
            Win32_TimeZone,                // 时区  
            Win32_SystemDriver,            // 驱动程序  
            Win32_DiskPartition,        // 磁盘分区  
            Win32_LogicalDisk,            // 逻辑磁盘  
            Win32_LogicalDiskToPartition,    // 逻辑磁盘所在分区及始末位置。  
            Win32_LogicalMemoryConfiguration,    // 逻辑内存配置  
            Win32_PageFile,                // 系统页文件信息  
            Win32_PageFileSetting,        // 页文件设置  
            Win32_BootConfiguration,    // 系统启动配置  
            Win32_ComputerSystem,        // 计算机信息简要  
            Win32_OperatingSystem,        // 操作系统信息  
            Win32_StartupCommand,        // 系统自动启动程序  
            Win32_Service,                // 系统安装的服务  
            Win32_Group,                // 系统管理组  
            Win32_GroupUser,            // 系统组帐号  
            Win32_UserAccount,            // 用户帐号  
            Win32_Process,                // 系统进程  
            Win32_Thread,                // 系统线程  
            Win32_Share,                // 共享  
            Win32_NetworkClient,        // 已安装的网络客户端  
            Win32_NetworkProtocol        // 已安装的网络协议  
        }

        /// <summary>
        /// 获取电脑设备信息 硬件信息：
        ///  cpu_processorId + [网络设备编码] = 物理网卡(有线/无线) 的 macAddress
        /// </summary>
        /// <returns></returns>
        public static string GetComputerInfo()
        {
            // The processor part comes first, and neither part is checked, so either may be empty.
            var cpu = GetCPUInfo();
            var mac = GetMacAddressByNetworkInfomation();

            // The two parts are joined with no separator, so a processor ID "P1" and a MAC
            // "001122AABBCC" give "P1001122AABBCC". If the processor part is empty, only the MAC
            // string remains.
            return cpu + mac;
        }

        #region 相关 组件硬件 编码 ，
        /// <summary>
        /// 其中ManagementClass这个类比较常用。

        //读取 cpu: 
        //Win32_Processor，ID=ProcessorId
        //读取 BIOS:
        //Win32_BIOS，ID=SerialNumber
        //读取 硬盘信息：
        //Win32_DiskDrive，ID=SerialNumber
        //读取 主板信息：
        //Win32_BaseBoard，ID=SerialNumber
        //读取 网卡硬件地址：
        //Win32_NetworkAdapterConfiguration，ID=MACAddress
        /// </summary>
        /// <returns></returns>
        private static string GetCPUInfo()
        {
            // If several processor instances report an ID, GetHardWareInfo joins them with "|", so
            // a two-socket machine gives "ID1|ID2".
            return GetHardWareInfo(WMIPath.Win32_Processor.ToString(), "ProcessorId");
        }

        private static string GetBIOSInfo()
        {
            return GetHardWareInfo(WMIPath.Win32_BIOS.ToString(), "SerialNumber");
        }

        private static string GetBaseBoardInfo()
        {
            return GetHardWareInfo(WMIPath.Win32_BaseBoard.ToString(), "SerialNumber");
        }

        private static string GetNetworkInfo()
        {
            return GetHardWareInfo(WMIPath.Win32_NetworkAdapterConfiguration.ToString(), "MACAddress");
        }

        private static string GetDiskInfo()
        {
            return GetHardWareInfo(WMIPath.Win32_DiskDrive.ToString(), "SerialNumber");
        }

        /// <summary>
        /// Reads one property from every instance of a WMI class, trims each value and joins the
        /// non-blank ones with "|". The class schema is checked for the property name first, so a
        /// key the class does not define gives "" rather than a failed indexer lookup on each
        /// instance.
        /// </summary>
        private static string GetHardWareInfo(string typePath, string key)
        // ManagementClass这个类比较常用。  
        {
            string Info = "";
            try
            {
                // A bad class path or an unavailable WMI service throws somewhere in this block,
                // and the catch below then returns "".
                ManagementClass cimobject1 = new ManagementClass(typePath);
                ManagementObjectCollection moc1 = cimobject1.GetInstances();

                foreach (PropertyData PC in cimobject1.Properties)
                {
                    // The comparison is an exact, case-sensitive string match, so the key must be
                    // spelled as in the WMI schema. Property names are unique within a class, so
                    // the instance loop runs at most once.
                    if (PC.Name == key)
                    {
                        foreach (ManagementObject mo in moc1)
                        {
                            Object o = mo.Properties[key].Value;
                            var prop = "";
                            if (o != null)
                            {
                                prop = o.ToString();
                            }
                            // Null and blank values are skipped, so no empty segments such as
                            // "A||B" appear.
                            if (!string.IsNullOrWhiteSpace(prop))
                            {
                                // The separator goes only before the second and later values, so
                                // "X" and "Y" become "X|Y".
                                if (Info.Length > 0)
                                {
                                    Info += "|";
                                }
                                Info += prop.Trim();
                            }
                        }


                    }
                }
            }
            catch
            {
                // Values collected before the failure are thrown away, not returned in part.
                Info = "";
            }
            return Info;
        }

        /// <summary>
        /// 获取计算机相关 网络设备的 细节
        /// </summary>
        /// <returns></returns>
        private static string GetMacAddressByNetworkInfomation()
        {
            // This is a registry path prefix under HKEY_LOCAL_MACHINE. The trailing backslash lets
            // the adapter Id be appended directly to form the path of that adapter's Connection
            // subkey.
            const string Tcp = @"SYSTEM\CurrentControlSet\Control\Network\{4D36E972-E325-11CE-BFC1-08002BE10318}\";

            string Info = "";
            try
            {
                // Interfaces are visited in the order GetAllNetworkInterfaces returns them, and
                // that order decides the order of the MACs in the result.
                NetworkInterface[] nic = NetworkInterface.GetAllNetworkInterfaces();
                //循环每个网络适配器
                foreach (NetworkInterface adapter in nic)
                {
                    //只要有线网络和无线网络
                    if (adapter.NetworkInterfaceType == NetworkInterfaceType.Ethernet ||
                        adapter.NetworkInterfaceType == NetworkInterfaceType.Wireless80211)
                    {
                        // PhysicalAddress.ToString() gives uppercase hex digits with no
                        // separators, such as "001122AABBCC". It is empty when the adapter has no
                        // address, and the length check then skips it.
                        var macAddress = adapter.GetPhysicalAddress().ToString();
                        if (macAddress.Length > 0)
                        {
                            string key = Tcp + adapter.Id + @"\Connection";
                            //透过Id 可以找到对应的资料
                            RegistryKey myRegistryKey = Registry.LocalMachine.OpenSubKey(key, false);
                            // OpenSubKey returns null when the key does not exist. Such adapters
                            // are skipped, not treated as errors.
                            if (myRegistryKey != null)
                            {
                                //对应到Windows 网络连接属性里面对硬件设备那里 键 进行读取  是否是 硬件设备
                                //读取 PnpInstanceID //Win32_NetworkAdapter，ID=PNPDeviceID
                                //如果是一个物理网络设备卡 一般是
                                // PnpInstanceID: PCI\VEN_1969& DEV_E084 & SUBSYS_0008159E & REV_B1\4 & 3044915 & 0 & 0019
                                /*
                                只可能是一个物理卡 看是网卡还是无线网卡 网卡是绝对物理卡 而且值是6
                                <DWORD name="MediaSubType" valuetype="REG_DWORD"><data type="int" value="6" /></DWORD>
                                 此值可保存注册表编辑器检测到的连接的媒体子类型。
                                 STR:       PnpInstanceID: PCI\VEN_1969&DEV_E084&SUBSYS_0008159E&REV_B1\4&3044915&0&0019
                                        DWORD:     MediaSubType: 6

                             而无线网卡对应的值是7
                            可以说网卡的值始终为6，无线网卡值则始终为7。
                             */
                                var deviceType = myRegistryKey.GetValue("PnpInstanceID", "").ToString();
                                var mediaSubType = Convert.ToInt32(myRegistryKey.GetValue("MediaSubType", 0));
                                // Only adapters whose PnpInstanceID starts with "PCI" count, so
                                // entries with IDs that start otherwise are left out. The length
                                // test keeps Substring(0, 3) from throwing on short or empty
                                // values.
                                if (deviceType.Length > 3 && deviceType.Substring(0, 3) == "PCI")
                                {
                                    // Each qualifying MAC is appended with no separator, so two
                                    // adapters give "001122AABBCC00AABBCCDDEE" as one string.
                                    string[] x = new string[] { macAddress };
                                    for (int i = 0; i < x.Length; i++)
                                    {
                                        if (x[i].Length > 0)
                                        {
                                            Info += x[i];
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any failure, including registry access, discards MACs that were already
                // collected.
                Info = "";
            }

            return Info;
        }
            #endregion
        }

    }
