/*
 * Writes data and files to scanners through a server proxy, and reads the list of IP addresses
 * behind a port. A single write builds a request addressed like the reads in ScannerReader and
 * sends it asynchronously. Its bool promise resolves from the completion callback and is true only
 * when VerifyRequestPackageIsOk passes. Batch writes start every single write at once and join
 * them with Promise.All, giving one bool per input in order. GetScannerIps instead blocks the
 * calling thread, issuing two reads in sequence and waiting a fixed time after each.
 */
using SyveTra.Message.Client;
using Nova.Message.Common;
using RSG;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace SyveTra.GigabitSystem.Assistant
{
	public static class ScannerSender
	{
		/// <summary>
		/// Resolves false when an input is missing, when the send is refused, or when the completed
		/// package fails the package check. The write length is taken from Data.Length.
		/// </summary>
		public static IPromise<bool> SendOneScannerData(this ILCTServerBaseProxy proxy, ScannerAddr scannerAddr, WriteDataStruct writeDataStruct)
		{
			Promise<bool> promise = new Promise<bool>();

			if (scannerAddr == null || writeDataStruct == null)
			{   
				promise.Resolve(false);
				return promise;
			}

			PackageRequestWriteData prwd = new PackageRequestWriteData(scannerAddr.PortName, SrcAddr: 0xFE, DestAddr: scannerAddr.SenderIndex, DevType: 1, PortNo: scannerAddr.PortIndex, ScanNo: scannerAddr.ScanIndex,
			RegHighAddr: writeDataStruct.RegisterHighAddr, RegLowAddr: writeDataStruct.RegisterLowAddr, Multiword: new byte(), TimeOut: writeDataStruct.TimeOut, Tag: writeDataStruct.Tag, IsSendSync: false, WriteData: writeDataStruct.Data, Length: writeDataStruct.Data.Length,
			BeginPackageRequest: null, CompletePackageRequest: (sender, e) =>
			{
				if (e.Request.VerifyRequestPackageIsOk())
				{
					promise.Resolve(true);
				}
				else
				{
					promise.Resolve(false);
				}
			});

			// A refused send resolves false at once instead of waiting for the callback.
			if (!proxy.SendRequestWriteData(prwd))
			{  
				promise.Resolve(false);
			}

			return promise;
		}

		public static IPromise<List<bool>> SendAllScannerData(this ILCTServerBaseProxy proxy, ScannerAddr scannerAddr, List<WriteDataStruct> writeDataStructs)
		{
			Promise<List<bool>> promise = new Promise<List<bool>>();

			// Missing or empty input resolves to a single false, not to an empty list.
			if (scannerAddr == null || writeDataStructs == null || writeDataStructs.Count == 0)
			{
				promise.Resolve(new List<bool> { false });
				return promise;
			}

			var itemsPromise = new IPromise<bool>[writeDataStructs.Count];
			for (int i = 0; i < writeDataStructs.Count; i++)
			{
				itemsPromise[i] = proxy.SendOneScannerData(scannerAddr, writeDataStructs[i]);
			}

			// Single writes resolve rather than reject, so a failed write appears as false in its
			// slot. Only a rejection turns the whole batch result into null.
			Promise<bool>.All(itemsPromise)
			.Then(rlist => { promise.Resolve(rlist.ToList()); })
			.Catch(ex => { promise.Resolve(null); });

			return promise;
		}

		/// <summary>
		/// Writes the same payload to every address in the list, one request per address.
		/// </summary>
		public static IPromise<List<bool>> SendAllScannerData(this ILCTServerBaseProxy proxy, List<ScannerAddr> scannerAddrs, WriteDataStruct writeDataStruct)
		{
			Promise<List<bool>> promise = new Promise<List<bool>>();

			if (writeDataStruct == null || scannerAddrs == null || scannerAddrs.Count == 0)
			{
				promise.Resolve(new List<bool> { false });
				return promise;
			}

			var promises = GetScannerPromiseItems(proxy, scannerAddrs, writeDataStruct);

			Promise<bool>.All(promises)
			.Then(rlist => { promise.Resolve(rlist.ToList()); })
			.Catch(ex => { promise.Resolve(null); });

			return promise;
		}

		/// <summary>
		/// Pairs are sent as given, so different payloads can go to different scanners in one
		/// batch.
		/// </summary>
		public static IPromise<List<bool>> SendAllScannerData(this ILCTServerBaseProxy proxy, List<SpecifySendScannerData> specifySendScannerDatas)
		{
			Promise<List<bool>> promise = new Promise<List<bool>>();

			if (specifySendScannerDatas == null || specifySendScannerDatas.Count == 0)
			{
				promise.Resolve(new List<bool> { false });
				return promise;
			}

			var itemsPromise = new IPromise<bool>[specifySendScannerDatas.Count];
			for (int i = 0; i < specifySendScannerDatas.Count; i++)
			{
				itemsPromise[i] = proxy.SendOneScannerData(specifySendScannerDatas[i].ScannerAddr, specifySendScannerDatas[i].WriteDataStruct);
			}

			Promise<bool>.All(itemsPromise)
			.Then(rlist => { promise.Resolve(rlist.ToList()); })
			.Catch(ex => { promise.Resolve(null); });

			return promise;
		}

		/// <summary>
		/// Follows the same flow as SendOneScannerData, but the request carries a file name and
		/// offset instead of bytes. Success is judged by the same package check.
		/// </summary>
		public static IPromise<bool> SendOneScannerFile(this ILCTServerBaseProxy proxy, ScannerAddr scannerAddr, WriteFileStruct writeFileStruct)
		{
			Promise<bool> promise = new Promise<bool>();

			if (scannerAddr == null || writeFileStruct == null)
			{ 
				promise.Resolve(false);
				return promise;
			}

			PackageRequestWriteFile prwf = new PackageRequestWriteFile(scannerAddr.PortName, SrcAddr: 0xFE, DestAddr: scannerAddr.SenderIndex, DevType: 1, PortNo: scannerAddr.PortIndex, ScanNo: scannerAddr.ScanIndex,
			RegHighAddr: writeFileStruct.RegisterHighAddr, RegLowAddr: writeFileStruct.RegisterLowAddr, Multiword: new byte(), TimeOut: writeFileStruct.TimeOut, Tag: writeFileStruct.Tag, IsSendSync: false, FileName: writeFileStruct.FileName, Offset: writeFileStruct.Offset,
			BeginPackageRequest: null, CompletePackageRequest: (sender, e) =>
			{
				if (e.Request.VerifyRequestPackageIsOk())
				{
					promise.Resolve(true);
				}
				else
				{
					promise.Resolve(false);
				}
			});

			if (!proxy.SendRequestWriteFile(prwf))
			{   
				promise.Resolve(false);
			}

			return promise;
		}

		/// <summary>
		/// Sends the same file to every address and collects one bool per address, in input order.
		/// </summary>
		public static IPromise<List<bool>> SendAllScannerFile(this ILCTServerBaseProxy proxy, List<ScannerAddr> scannerAddrs, WriteFileStruct writeFileStruct)
		{
			Promise<List<bool>> promise = new Promise<List<bool>>();

			if (writeFileStruct == null || scannerAddrs == null || scannerAddrs.Count == 0)
			{
				promise.Resolve(new List<bool> { false });
				return promise;
			}

			var promises = new IPromise<bool>[scannerAddrs.Count];
			for (int i = 0; i < scannerAddrs.Count; i++)
			{
				promises[i] = proxy.SendOneScannerFile(scannerAddrs[i], writeFileStruct);
			}

			Promise<bool>.All(promises)
			.Then(rlist => { promise.Resolve(rlist.ToList()); })
			.Catch(ex => { promise.Resolve(null); });

			return promise;
		}
		/// <summary>
		/// Returns pairs of position and dotted address text. It returns null if the proxy is null,
		/// if a send is refused, or if a read has not succeeded by the end of its wait.
		/// </summary>
		public static List<KeyValuePair<int, string>> GetScannerIps(this ILCTServerBaseProxy proxy, string selectPortName)
		{
			byte[] tempData;
			List<KeyValuePair<int, string>> ips = new List<KeyValuePair<int, string>>(); 
			if (proxy == null) return null;        
			// The first read takes two bytes from this fixed register, with every index and
			// DevType set to 0. Its first byte is used as the number of addresses.
			uint regAddr = 0x13003000;
			tempData = null;
			var prrd = new PackageRequestReadData(selectPortName, SrcAddr: 0xFE, DestAddr: 0, DevType: 0, PortNo: 0, ScanNo: 0,
			RegHighAddr: (ushort)(regAddr >> 16), RegLowAddr: (ushort)regAddr, Multiword: 0, TimeOut: 3000, Tag: "获取发送卡Ip个数", ReadLength: 2,
			BeginPackageRequest: null, CompletePackageRequest: (sender, readResult) =>
			{
				if (readResult.Request.VerifyRequestPackageIsOk())
				{
					tempData = (readResult.Request as PackageRequestReadData).Data;
				}
			});
			if (!proxy.SendRequestReadData(prrd))
			{
				return null;
			}
			else
			{
				// Waits the full three seconds whenever the callback fires. tempData is set only
				// when the package passes the check, so a failed reply, or one that has not
				// arrived yet, leaves it null.
				Thread.Sleep(3000);
				if (tempData != null)
				{
					byte[] tempData2 = null;
					// The address list starts two past the count register and is read as four
					// bytes per address. Example: a count byte of 3 reads 12 bytes.
					regAddr += 2;
					var prrd2 = new PackageRequestReadData(selectPortName, SrcAddr: 0xFE, DestAddr: 0, DevType: 0, PortNo: 0, ScanNo: 0,
					RegHighAddr: (ushort)(regAddr >> 16), RegLowAddr: (ushort)regAddr, Multiword: 0, TimeOut: 3000, Tag: "获取IP集合", ReadLength: tempData[0] * 4,
					BeginPackageRequest: null, CompletePackageRequest: (sender, readResult) =>
					{
						if (readResult.Request.VerifyRequestPackageIsOk())
						{
							tempData2 = (readResult.Request as PackageRequestReadData).Data;
						}
					});
					if (!proxy.SendRequestReadData(prrd2))
					{
						return null;
					}
					else
					{
						Thread.Sleep(3000);
						if (tempData2 != null)
						{
							int count = tempData2.Length / 4;
							for (int i = 0; i < count; i++)
							{
								byte[] tempIp = new byte[4];
								tempIp[0] = tempData2[i * 4];
								tempIp[1] = tempData2[i * 4 + 1];
								tempIp[2] = tempData2[i * 4 + 2];
								tempIp[3] = tempData2[i * 4 + 3];
								ips.Add(new KeyValuePair<int, string>(i, string.Join(".", tempIp)));
							}
							return ips;
						}
						else
						{
							return null;
						}
					}
				}
				else
				{
					return null;
				}
			}
		}


		/// <summary>
		/// Used by the list-of-addresses overload. It starts one write per address with the shared
		/// structure, indexed to match the input list.
		/// </summary>
		private static IPromise<bool>[] GetScannerPromiseItems(ILCTServerBaseProxy proxy, List<ScannerAddr> scannerAddrs, WriteDataStruct writeDataStruct)
		{
			var itemsPromise = new IPromise<bool>[scannerAddrs.Count];
			for (int i = 0; i < scannerAddrs.Count; i++)
			{
				itemsPromise[i] = proxy.SendOneScannerData(scannerAddrs[i], writeDataStruct);
			}
			return itemsPromise;
		}
	}
}
