/*
 * Frame-polled cooperative tasks: callers call Update each frame until Completed is set. WaitTask
 * finishes once game time passes a deadline fixed at construction. CoroutineTask walks an iterator
 * of Tasks, updating each yielded task until it completes before it advances the iterator.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Utility.Task
{
    /// <summary>
    /// Keep all task with same structure.
    /// Can also be used to create sequence task, task run one by one.
    /// </summary>
    public class Task
    {
        /// <summary>
        /// Set by subclasses when finished, and read by callers and by CoroutineTask.
        /// </summary>
        public bool Completed;

        public virtual void Update() { }

        public void OnComplete()
        {

        }
    }


    public class WaitTask : Task
    {
        float time;

        public WaitTask(float seconds)
        {
            // The deadline is absolute: built at Time.time 10 with 2 seconds it becomes 12, so
            // waiting counts from construction, not from the first Update.
            time = Time.time + seconds;
        }

        public override void Update()
        {
            base.Update();
            if (Time.time > time)
            {
                Completed = true;
                OnComplete();
            }
        }
    }

    public class CoroutineTask : Task
    {
        IEnumerator<Task> cofunc;
        Task currentTask;

        public CoroutineTask(IEnumerator<Task> cofunc)
        {
            this.cofunc = cofunc;
        }

        public override void Update()
        {
            base.Update();

            if (Completed)
                return;
            // The frame that finishes a child only updates it, and the iterator advances on the
            // next call.
            if (currentTask != null && !currentTask.Completed)
            {
                currentTask.Update();
                return;
            }

                
            // A yielded null or an already completed task lets the next Update advance again.
            if (cofunc.MoveNext())
            {
                currentTask = cofunc.Current;
                // A nested CoroutineTask gets its first step in the same frame, while other
                // yielded tasks get their first Update on the next call.
                if(currentTask is CoroutineTask)
                {
                    currentTask.Update();
                    return;
                }
            }
            else
            {
                Completed = true;
            }
        }

    }
}
