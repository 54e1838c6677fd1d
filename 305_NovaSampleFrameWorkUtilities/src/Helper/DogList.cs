/*
 * An empty public class whose only member is a parameterless constructor that does nothing.
 */
using System.Xml.Serialization;

namespace Nova.SampleFrameWork.Utilities.Helper
{
    public class DogList
    {
        public DogList()
        {

        }
    }
}
