/*
 * Plant keeps a grow progress value that is written through SetProgressImpl. PlantTask is a
 * serializable value type that records one planting: its start time, a cached progress with the
 * time it was last updated, the seed count, and the finished and planted flags.
 */
using System;
using UnityEngine;

namespace Undying.Plants
{
    public class Plant : MonoBehaviour
    {
        
        private float _growProgress=0f;
        public float GrowProgress
        { 
            get => _growProgress;
            set => SetProgressImpl(value);
        }

        private float GetProgressImpl()
        {
            return _growProgress;
        }
        private void SetProgressImpl(float value)
        {
            _growProgress = value;
        }
    }

    [Serializable]
    public struct PlantTask
    {
        public uint StartTime;

        public uint LastUpdateProgressTime; //上次更新进度的时间，用来缓存上次计算的进度，防止频繁计算增量进度
        public float Progress;
        public string PlantId;
        public int seedCount;
        public bool Finished;  //种子全部消耗完
        public bool Planted;   //成功在土下种
            
        /// <summary>
        /// LastUpdateProgressTime starts equal to StartTime, so the first progress increment is
        /// measured from the start.
        /// </summary>
        public PlantTask(string recipeId, uint startTime, int seedCount)
        {
            PlantId = recipeId;
            StartTime = startTime;
            LastUpdateProgressTime = startTime;
            Progress = 0f;
            Planted = false;
            Finished = false;
            this.seedCount = seedCount;
        }

        /// <summary>
        /// Because PlantTask is a struct, Reset clears only the variable it is called on, not
        /// copies taken earlier.
        /// </summary>
        public void Reset()
        {
            PlantId = string.Empty;
            seedCount = 0;
            StartTime = 0;
            LastUpdateProgressTime = 0;
            Progress = 0f;
            Planted = false;
            Finished = false;
        }
    }
}
