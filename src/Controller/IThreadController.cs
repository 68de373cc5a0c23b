/*
 * Queues actions for worker threads or the main thread, tagged by Priority and TaskType, and
 * counts or clears pending tasks; AddTask defaults to Normal priority, Default type and not
 * immediate.
 */
using Planet.Enums.Thread;
using System;

namespace Planet.Controller
{
    public interface IThreadController
    {
        bool IsMainThread { get; }
        int WorkerThreads { get; }

        void AddTask(Action task, Priority priority = Priority.Normal, TaskType type = TaskType.Default,
            bool immediate = false);

        int TasksCount { get; }
        int TasksCountByPriority(Priority priority);
        /// <summary>
        /// Counts by raw priority index, from the main-thread queue when mainThread is true.
        /// </summary>
        int TasksCountByPriority(int priorityIndex, bool mainThread = false);
        void Clear();
        void Clear(TaskType type);
        void AddTaskToMainThread(Action task, bool immediate = false, TaskType taskType = TaskType.Default);

        void Destroy();
    }
}
