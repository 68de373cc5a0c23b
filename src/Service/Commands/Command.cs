using System;

namespace Planet.Service.Commands
{
    /// <summary>
    /// One step of a scripted run: Execute starts it, Done marks it finished and calls the callback
    /// set with SetDoneCallback, UnExecute undoes a step that is running.
    /// </summary>
    public abstract class Command
    {
        private Action _doneCallback;

        public bool IsDone { get; protected set; }

        public void SetDoneCallback(Action doneCallback)
        {
            _doneCallback = doneCallback;
        }

        public abstract void Execute();

        public virtual void UnExecute()
        {
            IsDone = false;
        }

        protected void Done()
        {
            IsDone = true;
            ExecuteCallback();
        }

        protected void ExecuteCallback()
        {
            Action handler = _doneCallback;
            if (handler != null)
            {
                handler();
            }
        }
    }
}
