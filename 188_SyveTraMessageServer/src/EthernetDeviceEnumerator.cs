/*
 * Builds the list of wired Ethernet adapter names that the server should use. GetValidInterface
 * keeps only Ethernet-type interfaces. GetEthernetDevice takes that list and returns
 * SelectedNetWorkCard if an interface with that description exists. Otherwise it reads each
 * adapter's registry Connection key: PCI adapters are collected, but a USB adapter that SharpPcap
 * can also see replaces them all. The static field SelectedNetWorkCard is an input set from
 * outside, and CurrentNetWorkCard receives the chosen name only when this fallback scan finds one.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using Microsoft.Win32;
using SharpPcap;

namespace SyveTra.Message.Server
{
    public class EthernetDeviceEnumerator
    {
        /// <summary>
        /// 返回有效的物理以太网
        /// </summary>
        /// <returns></returns>
        static public List<NetworkInterface> GetValidInterface()
        {
            // The result is an empty list, never null, when no interface matches.
            List<NetworkInterface> mNICList = new List<NetworkInterface>();
            NetworkInterface[] nclist = NetworkInterface.GetAllNetworkInterfaces();
            if (nclist != null)
            {
                // Only the five Ethernet type values pass, so wireless, loopback and tunnel
                // interfaces are dropped.
                for (int i = 0; i < nclist.Length; i++)
                {
                    //去除非常规网络接口
                    if (nclist[i].NetworkInterfaceType == NetworkInterfaceType.Ethernet ||
                        nclist[i].NetworkInterfaceType == NetworkInterfaceType.Ethernet3Megabit ||
                        nclist[i].NetworkInterfaceType == NetworkInterfaceType.FastEthernetFx ||
                        nclist[i].NetworkInterfaceType == NetworkInterfaceType.FastEthernetT ||
                        nclist[i].NetworkInterfaceType == NetworkInterfaceType.GigabitEthernet
                        )
                    {
                        mNICList.Add(nclist[i]);
                    }
                }
            }
            
            return mNICList;
        }
        /// <summary>
        /// Holds an adapter Description; the empty string means no preference, which makes
        /// GetEthernetDevice use the registry scan.
        /// </summary>
        static public string SelectedNetWorkCard = "";
        /// <summary>
        /// Set only by the registry scan in GetEthernetDevice, to the first entry it returns; a
        /// matching SelectedNetWorkCard leaves it unchanged.
        /// </summary>
        static public string CurrentNetWorkCard = "";

        /// <summary>
        /// 获取有效的以太网
        /// </summary>
        /// <returns></returns>
        static public List<string> GetEthernetDevice()
        {
            string baseSubKey = @"SYSTEM\CurrentControlSet\Control\Network\{4D36E972-E325-11CE-BFC1-08002BE10318}\";

            List<NetworkInterface> ni = GetValidInterface();
            List<string> EthernetList = new List<string>();

            // Stays null if the capture library throws, and in that case no USB adapter can be
            // chosen.
            CaptureDeviceList captureDeviceList = null;
            try
            {
                captureDeviceList = CaptureDeviceList.Instance;
                captureDeviceList.Refresh();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("MarsServerProvider:" + ex.Message);
            }

            string strUsbInterface = "";
            if (ni != null)
            {
                // Each interface whose Description equals the selection adds one entry, so two
                // interfaces with the same description give two entries.
                if (SelectedNetWorkCard != "")
                {
                    for(int i = 0; i < ni.Count; i++)
                    {
                        if (ni[i].Description == SelectedNetWorkCard)
                        {
                            EthernetList.Add(SelectedNetWorkCard);
                        }
                    }
                }

                // The scan runs only when no card was selected or the selected card is no longer
                // present.
                if (EthernetList.Count == 0)
                {
                    for (int index = 0; index < ni.Count; index++)
                    {
                        // Interfaces with an empty MAC address string are skipped.
                        if (ni[index].GetPhysicalAddress().ToString().Length == 0) continue;

                        string NICGuid = ni[index].Id;
                        string NICconnKey;
                        RegistryKey NICconn;

                        // The path is baseSubKey followed by the interface Id and then
                        // "\Connection".
                        NICconnKey = baseSubKey + NICGuid + @"\Connection";
                        NICconn = Registry.LocalMachine.OpenSubKey(NICconnKey, false);
                        using (NICconn)
                        if (NICconn != null)
                        {
                            string pnpInstanceID = NICconn.GetValue("PnpInstanceID", "").ToString();
                            int mediaSubType = Convert.ToInt32(NICconn.GetValue("MediaSubType", 0));
                            // A value such as "PCI\..." passes this check; values of three
                            // characters or fewer are ignored.
                            if (pnpInstanceID.Length > 3 && pnpInstanceID.Substring(0, 3) == @"PCI")
                            {
                                EthernetList.Add(ni[index].Description);
                            }
                            else if (pnpInstanceID.Length > 3 && pnpInstanceID.Substring(0, 3) == @"USB")
                            {
                                bool bExist = false;
                                if (captureDeviceList != null)
                                {
                                    for (int i = 0; i < captureDeviceList.Count; i++)
                                    {
                                        // The loop does not break, so any one matching capture
                                        // device is enough.
                                        if (captureDeviceList[i].Name.Contains(ni[index].Id))//wireshark使用的GUID比系统的少{}
                                        {
                                            bExist = true;
                                        }
                                    }
                                }
                                if (bExist == true)
                                {
                                    // If several USB adapters qualify, the last one scanned wins.
                                    strUsbInterface = ni[index].Description;
                                }
                            }
                        }
                    }

                    // A capture-visible USB adapter outranks every PCI adapter, which leaves a
                    // one-element result.
                    if (strUsbInterface != "")
                    {
                        EthernetList.Clear();
                        EthernetList.Add(strUsbInterface);
                    }

                    if(EthernetList.Count > 0)
                    {
                        CurrentNetWorkCard = EthernetList[0];
                    }
                }
            }

            // The list may be empty when no adapter qualifies.
            return EthernetList;
        }
    }
}
