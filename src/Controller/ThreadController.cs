/*
 * Queues actions in a main-thread list and in one list per Priority value, then drains them on
 * whichever thread calls RunTasks. Each Take returns the head of the main-thread list if it has
 * one, otherwise the head of the lowest-indexed non-empty priority list, so High runs before
 * Normal. Adding, counting and taking all hold one lock, so other threads may add tasks while
 * RunTasks drains. Tasks tagged with a TaskType can be dropped by Clear(type) before they run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Planet.Enums.Thread;

namespace Planet.Controller
{
    /// <summary>
    /// Runs queued tasks when the start calls RunTasks once a frame, on the main thread: first the
    /// main-thread tasks, then the others by priority. No worker threads are started.
    /// </summary>
    public class ThreadController : IThreadController
    {
        /// <summary>
        /// IsMainThread is only true on the thread that constructed this controller.
        /// </summary>
        private readonly int _mainThreadId = Thread.CurrentThread.ManagedThreadId;
        private readonly object _lock = new object();
        private readonly List<KeyValuePair<TaskType, Action>> _mainThreadTasks = new List<KeyValuePair<TaskType, Action>>();
        /// <summary>
        /// One list per Priority value, indexed by the value as int; for example, Normal (2) uses
        /// _tasks[2].
        /// </summary>
        private readonly List<KeyValuePair<TaskType, Action>>[] _tasks;

        public ThreadController()
        {
            _tasks = Enum.GetValues(typeof(Priority)).Cast<Priority>()
                .Select(x => new List<KeyValuePair<TaskType, Action>>()).ToArray();
        }

        public bool IsMainThread
        {
            get { return Thread.CurrentThread.ManagedThreadId == _mainThreadId; }
        }

        public int WorkerThreads
        {
            get { return 0; }
        }

        public int TasksCount
        {
            get
            {
                lock (_lock)
                {
                    // Counts only the priority lists; tasks in the main-thread list are left out
                    // of the total.
                    return _tasks.Sum(x => x.Count);
                }
            }
        }

        /// <summary>
        /// An immediate task goes before the others of its priority; a MainThread task goes to the
        /// main-thread queue.
        /// </summary>
        public void AddTask(Action task, Priority priority = Priority.Normal, TaskType type = TaskType.Default,
            bool immediate = false)
        {
            if (priority == Priority.MainThread)
            {
                AddTaskToMainThread(task, immediate, type);
                return;
            }

            Add(_tasks[(int)priority], task, immediate, type);
        }

        public int TasksCountByPriority(Priority priority)
        {
            return TasksCountByPriority((int)priority);
        }

        public int TasksCountByPriority(int priorityIndex, bool mainThread = false)
        {
            lock (_lock)
            {
                return mainThread ? _mainThreadTasks.Count : _tasks[priorityIndex].Count;
            }
        }

        public void Clear()
        {
            lock (_lock)
            {
                _mainThreadTasks.Clear();
                foreach (var tasks in _tasks)
                {
                    tasks.Clear();
                }
            }
        }

        public void Clear(TaskType type)
        {
            lock (_lock)
            {
                // Removes the tasks of that type from every list, the main-thread list included,
                // and keeps the others in their order.
                _mainThreadTasks.RemoveAll(x => x.Key == type);
                foreach (var tasks in _tasks)
                {
                    tasks.RemoveAll(x => x.Key == type);
                }
            }
        }

        public void AddTaskToMainThread(Action task, bool immediate = false, TaskType taskType = TaskType.Default)
        {
            Add(_mainThreadTasks, task, immediate, taskType);
        }

        public void Destroy()
        {
            Clear();
        }

        /// <summary>
        /// Runs the queued tasks, and the tasks that they queue, until none is left.
        /// </summary>
        public void RunTasks()
        {
            Action task;
            // Take is called again after each task, so a task queued by a running one is taken in
            // the same call, ahead of older lower-priority tasks. A task that queues a new task
            // every time it runs keeps this loop from ending. Each task runs outside the lock.
            while ((task = Take()) != null)
            {
                task();
            }
        }

        private Action Take()
        {
            lock (_lock)
            {
                // The main-thread list is checked first, then the priority lists in index order.
                foreach (var tasks in new[] { _mainThreadTasks }.Concat(_tasks))
                {
                    if (tasks.Count > 0)
                    {
                        Action task = tasks[0].Value;
                        tasks.RemoveAt(0);
                        return task;
                    }
                }

                return null;
            }
        }

        private void Add(List<KeyValuePair<TaskType, Action>> tasks, Action task, bool immediate, TaskType type)
        {
            lock (_lock)
            {
                if (immediate)
                {
                    // Inserting at 0 makes this the next task taken from the list, so two
                    // immediate adds run in reverse order, the later one first.
                    tasks.Insert(0, new KeyValuePair<TaskType, Action>(type, task));
                }
                else
                {
                    tasks.Add(new KeyValuePair<TaskType, Action>(type, task));
                }
            }
        }
    }
}
