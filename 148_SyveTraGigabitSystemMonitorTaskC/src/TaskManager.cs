/*
 * Runs scheduled tasks on a timer. Tasks are grouped by a module key in a dictionary of lists, and
 * each tick compares the current local time with the ExecuteTime of every task whose IsRun is set,
 * at the precision chosen by TimeFormat. On a match, the task's delegate chain runs on the timer
 * thread and its extension task, if any, runs on the thread pool. Callers add tasks with AddTask,
 * attach handlers with AddTaskFunc, then call Start; Stop halts ticking without clearing the pool.
 * AddTask, both delete methods and the snapshot taken on each tick lock on the pool, which caller
 * threads and the timer thread share.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.Monitor.TaskCenter
{
    /// <see cref="TaskHandle"/>任务函数句柄
    /// <summary>
    /// 单个任务函数句柄
    /// </summary>
    /// <example>方法类型可以直接加入监听队列</example>
    /// <param name="sender">句柄类型</param>
    /// <param name="arg">任意类型</param>
    public delegate void TaskHandle(Object sender, EventArgs arg);

    /// <see cref="TaskType"/>任务类型枚举类型
    /// <summary>
    /// 任务枚举类型
    /// </summary>
    public enum TaskType
    {
        /// <summary>
        /// 永远运行，从开始一直运行
        /// </summary>
        AlwaysRun = 0,
        /// <summary>
        /// 暂时挂起，过会继续运行
        /// </summary>
        HangUpAfter = 1,
        /// <summary>
        /// 运行结束就删除的任务
        /// </summary>
        EndDelete = 2,
    }

    /// <summary>
    /// 时间格式类型
    /// </summary>
    public enum TimeFormat
    {
        /// <summary>
        /// 一般格式 24h 至分
        /// </summary>
        DateCommon = 0,    // yyyy/MM/dd/HH:mm
        /// <summary>
        /// 长时间格式 24h 至时
        /// </summary>
        DateLongHour = 1,   // yyyy/MM/dd/HH
        /// <summary>
        /// 长时间格式 24h 至日
        /// </summary>
        DateLongDay = 2,    // yyyy/MM/dd
        /// <summary>
        /// 长时间格式 24h 至月
        /// </summary>
        DateLongMonth = 3,  // yyyy/MM
        /// <summary>
        /// 短时间格式 24h 至分
        /// </summary>
        ShortHour = 4,      // HH:mm
        /// <summary>
        /// 短时间格式 24h 至日
        /// </summary>
        ShortDay = 5,       // dd/HH:mm
        /// <summary>
        /// 短时间格式 24h 至月
        /// </summary>
        ShortMonth = 6,     // MM/dd/HH:mm
        /// <summary>
        /// 自定义格式
        /// </summary>
        Custom = 7,         // 自定义格式
    }

    /// <summary>
    /// 任务管理引用类型
    /// </summary>
    public class TaskManager
    {
        private Timer _runer = null;                                                            // 运行检测定时器
        /// <summary>
        /// 任务池是一个键值对，明对应的是添加任务的地方，值对应的是保存的任务单元
        /// </summary>
        private Dictionary<string, List<TaskUnit>> _taskPool = null;                            // 任务池
        /// <summary>
        /// Held in milliseconds, while the Interval property works in seconds; the default of 30000
        /// ms makes a tick every 30 seconds once Start is called.
        /// </summary>
        private int _interval = 30 * 1000;                                                      // 设置轮询时间 / 单位毫秒
        private TimeFormat _timeFormat = TimeFormat.ShortHour;                                  //格式化之前的时间
        private static object _locker = new object();
        /// <summary>
        /// Created lazily by Instance. The constructor is public, so other TaskManager objects can
        /// still exist, each with its own timer and pool.
        /// </summary>
        private static TaskManager _instance = null;
        //添加自定义的时间格式，其结果一定是字符串
        private string _customTime = string.Format("yyyy/MM/dd/HH:mm", DateTime.Now);
        //用于进入Run的锁
        private object _rlocker = new object();

        /// <see cref="TaskManager"/>单例
        /// <summary>
        /// 单实例模式
        /// </summary>
        /// <example>返回单实例任务管理对象</example>
        public static TaskManager Instance
        {
            get
            {
                // The static lock makes the check-and-create atomic, so concurrent first calls
                // share one instance.
                lock (_locker)
                {
                    if (_instance == null)
                    {
                        _instance = new TaskManager();
                    }
                    return _instance;
                }
            }
        }
        /// <summary>
        /// 任务管理构造函数
        /// </summary>
        public TaskManager()
        {
            _taskPool = new Dictionary<string, List<TaskUnit>>();
            // The single-argument Timer constructor creates a timer that does not fire until
            // Change is called, which is why nothing runs before Start.
            _runer = new Timer(Run);
        }

        /// <see cref="TimeFormat"/>时间格式
        /// <summary>
        /// 时间格式,可以设置TimeFormat类型更加直观
        /// </summary>
        /// <example>TimeFormat</example>
        /// <returns>构造执行时间格式的类型</returns>
        public TimeFormat TimeFormat
        {
            get { 
                // CheckTime reads this on every task check, so a change takes effect from the next
                // comparison.
                return _timeFormat; 
            }
            set { 
                _timeFormat = value;
            }
        }

        //定时任务时间的间隔
        /// <summary>
        /// 定时任务时间间隔(秒),不能设置少于0
        /// </summary>
        public int Interval
        {
            get
            {
                // Integer division by 1000, so the value reads back in whole seconds.
                return _interval / 1000;
            }
            set
            {
                // Only updates the stored value; a running timer keeps its old period until Start
                // is called again, because only Start passes _interval to the timer. For example,
                // setting 45 stores 45000.
                _interval = value * 1000;
            }
        }
        /// <summary>
        /// 定时任务（自定义格式），自定义格式只需传指定结构的String
        /// </summary>
        /// <example>生成定时任务时可以借助其他的String格式的类统一标识</example>
        /// <returns>生成自定义的定时任务格式</returns>
        private string CustomTime
        {
            get
            {
                return _customTime;
            }
            set
            {
                if (string.IsNullOrEmpty(_customTime))
                    _customTime = string.Format("yyyy/MM/dd/HH:mm", DateTime.Now); 
                    else _customTime = value;
            }
        }

        /// <summary>
        /// 开始任务计划
        /// </summary>
        public void Start()
        {
            // Due time 0 fires Run at once, then every _interval milliseconds.
            _runer.Change(0, _interval);
        }
        /// <summary>
        /// 停止任务计划
        /// </summary>
        public void Stop()
        {
            // -1 is Timeout.Infinite for both due time and period, which disables the timer but
            // keeps the tasks.
            _runer.Change(-1, -1);
        }

        // 增加
        // 向模块任务池添加任务
        /// <summary>
        /// 添加任务(返回是已经添加成功任务返回true，添加失败或者该任务已经存在时返回false)
        /// </summary>
        /// <example>TimeFormat</example>
        /// <param name="moduleKey">模块键名</param>
        /// <param name="task">传入的定时任务单元</param>
        /// <returns>已经添加成功任务返回true，添加失败或者该任务已经存在时返回false</returns>
        public bool AddTask(string moduleKey, TaskUnit task)
        {
            // A null key, a null task or an empty Id is rejected before the pool is touched.
            if (string.IsNullOrEmpty(moduleKey) || task == null || string.IsNullOrEmpty(task.Id) || task.ExecuteTime == null)
            {
                return false;
            }
            lock (_taskPool)
            {
            // The first task for a module creates that module's list.
            if (!_taskPool.ContainsKey(moduleKey))
            {
                List<TaskUnit> tList = new List<TaskUnit>();
                tList.Add(task);
                _taskPool.Add(moduleKey, tList);
                return true;
            }
            // Ids are unique within one module, so a duplicate returns false and leaves the
            // existing task unchanged. The same Id may still appear under another module.
            if (_taskPool[moduleKey].Exists(s => s.Id == task.Id))
            {
                return false;
            }
            _taskPool[moduleKey].Add(task);
            return true;
            }
        }


        /// <summary>
        /// 向任务单元添加处理函数
        /// </summary>
        /// <example>handle类型</example>
        /// <param name="moduleKey">模块名称</param>
        /// <param name="taskId">任务ID</param>
        /// <param name="func">需要处理的函数</param>
        /// <returns>添加成功返回true，添加失败或者该任务不存在时返回false</returns>
        public bool AddTaskFunc(string moduleKey, string taskId, TaskHandle func)
        {
            if (string.IsNullOrEmpty(taskId) || string.IsNullOrEmpty(moduleKey) || func == null)
            {
                return false;
            }
            if (!_taskPool.ContainsKey(moduleKey))
            {
                return false;
            }
            if (!_taskPool[moduleKey].Exists(s => s.Id == taskId))
            {
                return false;
            }
            // += combines delegates, so handlers accumulate and Run calls them in the order they
            // were added. Adding the same handler twice makes it run twice per match.
            _taskPool[moduleKey].Find(s => s.Id == taskId).Func += func;
            return true;
        }
        // 查询
        // 查询任务
        /// <summary>
        /// 通过一个任务名称查询
        /// </summary>
        /// <param name="moduleKey">模块名称</param>
        /// <param name="taskId">任务ID</param>
        /// <returns>返回指定的任务</returns>
        public TaskUnit GetTask(string moduleKey, string taskId)
        {
            if (string.IsNullOrEmpty(moduleKey) || string.IsNullOrEmpty(taskId))
            {
                return null;
            }
            if (!_taskPool.ContainsKey(moduleKey))
            {
                return null;
            }
            // Returns null when no task with that Id exists in the module.
            return _taskPool[moduleKey].Find(s => s.Id == taskId);
        }
        /// <summary>
        /// 查询某个模块名下的任务
        /// </summary>
        /// <param name="moduleKey">模块名称</param>
        /// <returns>返回指定的任务</returns>
        public List<TaskUnit> GetTasks(string moduleKey)
        {
            if (string.IsNullOrEmpty(moduleKey))
            {
                return null;
            }
            if (!_taskPool.ContainsKey(moduleKey))
            {
                return null;
            }
            // Returns the list held in the pool itself, so changes made through it change the
            // tasks that Run sees on later ticks.
            return _taskPool[moduleKey];
        }
        // 删除
        // 删除一个模块名下的唯一
        /// <summary>
        /// 删除某个模块名下的唯一任务
        /// </summary>
        /// <example>从任务池子中删除</example>
        /// <param name="moduleKey">模块名称</param>
        /// <param name="taskId">任务ID</param>
        /// <returns>删除成功返回true，失败返回false</returns>
        public bool DeleteModuleTask(string moduleKey, string taskId)
        {
            if (string.IsNullOrEmpty(moduleKey) || string.IsNullOrEmpty(taskId))
            {
                return false;
            }
            lock (_taskPool)
            {
            if (!_taskPool.ContainsKey(moduleKey))
            {
                return false;
            }
            if (!_taskPool[moduleKey].Exists(s => s.Id == taskId))
            {
                return false;
            }
            // RemoveAll drops every entry with the Id. The module key stays, even when its list
            // becomes empty, and Run then iterates an empty list.
            _taskPool[moduleKey].RemoveAll(s => s.Id == taskId);
            return true;
            }
        }
        /// <summary>
        /// 删除某个模块名下的所有任务
        /// </summary>
        /// <param name="moduleKey">模块名称</param>
        /// <returns>删除成功返回true，失败返回false</returns>
        public bool DeleteModuleTasks(string moduleKey)
        {
            if (string.IsNullOrEmpty(moduleKey))
            {
                return false;
            }
            lock (_taskPool)
            {
            if (!_taskPool.ContainsKey(moduleKey))
            {
                return false;
            }
            // Removes the key and its whole list, so a later AddTask for this module starts a new
            // list.
            return _taskPool.Remove(moduleKey);
            }
        }

        /// <summary>
        /// 运行
        /// </summary>
        /// <param name="state">全局状态</param>
        private void Run(object state)
        {
            // Serialises overlapping timer callbacks, since a slow pass may still be running when
            // the next tick fires. Exit is in a finally, so an exception from a callback
            // still releases the lock.
            System.Threading.Monitor.Enter(_rlocker);
            try
            {
            SystemLogCtrl.Info("TaskManager >> Run");
            TimeZoneInfo localZone = TimeZoneInfo.Local;
            // Clears cached time zone data, so the conversion on the next line uses the current
            // local zone settings.
            TimeZoneInfo.ClearCachedData();
            var date = DateTime.UtcNow.ToLocalTime();
            // A copy of the pool is taken under the same lock as Add and Delete, so changing
            // the pool from another thread during a pass does not disturb the enumeration.
            var pool = new List<List<TaskUnit>>();
            lock (_taskPool)
            {
                foreach (var list in _taskPool.Values)
                    pool.Add(new List<TaskUnit>(list));
            }
            foreach (var item in pool)
            {
                foreach (var desp in item)
                {
                    // A task whose IsRun is false is skipped on every tick while it stays false;
                    // its entry stays in the pool.
                    if (!desp.IsRun || !CheckTime(date, desp))
                    {
                        continue;
                    }
                    if (desp.Func != null)
                    {
                        // Runs synchronously on the timer thread with this manager as sender and
                        // null arguments. An exception here leaves Run, and the remaining tasks in
                        // this pass are not reached.
                        desp.Func(this, null);
                    }
                    if (desp.ExtendTask != null && desp.ExtendTask.Task != null)
                    {
                        // The ExtendTaskInfo object is passed as the work item's state, so RunTask
                        // runs apart from this loop and may still be running when later ticks
                        // arrive.
                        ThreadPool.QueueUserWorkItem(s =>
                        {
                            var TaskInfo = s as ExtendTaskInfo;

                            Action<ExtendTaskInfo> task = param =>
                            {
                                SystemLogCtrl.Info("TaskManager >> Invoke");
                                // The bool result of RunTask is discarded. The TaskResult handle
                                // is only handed to the task; the manager does not call it.
                                param.Task.RunTask(param.Param, param.TaskResult);
                            };
                            task.Invoke(TaskInfo);

                        }, desp.ExtendTask);
                    }

                    SystemLogCtrl.Info("TaskManager >> Go on");
                }
            }
            }
            finally
            {
            System.Threading.Monitor.Exit(_rlocker);
            }
        }

        /// <summary>
        /// 检测时间是否到设置的时间，任务定时器
        /// </summary>
        /// <param name="date">代检测的时间，单元设置的时间</param>
        /// <param name="item">任务单元</param>
        /// <returns>如果时间相同返回true</returns>
        private bool CheckTime(DateTime date, TaskUnit item)
        {
            SystemLogCtrl.Info(string.Format("TaskManager >> CheckTime"));
            bool flag = false;
            // Each case formats both times with the same pattern and compares the strings, so a
            // match means every part in the pattern is equal. For example, ShortHour compares only
            // "HH:mm": an ExecuteTime of 08:15 on any date matches throughout 08:15 every day.
            // With the 30 s default, two ticks usually fall inside that minute, so the task
            // matches on both.
            switch (_timeFormat)
            {
                case TimeFormat.DateCommon:
                    if (string.Equals(date.ToString("yyyy/MM/dd/HH:mm"), item.ExecuteTime.ToString("yyyy/MM/dd/HH:mm"))) flag = true;
                    break;
                case TimeFormat.DateLongHour:
                    if (string.Equals(date.ToString("yyyy/MM/dd/HH"), item.ExecuteTime.ToString("yyyy/MM/dd/HH"))) flag = true;
                    break;
                case TimeFormat.DateLongDay:
                    // At day precision, the match holds for the whole day, so the task matches on
                    // every tick of that day.
                    if (string.Equals(date.ToString("yyyy/MM/dd"), item.ExecuteTime.ToString("yyyy/MM/dd"))) flag = true;
                    break;
                case TimeFormat.DateLongMonth:
                    if (string.Equals(date.ToString("yyyy/MM"), item.ExecuteTime.ToString("yyyy/MM"))) flag = true;
                    break;
                case TimeFormat.ShortHour:
                    if (string.Equals(date.ToString("HH:mm"), item.ExecuteTime.ToString("HH:mm"))) flag = true;
                    break;
                case TimeFormat.ShortDay:
                    if (string.Equals(date.ToString("dd/HH:mm"), item.ExecuteTime.ToString("dd/HH:mm"))) flag = true;
                    break;
                case TimeFormat.ShortMonth:
                    if (string.Equals(date.ToString("MM/dd/HH:mm"), item.ExecuteTime.ToString("MM/dd/HH:mm"))) flag = true;
                    break;
                case TimeFormat.Custom: // 自定义
                    // _customTime is used as the format pattern. Its initial value is the literal
                    // "yyyy/MM/dd/HH:mm", because string.Format leaves a string without
                    // placeholders unchanged, so until it changes, Custom compares like
                    // DateCommon.
                    if (string.Equals(date.ToString(_customTime), item.ExecuteTime.ToString(_customTime))) flag = true;
                    break;
            }
            // An unmatched enum value leaves the flag false, so the task does not run.
            return flag;
        }
    }
}

/*
 * 任务管理类，是以任务单元调用句柄统一分配的，适用于多个单元对以个或者多个时间的处理，
 * 使用时需判断时间是否存在，如果已经存在需要将原有的句柄删除后添加或者直接删除原有的任务
 */
