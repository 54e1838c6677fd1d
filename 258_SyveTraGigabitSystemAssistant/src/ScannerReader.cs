/*
 * Reads registers from scanners through a server proxy and returns the results as RSG promises.
 * ReadOneScannerData builds one read request addressed to the scanner and sends it. Its promise
 * resolves from the request's completion callback, or with null when an input is missing or the
 * send is refused. The batch overloads start one such read per address or per read structure and
 * join them with Promise.All. Results therefore come back in input order once every read has
 * finished.
 */
using SyveTra.Message.Client;
using Nova.Message.Common;
using RSG;
using System.Collections.Generic;
using System.Linq;

namespace SyveTra.GigabitSystem.Assistant
{
	public static class ScannerReader
	{
		/// <summary>
		/// The promise resolves with the completed request even when that request failed. Callers
		/// must check it themselves, for example with VerifyRequestPackageIsOk or
		/// GetPackageRequestData. The destination is the scanner's sender index, and DevType is
		/// fixed at 1.
		/// </summary>
		public static IPromise<PackageRequestReadData> ReadOneScannerData(this ILCTServerBaseProxy proxy, ScannerAddr scannerAddr, ReadDataStruct readDataStructs)
		{
			Promise<PackageRequestReadData> promise = new Promise<PackageRequestReadData>();

			if (scannerAddr == null || readDataStructs == null)
			{
				promise.Resolve(null);
				return promise;
			}

			PackageRequestReadData prrd = new PackageRequestReadData(scannerAddr.PortName, SrcAddr: 0xFE, DestAddr: scannerAddr.SenderIndex, DevType: 1, PortNo: scannerAddr.PortIndex, ScanNo: scannerAddr.ScanIndex,
			RegHighAddr: readDataStructs.RegisterHighAddr, RegLowAddr: readDataStructs.RegisterLowAddr, Multiword: new byte(), TimeOut: readDataStructs.TimeOut, Tag: readDataStructs.Tag, ReadLength: readDataStructs.DataLengh,
			BeginPackageRequest: null, CompletePackageRequest: (sender, e) =>
			{
				PackageRequestReadData prrd1 = e.Request as PackageRequestReadData;
				promise.Resolve(prrd1);
			});

			// A refused send resolves the promise with null at once.
			if (!proxy.SendRequestReadData(prrd))
			{
				promise.Resolve(null);
			}

			return promise;
		}

		public static IPromise<List<PackageRequestReadData>> ReadAllScannerData(this ILCTServerBaseProxy proxy, ScannerAddr scannerAddr, List<ReadDataStruct> readDataStructs)
		{
			Promise<List<PackageRequestReadData>> promise = new Promise<List<PackageRequestReadData>>();

			// Missing or empty input resolves to a one-element list holding null, not to an empty
			// list.
			if (scannerAddr == null || readDataStructs == null || readDataStructs.Count == 0)
			{
				promise.Resolve(new List<PackageRequestReadData> { null });
				return promise;
			}

			var promises = GetPromiseItems(proxy, scannerAddr, readDataStructs);

			// All keeps the order of the promises array. If any item rejects, the batch resolves
			// with null instead of a list.
			Promise<PackageRequestReadData>.All(promises)
			.Then(rlist => { promise.Resolve(rlist.ToList()); })
			.Catch(ex => { promise.Resolve(null); });

			return promise;
		}

		public static IPromise<List<PackageRequestReadData>> ReadAllScannerData(this ILCTServerBaseProxy proxy, List<ScannerAddr> scannerAddrs, ReadDataStruct readDataStruct)
		{
			Promise<List<PackageRequestReadData>> promise = new Promise<List<PackageRequestReadData>>();

			if (readDataStruct == null || scannerAddrs == null || scannerAddrs.Count == 0)
			{
				promise.Resolve(new List<PackageRequestReadData> { null });
				return promise;
			}

			// Every address gets the same read structure. Each read is sent as soon as its promise
			// is created, so all requests are in flight before the join.
			var itemsPromise = new IPromise<PackageRequestReadData>[scannerAddrs.Count];
			for (int i = 0; i < scannerAddrs.Count; i++)
			{
				itemsPromise[i] = proxy.ReadOneScannerData(scannerAddrs[i], readDataStruct);
			}


			Promise<PackageRequestReadData>.All(itemsPromise)
			.Then(rlist => { promise.Resolve(rlist.ToList()); })
			.Catch(ex => { promise.Resolve(null); });

			return promise;
		}

		/// <summary>
		/// Each entry carries its own address and read structure, so one batch can read different
		/// registers from different scanners.
		/// </summary>
		public static IPromise<List<PackageRequestReadData>> ReadAllScannerData(this ILCTServerBaseProxy proxy, List<SpecifyReadScannerData> specifyScannerDatas)
		{
			Promise<List<PackageRequestReadData>> promise = new Promise<List<PackageRequestReadData>>();
			if (specifyScannerDatas == null || specifyScannerDatas.Count == 0)
			{
				promise.Resolve(new List<PackageRequestReadData> { null });
				return promise;
			}

			var promises = GetPromiseItems(proxy, specifyScannerDatas);

			Promise<PackageRequestReadData>.All(promises)
			.Then(rlist => { promise.Resolve(rlist.ToList()); })
			.Catch(ex => { promise.Resolve(null); });

			return promise;
		}


		/// <summary>
		/// Sends every read structure to the same scanner, and array index i matches list index i.
		/// </summary>
		private static IPromise<PackageRequestReadData>[] GetPromiseItems(ILCTServerBaseProxy proxy, ScannerAddr scannerAddr, List<ReadDataStruct> ReadDataStructs)
		{
			var itemsPromise = new IPromise<PackageRequestReadData>[ReadDataStructs.Count];
			for (int i = 0; i < ReadDataStructs.Count; i++)
			{
				itemsPromise[i] = proxy.ReadOneScannerData(scannerAddr, ReadDataStructs[i]);
			}
			return itemsPromise;
		}

		/// <summary>
		/// Reads each pair's own structure from its own address, keeping the input order.
		/// </summary>
		private static IPromise<PackageRequestReadData>[] GetPromiseItems(ILCTServerBaseProxy proxy, List<SpecifyReadScannerData> specifyScannerDatas)
		{
			var itemsPromise = new IPromise<PackageRequestReadData>[specifyScannerDatas.Count];
			for (int i = 0; i < specifyScannerDatas.Count; i++)
			{
				itemsPromise[i] = proxy.ReadOneScannerData(specifyScannerDatas[i].scannerAddr, specifyScannerDatas[i].ReadDataStruct);
			}
			return itemsPromise;
		}
	}

}
