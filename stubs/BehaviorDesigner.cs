// Stand-in for the Behavior Designer runtime: the shared variables and the task base that
// SetLabPlantPlatformLight uses. The host calls OnUpdate as a behaviour tree would.
using System;
using UnityEngine;

namespace BehaviorDesigner.Runtime
{
    public class SharedVariable<T>
    {
        public T Value { get; set; }
    }

    public class SharedGameObject : SharedVariable<GameObject>
    {
    }

    public class SharedBool : SharedVariable<bool>
    {
    }
}

namespace BehaviorDesigner.Runtime.Tasks
{
    public enum TaskStatus
    {
        Failure,
        Success,
        Running
    }

    public abstract class Action
    {
        public abstract TaskStatus OnUpdate();
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class TaskCategoryAttribute : Attribute
    {
        public TaskCategoryAttribute(string category)
        {
        }
    }
}
