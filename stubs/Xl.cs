// Stand-in for the Xunlei download engine (xldl.dll). Each running task is a thread downloading over
// HTTP into "<szSavePath>/<szFilename>.td", resuming with a Range request, renamed to the target at the end.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;

namespace MusicSpyV2
{
    public static class Xl
    {
        private static readonly ConcurrentDictionary<IntPtr, Job> _jobs = new ConcurrentDictionary<IntPtr, Job>();
        private static readonly Stopwatch _clock = Stopwatch.StartNew();
        private static readonly object _gate = new object();
        private static volatile int _limitKb;
        private static int _lastHandle;
        private static double _nextFree;

        public enum DownTaskStatus
        {
            TscStartpending, TscDownload, TscPause, TscComplete, TscError
        }

        /// <summary>
        /// This does nothing and always returns true, whereas the xldl.dll call sets up the
        /// download engine and can report failure.
        /// </summary>
        public static bool XL_Init()
        {
            return true;
        }

        /// <summary>Stops and forgets every task; temp files are left for a later resume.</summary>
        public static bool XL_UnInit()
        {
            foreach (IntPtr task in _jobs.Keys)
            {
                XL_DeleteTask(task);
            }
            return true;
        }

        /// <summary>One limit in KB/s shared by all tasks together; 0 means none.</summary>
        public static void XL_SetSpeedLimit(int kbPerSecond)
        {
            _limitKb = Math.Max(0, kbPerSecond);
        }

        public static IntPtr XL_CreateTask(DownTaskParam p)
        {
            var handle = new IntPtr(Interlocked.Increment(ref _lastHandle));
            _jobs[handle] = new Job(p);
            return handle;
        }

        /// <summary>Starts, or resumes from the bytes already in the temp file.</summary>
        public static bool XL_StartTask(IntPtr task)
        {
            _jobs.TryGetValue(task, out Job job);
            job?.Start();
            return job != null;
        }

        /// <summary>Pauses: returns once the worker has stopped writing (or after 3 s).</summary>
        public static bool XL_StopTask(IntPtr task)
        {
            _jobs.TryGetValue(task, out Job job);
            job?.Halt();
            return job != null;
        }

        public static bool XL_DeleteTask(IntPtr task)
        {
            _jobs.TryRemove(task, out Job job);
            job?.Halt();
            return job != null;
        }

        public static bool XL_DelTempFile(DownTaskParam p)
        {
            try
            {
                File.Delete(TempPath(p));
                return true;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                return false;
            }
        }

        public static bool XL_QueryTaskInfoEx(IntPtr task, DownTaskInfo info)
        {
            _jobs.TryGetValue(task, out Job job);
            job?.Fill(info);
            return job != null;
        }

        private static string TempPath(DownTaskParam p)
        {
            return Path.Combine(p.szSavePath, p.szFilename) + ".td";
        }

        /// <summary>Sleeps until the shared limit allows these bytes.</summary>
        private static void Throttle(int bytes)
        {
            int limit = _limitKb;
            if (limit <= 0)
            {
                return;
            }
            double wait;
            lock (_gate)
            {
                double now = _clock.Elapsed.TotalSeconds;
                _nextFree = Math.Max(_nextFree, now) + bytes / (limit * 1024.0);
                wait = _nextFree - now;
            }
            Thread.Sleep((int)(wait * 1000));
        }

        public class DownTaskParam
        {
            public string szTaskUrl;
            public string szFilename;
            public string szSavePath;
        }

        public class DownTaskInfo
        {
            public DownTaskStatus stat;
            public float fPercent; // 0..1
            public long nSpeed; // bytes/s
        }

        private sealed class Job
        {
            private readonly DownTaskParam _param;
            private readonly object _lock = new object();
            private Thread _worker;
            private volatile HttpWebRequest _request;
            private volatile int _run;
            private DownTaskStatus _stat = DownTaskStatus.TscPause;
            private long _done;
            private long _total = -1;
            private long _speed;

            public Job(DownTaskParam param)
            {
                _param = param;
            }

            public void Start()
            {
                int run;
                lock (_lock)
                {
                    if (_stat != DownTaskStatus.TscPause && _stat != DownTaskStatus.TscError)
                    {
                        return;
                    }
                    _stat = DownTaskStatus.TscStartpending;
                    _speed = 0;
                    run = ++_run;
                }
                _worker = new Thread(() => Work(run)) { IsBackground = true };
                _worker.Start();
            }

            /// <summary>Cancels the current run (a run that sees a newer number does nothing more).</summary>
            public void Halt()
            {
                lock (_lock)
                {
                    _run++;
                    if (_stat == DownTaskStatus.TscStartpending || _stat == DownTaskStatus.TscDownload)
                    {
                        _stat = DownTaskStatus.TscPause;
                    }
                }
                _request?.Abort();
                _worker?.Join(3000);
            }

            public void Fill(DownTaskInfo info)
            {
                lock (_lock)
                {
                    info.stat = _stat;
                    info.nSpeed = _stat == DownTaskStatus.TscDownload ? _speed : 0;
                    info.fPercent = _stat == DownTaskStatus.TscComplete ? 1f : _total > 0 ? (float)_done / _total : 0f;
                }
            }

            private void Work(int run)
            {
                string temp = TempPath(_param);
                try
                {
                    long have = File.Exists(temp) ? new FileInfo(temp).Length : 0;
                    var request = (HttpWebRequest)WebRequest.Create(_param.szTaskUrl);
                    request.ReadWriteTimeout = 30000;
                    if (have > 0)
                    {
                        request.AddRange(have);
                    }
                    _request = request;
                    if (run != _run)
                    {
                        return;
                    }
                    using (var response = (HttpWebResponse)request.GetResponse())
                    using (var input = response.GetResponseStream())
                    using (var output = new FileStream(temp, response.StatusCode == HttpStatusCode.PartialContent
                        ? FileMode.Append : FileMode.Create, FileAccess.Write, FileShare.Read))
                    {
                        lock (_lock)
                        {
                            _done = output.Length;
                            _total = response.ContentLength < 0 ? -1 : _done + response.ContentLength;
                        }
                        var buffer = new byte[8192];
                        var window = Stopwatch.StartNew();
                        long windowBytes = 0;
                        int n;
                        while ((n = input.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            if (run != _run)
                            {
                                return;
                            }
                            output.Write(buffer, 0, n);
                            windowBytes += n;
                            lock (_lock)
                            {
                                _done += n;
                                _stat = run == _run ? DownTaskStatus.TscDownload : _stat;
                                if (window.ElapsedMilliseconds >= 500)
                                {
                                    _speed = windowBytes * 1000 / window.ElapsedMilliseconds;
                                    windowBytes = 0;
                                    window.Restart();
                                }
                            }
                            Throttle(n);
                        }
                    }
                    lock (_lock)
                    {
                        if (run != _run)
                        {
                            return;
                        }
                        if (_total >= 0 && _done < _total)
                        {
                            throw new IOException("The connection closed early.");
                        }
                        string target = Path.Combine(_param.szSavePath, _param.szFilename);
                        File.Delete(target);
                        File.Move(temp, target);
                        _stat = DownTaskStatus.TscComplete;
                    }
                }
                catch (Exception)
                {
                    // An HTTP, network or file error ends the task (a worker thread must not throw).
                    lock (_lock)
                    {
                        if (run == _run)
                        {
                            _stat = DownTaskStatus.TscError;
                        }
                    }
                }
            }
        }
    }
}
