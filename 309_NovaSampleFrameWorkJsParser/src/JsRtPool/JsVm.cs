/*
 * Pairs a script path with the Jint engine that ran it.
 */
using Jint;

namespace Nova.SampleFrameWork.JsParser.JsRtPool
{
    public class JsVm
    {
        public string JsPath { get; set; }

        public Engine Vm { get; set; }
    }
}
