/*
 * Pairs a cabinet name with three error counters (luminance, module, module difference), each
 * exposed through a plain get/set property.
 */
namespace Nova.Correct.Application
{
    public class CabinetErrLogInfoNum
    {
        private string _cabinetName;
        /// <summary>
        /// Counters start at 0. The setters accept any int, including negatives, because no check
        /// is made.
        /// </summary>
        private int _lumErr=0;
        private int _moduleErr=0;
        private int _diffModuleErr=0;

        public string CabinetName
        {
            get { return _cabinetName; }
            set { _cabinetName = value; }
        }
        public int LumErr
        {
            get { return _lumErr; }
            set { _lumErr = value; }
        }
        public int ModuleErr
        {
            get { return _moduleErr; }
            set { _moduleErr = value; }
        }
        public int DiffModuleErr
        {
            get { return _diffModuleErr; }
            set { _diffModuleErr = value; }
        }
    }
}
