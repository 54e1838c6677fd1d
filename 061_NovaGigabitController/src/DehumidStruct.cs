/*
 * Plain field holder: an enable flag, a level and a total-seconds count.
 */
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;

namespace Nova.GigabitController
{
    public class DehumidStruct
    {
        public bool isEnable;//使能
        public int Level;//设置等级
        public int TimeTotalSecond;//总除湿时长
    }
}
