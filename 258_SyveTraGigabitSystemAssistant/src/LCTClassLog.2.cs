/*
 * A process-wide file logger reached through GetInstance. Each write builds a path from the root
 * folder, the type's full name with dots turned into folders, and the current date. It can prefix
 * every line with a timestamp, then appends the lines as UTF-8 under one static lock. The root
 * folder comes from the LogRootPath app setting and falls back to the application base directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Configuration;

namespace SyveTra.GigabitSystem.Assistant
{
	public class LCTClassLog
	{
		private static LCTClassLog _instance = null;
		private int count = 0;
		private Dictionary<string, string> _locks = new Dictionary<string, string>();
		/// <summary>
		/// Resolved under a lock on first access and then cached. The base directory fallback is
		/// never blank, so the config lookup runs only once.
		/// </summary>
		public string RootPath
		{
			get
			{
				lock (lockRootPath)
				{
					if (string.IsNullOrWhiteSpace(_rootPath))
					{
						_rootPath = ConfigurationManager.AppSettings["LogRootPath"];
						if (string.IsNullOrWhiteSpace(_rootPath))
						{
							_rootPath = AppDomain.CurrentDomain.BaseDirectory;
						}
					}
					return _rootPath;
				}
			}
		}

		private string _rootPath = string.Empty;
		private static object locker = "0";

		private readonly object lockRootPath = new object();
		private readonly object lockRootPath2 = new object();
		private readonly object lockRootPath3 = new object();
		private readonly object lockRootPath4 = new object();
		private readonly static object objRootPath = new object();
		private readonly static object objWriteToFile = new object();
		private readonly static object lockRootPath5 = new object();

		private LCTClassLog()
		{
		}

		/// <summary>
		/// Example: for a type named A.B.Log, the path is the root, then A/B/Log/, then today's
		/// date as yyyy-MM-dd with .txt added.
		/// </summary>
		public void WriteToFileAutoPath(Type t, string content, bool hasDataStamp = true)
		{
			string filePath = string.Format("{0}/{1}/{2}.txt", this.RootPath, t.FullName.Replace(".", "/"), DateTime.Now.ToString("yyyy-MM-dd"));

			lock (lockRootPath2)
			{
				// Each path is recorded in _locks only once; a path already present is skipped.
				if (!_locks.ContainsKey(filePath))
				{
					_locks.Add(filePath, filePath);
				}
			}

			content = hasDataStamp ? string.Format("{0}::{1}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), content) : content;

			WriteToFile(filePath, new[] { content });
		}

		public void WriteToFileAutoPath(Type t, IList<string> contents, bool hasDataStamp = true)
		{
			string filePath = string.Format("{0}/{1}/{2}.txt", this.RootPath, t.FullName.Replace(".", "/"), DateTime.Now.ToString("yyyy-MM-dd"));

			lock (lockRootPath2)
			{
				if (!_locks.ContainsKey(filePath))
				{
					_locks.Add(filePath, filePath);
				}
			}

			// Timestamps are written back into the caller's list. The list must therefore be
			// writable, and the caller sees the prefixed lines afterwards.
			for (int i = 0; i < contents.Count; i++)
			{
				contents[i] = hasDataStamp ? string.Format("{0}::{1}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), contents[i]) : contents[i];
			}

			WriteToFile(filePath, contents);
		}

		public void WriteToFile(string filePath, IEnumerable<string> content)
		{
			try
			{
				lock (objWriteToFile)
				{
					count++;
					// The folder tree is created first because AppendAllLines does not create
					// directories. The count is shared by every writer.
					new FileInfo(filePath).Directory.Create();
					File.AppendAllLines(filePath, content, Encoding.UTF8);
				}
			}
			catch (Exception ex)
			{
				// When a write fails, the exception message goes to LogError.txt in the root
				// folder. An exception thrown here is not caught.
				File.AppendAllLines(string.Format("{0}/LogError.txt", RootPath), new[] { ex.Message }, Encoding.UTF8);
			}
			finally
			{
				// Every 21st call forces a full collection.
				bool collect = false;
				lock (objWriteToFile)
				{
					// count is checked and reset under the same lock, so one caller triggers each
					// collection, and that collection runs outside the lock.
					if (count > 20)
					{
						collect = true;
						count = 0;
					}
				}
				if (collect)
				{
					GC.Collect();
					GC.WaitForPendingFinalizers();
				}
			}
		}

		/// <summary>
		/// Creation is guarded by a static lock, so concurrent first calls share one instance.
		/// </summary>
		public static LCTClassLog GetInstance()
		{
			lock (lockRootPath5)
			{
				if (_instance == null)
				{
					_instance = new LCTClassLog();
				}
				return _instance;
			}
		}
	}
}
