/*
 * Holds a step count and a dictionary from step number to a register value and its gain factor.
 * The dictionary starts empty, and nothing here keeps its size equal to TotalStep.
 */
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    public class CurrentGainStepInfo
    {
        //映射关系中的档位总数
        public int TotalStep;

        //通过retis实时回读时，能映射到的增益关系列表：每个一个增益关系，均有一对应的寄存器值。通过实时retis值回读时，应通过对比，选择一个值,其中key即为档位
        public Dictionary<int, RegistorGainMapping> GainStepMapping = new Dictionary<int, RegistorGainMapping>();
    }

    public class RegistorGainMapping
    {
        //RETIS与恒流值的，增益系数，注意应为公式中用来做除法的系数，即应为档位的系数
        public float CurrentGain;

        //RETIS与恒流值的，寄存器保存值，根据寄存器即RETIS比例系数 的选择档位，在选择多档位时，通过此参数
        public int RegistorValue;
    }
}
