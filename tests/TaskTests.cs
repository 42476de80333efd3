/*
 * Tests WaitTask and CoroutineTask by setting Time.time and then calling Update by hand, one call
 * per simulated frame.
 */
using System.Collections.Generic;
using UnityEngine;
using Utility.Task;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class TaskTests
    {
        [Fact]
        public void WaitTaskCompletesOnlyAfterItsEndTime()
        {
            Time.time = 10;
            var wait = new WaitTask(2);
            // The wait ends at 10 + 2 = 12; at exactly 12 it is still running, so the end time
            // must be passed.
            Time.time = 12;
            wait.Update();
            Assert.False(wait.Completed);
            Time.time = 12.5f;
            wait.Update();
            Assert.True(wait.Completed);
        }

        static IEnumerator<Task> Inner(List<string> log)
        {
            log.Add("inner");
            yield return new WaitTask(0);
        }

        static IEnumerator<Task> Steps(List<string> log)
        {
            log.Add("start");
            yield return new WaitTask(1);
            log.Add("waited");
            yield return null;
            log.Add("null passed");
            yield return new CoroutineTask(Inner(log));
            log.Add("end");
        }

        [Fact]
        public void CoroutineTaskRunsYieldedTasksInSequence()
        {
            var log = new List<string>();
            var task = new CoroutineTask(Steps(log));
            void Frame(float time, params string[] expected)
            {
                Time.time = time;
                task.Update();
                Assert.Equal(expected, log);
            }
            // Each level notices a finished child one Update later: the wait made at 0 is done at
            // 1.5, so waited shows on the next call; the inner WaitTask(0) made at 1.5 finishes at
            // 2, the inner coroutine on the call after, and the outer one on the call after that.
            Frame(0, "start");
            Frame(1, "start");
            Frame(1.5f, "start");
            Frame(1.5f, "start", "waited");
            Frame(1.5f, "start", "waited", "null passed", "inner");
            Frame(1.5f, "start", "waited", "null passed", "inner");
            Frame(2, "start", "waited", "null passed", "inner");
            Assert.False(task.Completed);
            Frame(2, "start", "waited", "null passed", "inner");
            Frame(2, "start", "waited", "null passed", "inner", "end");
            Assert.True(task.Completed);
        }
    }
}
