/*
 * Behavior Designer action that sets shader floats on two light renderers from the shared flags on
 * each update. A missing object or MeshRenderer simply skips that light.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;

namespace Undying.Plants
{
    [TaskCategory("Undying/Plants")]
    public class SetLabPlantPlatformLight : Action
    {
        [SerializeField] private SharedGameObject powerLightObj;
        [SerializeField] private SharedGameObject runningLightObj;
        [SerializeField] private SharedBool hasPower;
        [SerializeField] private SharedBool running;
    
        private static readonly int HasPowerHash = Shader.PropertyToID("_HasPower");
        private static readonly int IsFlickeringHash = Shader.PropertyToID("_IsAFlickering");
        public override TaskStatus OnUpdate()
        {
            if (powerLightObj.Value != null)
            {
                if (powerLightObj.Value.TryGetComponent<MeshRenderer>(out var powerLightRenderer))
                {
                    powerLightRenderer.material.SetFloat(HasPowerHash, hasPower.Value ? 1 : 0);
                }
            }

            if (runningLightObj.Value != null)
            {
                if (runningLightObj.Value.TryGetComponent<MeshRenderer>(out var runningLightRenderer))
                {
                    // The running light counts as powered only when both flags are set, while
                    // flickering follows running alone; for example, running true with no power
                    // gives 0 for _HasPower and 1 for flickering.
                    runningLightRenderer.material.SetFloat(HasPowerHash, hasPower.Value && running.Value ? 1 : 0);
                    runningLightRenderer.material.SetFloat(IsFlickeringHash, running.Value ? 1 : 0);
                }
            }
        
            // Returns Success on every call, so the task finishes after a single update.
            return TaskStatus.Success;
        }
    }
}
